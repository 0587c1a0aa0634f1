/*
 * Lists the Excel names on the "Main" sheet as public const strings; each value is SHNAME, an
 * underscore and a suffix, joined at compile time, so STEELDIAMETER is "Main_SteelDiameter". The
 * class implements IExcelNameContainer, so Names and Addresses pick up every const here by
 * reflection, SHNAME itself included. Adding, removing or renaming a const changes their output
 * with no other edit. Values must stay unique, because Addresses builds a dictionary keyed on
 * them.
 */
using STF101.Logger;
using System.Runtime.InteropServices;

namespace STF101.Interop.Constants
{
    [ComVisible(false)]
    public class MAINSHEET : IExcelNameContainer
    {
        /// <summary>
        /// Changing SHNAME renames every name below, since each one is built from it.
        /// </summary>
        public const string SHNAME = "Main";

        /// <summary>
        /// Steel geometry inputs: diameter, nominal wall thickness, fabrication tolerance,
        /// corrosion allowance and out-of-roundness. The diameter and the fabrication tolerance
        /// each also have an InputOption name beside them.
        /// </summary>
        public const string STEELDIAMETER = SHNAME + "_" + "SteelDiameter";

        public const string STEELDIAMETERINPUTOPTION = SHNAME + "_" + "SteelDiameterInputOption";

        public const string STEELWALLTHICKNESSNOMINAL = SHNAME + "_" + "SteelWallThicknessNominal";

        public const string STEELWALLTHICKNESSFABRICATIONTOLERANCE = SHNAME + "_" + "SteelWallThicknessFabricationTolerance";

        public const string STEELWALLTHICKNESSFABRICATIONTOLERANCEINPUTOPTION = SHNAME + "_" + "SteelWallThicknessFabricationToleranceInputOption";

        public const string STEELWALLTHICKNESSCORROSIONALLOWANCE = SHNAME + "_" + "SteelWallThicknessCorrosionAllowance";

        public const string OUTOFROUNDNESS = SHNAME + "_" + "OutOfRoundness";

        /// <summary>
        /// GIRTHWELDFACTOR through SUPPLEMENTARYREQUIREMENTU name the steel material inputs.
        /// Suffixes are kept exactly as written, acronym case included, so SMYS resolves to
        /// "Main_SMYS".
        /// </summary>
        public const string GIRTHWELDFACTOR = SHNAME + "_" + "GirthWeldFactor";

        public const string MATERIALCLASS = SHNAME + "_" + "MaterialClass";

        public const string SMYS = SHNAME + "_" + "SMYS";

        public const string SMTS = SHNAME + "_" + "SMTS";

        public const string TEMPERATURE = SHNAME + "_" + "Temperature";

        public const string YIELDSTRESSTEMPERATUREDERATING = SHNAME + "_" + "YieldStressTemperatureDerating";

        public const string TENSILESTRENGTHTEMPERATUREDERATING = SHNAME + "_" + "TensileStrengthTemperatureDerating";

        public const string EMODULUS = SHNAME + "_" + "Emodulus";

        public const string POISSONSRATIO = SHNAME + "_" + "PoissonsRatio";

        public const string MAXYIELDTOTENSILERATIO = SHNAME + "_" + "MaxYieldToTensileRatio";

        public const string MANUFACTURINGPROCESS = SHNAME + "_" + "ManufacturingProcess";

        public const string FABRICATIONFACTOR = SHNAME + "_" + "FabricationFactor";

        public const string MATERIALHASLUDERPLATEAU = SHNAME + "_" + "MaterialHasLuderPlateau";

        public const string SUPPLEMENTARYREQUIREMENTU = SHNAME + "_" + "SupplementaryRequirementU";

        /// <summary>
        /// Internal pressure, reference depth and internal mass density each come as three names,
        /// for operation, test and minimum, e.g. "Main_PressureInternalTest".
        /// </summary>
        public const string PRESSUREINTERNALOPERATION = SHNAME + "_" + "PressureInternalOperation";

        public const string PRESSUREINTERNALTEST = SHNAME + "_" + "PressureInternalTest";

        public const string PRESSUREINTERNALMIN = SHNAME + "_" + "PressureInternalMin";

        public const string REFERENCEDEPTHOPERATION = SHNAME + "_" + "ReferenceDepthOperation";

