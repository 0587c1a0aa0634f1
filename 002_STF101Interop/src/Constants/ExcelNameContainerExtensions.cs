/*
 * Reads, by reflection, the public const string fields of an IExcelNameContainer and returns them
 * either as a list of names or as a map from each name to its address on a given worksheet.
 */
using STF101.Logger;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;

namespace STF101.Interop.Constants
{
    [ComVisible(false)]
    public static class ExcelNameContainerExtensions
    {
        public static List<string> Names(this IExcelNameContainer obj)
        {
            // FlattenHierarchy also brings in public static fields declared on base classes.
            var objectFields = obj.GetType().GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);

            // IsLiteral together with not IsInitOnly keeps const fields only; static readonly
            // fields are skipped.
            return (from fi in objectFields where fi.IsLiteral && !fi.IsInitOnly select fi.GetRawConstantValue().ToString()).ToList();
        }

        public static Dictionary<string, string> Addresses(this IExcelNameContainer obj, Worksheet sheet)
        {
            var objectFields = obj.GetType().GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);

            // ToDictionary throws if two constants share a value, and a value Range cannot resolve
            // on the sheet fails the whole call; AddressLocal[false, false] gives a relative
            // address such as "C5", not "$C$5".
            return (from fi in objectFields 
                    where fi.IsLiteral && !fi.IsInitOnly
                    select fi.GetRawConstantValue().ToString()).ToDictionary(
                        x => x,
                        x => sheet.Range[x].AddressLocal[false, false]);
        }
    }
}
