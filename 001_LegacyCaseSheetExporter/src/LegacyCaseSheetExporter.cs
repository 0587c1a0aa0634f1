/*
 * Declares flag and plain enums, the STF101 versions V31 to V34, and a reader contract that reads
 * one column of a case sheet as input data and picks the case sheets out of a loaded data set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using STF101;

namespace LegacyCaseSheetExporter
{
    public enum AssertionConditionType
    {
        IS_TRUE,
        IS_FALSE,
        IS_NULL,
        IS_NOT_NULL,
    }

    [Flags]
    public enum CollectionAccessType
    {
        None = 0,
        Read = 1,
        ModifyExistingContent = 2,
        /// <summary>
        /// 6 is 2|4, so this value also carries the ModifyExistingContent bit.
        /// </summary>
        UpdatedContent = 6,
    }

    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// 7 is 1|2|4, so Default leaves out the no-fixed-signature bit 8.
        /// </summary>
        Default = 7,
        Access = 1,
        Assign = 2,
        InstantiatedWithFixedConstructorSignature = 4,
        InstantiatedNoFixedConstructorSignature = 8,
    }

    [Flags]
    public enum ImplicitUseTargetFlags
    {
        Default = 1,
        Itself = Default,
        Members = 2,
        WithInheritors = 4,
        WithMembers = Members | Itself,
    }
}

namespace LegacyCaseSheetExporter.Model
{
    public enum Stf101Version
    {
        V31,
        V32,
        V33,
        V34,
    }
}

namespace LegacyCaseSheetExporter.Model.VersionSpecific
{
    public interface ICaseReader
    {
        /// <summary>
        /// col picks which column of sht is read.
        /// </summary>
        InputData ReadInputs(DataTable sht, int col);
        List<DataTable> GetCasesSheets(DataSet stf101File);
    }
}