        public const string REFERENCEDEPTHTEST = SHNAME + "_" + "ReferenceDepthTest";

        public const string REFERENCEDEPTHMIN = SHNAME + "_" + "ReferenceDepthMin";

        public const string MASSDENSITYINTERNALOPERATION = SHNAME + "_" + "MassDensityInternalOperation";

        public const string MASSDENSITYINTERNALTEST = SHNAME + "_" + "MassDensityInternalTest";

        public const string MASSDENSITYINTERNALMIN = SHNAME + "_" + "MassDensityInternalMin";

        /// <summary>
        /// WATERDEPTH is "Main_WaterDepth" and is separate from the three reference depths above.
        /// </summary>
        public const string INCIDENTALTODESIGNPRESSURERATIO = SHNAME + "_" + "IncidentalToDesignPressureRatio";

        public const string WATERDEPTH = SHNAME + "_" + "WaterDepth";

        public const string MASSDENSITYEXTERNAL = SHNAME + "_" + "MassDensityExternal";

        public const string MINELEVATION = SHNAME + "_" + "MinElevation";

        public const string MAXELEVATION = SHNAME + "_" + "MaxElevation";

        /// <summary>
        /// Burst settings: one safety class for operation, then corrosion, erosion and derating
        /// switches given once for operation and once for test, six switches in all.
        /// </summary>
        public const string BURSTSAFETYCLASSOPERATION = SHNAME + "_" + "BurstSafetyClassOperation";

        public const string BURSTINCLUDECORROSIONALLOWANCEOPERATION = SHNAME + "_" + "BurstIncludeCorrosionAllowanceOperation";

        public const string BURSTINCLUDEEROSIONALLOWANCEOPERATION = SHNAME + "_" + "BurstIncludeErosionAllowanceOperation";

        public const string BURSTINCLUDEDERATINGOPERATION = SHNAME + "_" + "BurstIncludeDeratingOperation";

        public const string BURSTINCLUDECORROSIONALLOWANCETEST = SHNAME + "_" + "BurstIncludeCorrosionAllowanceTest";

        public const string BURSTINCLUDEEROSIONALLOWANCETEST = SHNAME + "_" + "BurstIncludeErosionAllowanceTest";

        public const string BURSTINCLUDEDERATINGTEST = SHNAME + "_" + "BurstIncludeDeratingTest";

        /// <summary>
        /// Collapse and prop buckling each get the same five names: load condition, safety class
        /// and three include switches, differing only in the suffix prefix.
        /// </summary>
        public const string COLLAPSELOADCONDITION = SHNAME + "_" + "CollapseLoadCondition";

        public const string COLLAPSESAFETYCLASS = SHNAME + "_" + "CollapseSafetyClass";

        public const string COLLAPSEINCLUDECORROSIONALLOWANCE = SHNAME + "_" + "CollapseIncludeCorrosionAllowance";

        public const string COLLAPSEINCLUDEEROSIONALLOWANCE = SHNAME + "_" + "CollapseIncludeErosionAllowance";

        public const string COLLAPSEINCLUDEDERATING = SHNAME + "_" + "CollapseIncludeDerating";

        public const string PROPBUCKLINGLOADCONDITION = SHNAME + "_" + "PropBucklingLoadCondition";

        public const string PROPBUCKLINGSAFETYCLASS = SHNAME + "_" + "PropBucklingSafetyClass";

        public const string PROPBUCKLINGINCLUDECORROSIONALLOWANCE = SHNAME + "_" + "PropBucklingIncludeCorrosionAllowance";

        public const string PROPBUCKLINGINCLUDEEROSIONALLOWANCE = SHNAME + "_" + "PropBucklingIncludeErosionAllowance";

        public const string PROPBUCKLINGINCLUDEDERATING = SHNAME + "_" + "PropBucklingIncludeDerating";

        /// <summary>
        /// Three load effect factors, for moment, force and strain, the same three quantities whose
        /// options and values follow.
        /// </summary>
        public const string LOADEFFECTFACTORMOMENT = SHNAME + "_" + "LoadEffectFactorMoment";

        public const string LOADEFFECTFACTORFORCE = SHNAME + "_" + "LoadEffectFactorForce";

        public const string LOADEFFECTFACTORSTRAIN = SHNAME + "_" + "LoadEffectFactorStrain";

        /// <summary>
        /// Moment, force and strain each have a functional value, an environmental value and an
        /// input option; they are interleaved here, e.g. MOMENTINPUTOPTION sits between
        /// MOMENTFUNCTIONAL and FORCEINPUTOPTION.
        /// </summary>
        public const string MOMENTFUNCTIONAL = SHNAME + "_" + "MomentFunctional";

        public const string MOMENTINPUTOPTION = SHNAME + "_" + "MomentInputOption";

        public const string FORCEINPUTOPTION = SHNAME + "_" + "ForceInputOption";

        public const string STRAININPUTOPTION = SHNAME + "_" + "StrainInputOption";

        public const string FORCEFUNCTIONAL = SHNAME + "_" + "ForceFunctional";

        public const string STRAINFUNCTIONAL = SHNAME + "_" + "StrainFunctional";

        public const string MOMENTENVIRONMENTAL = SHNAME + "_" + "MomentEnvironmental";

        public const string FORCEENVIRONMENTAL = SHNAME + "_" + "ForceEnvironmental";

        public const string STRAINENVIRONMENTAL = SHNAME + "_" + "StrainEnvironmental";

        /// <summary>
        /// LCC and DCC repeat the five-name collapse pattern, e.g. "Main_LccSafetyClass" and
        /// "Main_DccSafetyClass"; the suffixes use "Lcc"/"Dcc" casing, not the upper case of the
        /// constant names.
        /// </summary>
        public const string LCCLOADCONDITION = SHNAME + "_" + "LccLoadCondition";

        public const string LCCSAFETYCLASS = SHNAME + "_" + "LccSafetyClass";

        public const string LCCINCLUDECORROSIONALLOWANCE = SHNAME + "_" + "LccIncludeCorrosionAllowance";

        public const string LCCINCLUDEEROSIONALLOWANCE = SHNAME + "_" + "LccIncludeErosionAllowance";

        public const string LCCINCLUDEDERATING = SHNAME + "_" + "LccIncludeDerating";

        public const string DCCLOADCONDITION = SHNAME + "_" + "DccLoadCondition";

        public const string DCCSAFETYCLASS = SHNAME + "_" + "DccSafetyClass";

        public const string DCCINCLUDECORROSIONALLOWANCE = SHNAME + "_" + "DccIncludeCorrosionAllowance";

        public const string DCCINCLUDEEROSIONALLOWANCE = SHNAME + "_" + "DccIncludeErosionAllowance";

        public const string DCCINCLUDEDERATING = SHNAME + "_" + "DccIncludeDerating";

        /// <summary>
        /// Liner inputs: an enable flag, type, material class, two derating names, SMYS, SMTS and
        /// wall thickness, each suffix starting with "Liner".
        /// </summary>
        public const string LINERENABLED = SHNAME + "_" + "LinerEnabled";

        public const string LINERTYPE = SHNAME + "_" + "LinerType";

        public const string LINERMATERIALCLASS = SHNAME + "_" + "LinerMaterialClass";

        public const string LINERYIELDSTRESSTEMPERATUREDERATING = SHNAME + "_" + "LinerYieldStressTemperatureDerating";

        public const string LINERTENSILESTRENGTHTEMPERATUREDERATING = SHNAME + "_" + "LinerTensileStrengthTemperatureDerating";

        public const string LINERSMYS = SHNAME + "_" + "LinerSMYS";

        public const string LINERSMTS = SHNAME + "_" + "LinerSMTS";

        public const string LINERWALLTHICKNESS = SHNAME + "_" + "LinerWallThickness";

        /// <summary>
        /// This value has no liner or steel qualifier: it is "Main_ErosionAllowance".
        /// </summary>
        public const string EROSIONALLOWANCE = SHNAME + "_" + "ErosionAllowance";

        /// <summary>
        /// Result names: each check has a minimum required wall thickness and a utilisation factor,
        /// e.g. "Main_BurstUtilisationFactor" and "Main_DccWallThicknessMinimumRequired".
        /// </summary>
        public const string BURSTWALLTHICKNESSMINIMUMREQUIRED = SHNAME + "_" + "BurstWallThicknessMinimumRequired";

        public const string BURSTUTILISATIONFACTOR = SHNAME + "_" + "BurstUtilisationFactor";

        /// <summary>
        /// Constant and value differ here: BURSTPRESSURESYSTEMTESTMINIMUM is "Main_PressureMinTest"
        /// and BURSTPRESSUREMILLTESTMINIMUM is "Main_PressureMinMillTest", with no "Burst" in
        /// either.
        /// </summary>
        public const string BURSTPRESSURESYSTEMTESTMINIMUM = SHNAME + "_" + "PressureMinTest";

        public const string BURSTPRESSUREMILLTESTMINIMUM = SHNAME + "_" + "PressureMinMillTest";

        public const string COLLAPSEWALLTHICKNESSMINIMUMREQUIRED = SHNAME + "_" + "CollapseWallThicknessMinimumRequired";

        public const string COLLAPSEUTILISATIONFACTOR = SHNAME + "_" + "CollapseUtilisationFactor";

        public const string PROPBUCKLINGWALLTHICKNESSMINIMUMREQUIRED = SHNAME + "_" + "PropBucklingWallThicknessMinimumRequired";

        public const string PROPBUCKLINGUTILISATIONFACTOR = SHNAME + "_" + "PropBucklingUtilisationFactor";

        public const string LCCWALLTHICKNESSMINIMUMREQUIRED = SHNAME + "_" + "LccWallThicknessMinimumRequired";

        public const string LCCUTILISATIONFACTOR = SHNAME + "_" + "LccUtilisationFactor";

        public const string DCCWALLTHICKNESSMINIMUMREQUIRED = SHNAME + "_" + "DccWallThicknessMinimumRequired";

        public const string DCCUTILISATIONFACTOR = SHNAME + "_" + "DccUtilisationFactor";

        /// <summary>
        /// One status name for input validation and one per calculation, five calculations in all:
        /// burst, collapse, prop buckling, LCC and DCC.
        /// </summary>
        public const string STATUSINPUTVALIDATION = SHNAME + "_" + "StatusInputValidation";

        public const string STATUSBURSTCALCULATIONS = SHNAME + "_" + "StatusBurstCalculations";

        public const string STATUSCOLLAPSECALCULATIONS = SHNAME + "_" + "StatusCollapseCalculations";

        public const string STATUSPROPBUCKLINGCALCULATIONS = SHNAME + "_" + "StatusPropBucklingCalculations";

        public const string STATUSLCCCALCULATIONS = SHNAME + "_" + "StatusLccCalculations";

        public const string STATUSDCCCALCULATIONS = SHNAME + "_" + "StatusDccCalculations";

        /// <summary>
        /// Collapse and prop buckling share one enable name,
        /// "Main_CollapseAndPropBucklingCalculationsEnabled", so there are four calculation
        /// switches for the five status names above.
        /// </summary>
        public const string VALIDATIONENABLED = SHNAME + "_" + "ValidationEnabled";

        public const string LICENCESTATUS = SHNAME + "_" + "LicenceStatus";

        public const string BURSTCALCULATIONSENABLED = SHNAME + "_" + "BurstCalculationsEnabled";

        public const string COLLAPSEANDPROPBUCKLINGCALCULATIONSENABLED = SHNAME + "_" + "CollapseAndPropBucklingCalculationsEnabled";

        public const string LCCCALCULATIONSENABLED = SHNAME + "_" + "LccCalculationsEnabled";

        public const string DCCCALCULATIONSENABLED = SHNAME + "_" + "DccCalculationsEnabled";

        /// <summary>
        /// Case selection names, e.g. "Main_SelectedCaseSheet" and "Main_CaseTable".
        /// </summary>
        public const string SELECTEDCASESHEET = SHNAME + "_" + "SelectedCaseSheet";

        public const string CASETABLE = SHNAME + "_" + "CaseTable";

        public const string SELECTEDCASEDATAFORMAT = SHNAME + "_" + "SelectedCaseDataFormat";

        /// <summary>
        /// NUMBEROFCOLUMNSTOWRITE resolves to "Main_SelectedCaseDataColumns"; search the workbook
        /// by that value, not by the constant name.
        /// </summary>
        public const string NUMBEROFCOLUMNSTOWRITE = SHNAME + "_" + "SelectedCaseDataColumns";

        public const string CASECOLUMNNUMBERTOLOAD = SHNAME + "_" + "CaseColumnNumberToLoad";
    }
}
