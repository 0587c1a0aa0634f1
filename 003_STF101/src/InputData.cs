/*
 * Holds one case's values as a reader takes them from a case column. STF101Validator checks it,
 * and it is written to JSON under these property names. Any value the reader does not set keeps
 * the type's default: 0, false, the first enum member, or null for strings.
 */
namespace STF101
{
    /// <summary>
    /// One case as a legacy reader fills it, written out as JSON.
    /// </summary>
    public class InputData
    {
        /// <summary>
        /// Must not be empty. It is taken from table row 15, the same row FindAllPopulatedColumns
        /// reads to decide which columns are cases.
        /// </summary>
        public string CaseName { get; set; }
        /// <summary>
        /// Taken from table row 16 in the export test.
        /// </summary>
        public string PrimaryName { get; set; }
        public string Designer { get; set; }
        public string UserComments { get; set; }
        /// <summary>
        /// Must be above 0. It is taken from table row 3.
        /// </summary>
        public double NominalDiameter { get; set; }
        /// <summary>
        /// Must be above 0 and below NominalDiameter / 2. For a diameter of 500, 249 passes and 250
        /// fails.
        /// </summary>
        public double WallThickness { get; set; }
        /// <summary>
        /// Left unset, this is OutsideDiameter, the first member.
        /// </summary>
        public DiameterType SteelDiameterInputType { get; set; }
        public ToleranceType SteelWallThicknessFabricationTolerance { get; set; }
        public bool SteelWallThicknessMtcCertified { get; set; }
        /// <summary>
        /// Must be above 0.
        /// </summary>
        public double Smys { get; set; }
        public double SmysTolerance { get; set; }
        public string Grade { get; set; }
        /// <summary>
        /// May not exceed UpperTemperature, though equal values pass.
        /// </summary>
        public double LowerTemperature { get; set; }
        public double UpperTemperature { get; set; }
        public bool SourService { get; set; }
        public double PartialPressure { get; set; }
        /// <summary>
        /// "Yes" in table row 23 gives true in the export test.
        /// </summary>
        public bool CathodicProtectionCoatedMaterial { get; set; }
        public double CsaFractureToughnessTier { get; set; }
        public double CsaFractureToughnessTierCutoff { get; set; }
        public double SmysOperating { get; set; }
        public bool SmysOperatingStrength { get; set; }
        public double DesignPressure { get; set; }
        public double TestPressure { get; set; }
        public double SurgePressure { get; set; }
        public TemperatureProfileType TemperatureProfileType { get; set; }
        /// <summary>
        /// Written to the JSON as 0 for ABOVE_GROUND and 1 for UNDER_GROUND.
        /// </summary>
        public PipelineCondition PipelineType { get; set; }
        public double SpanLength { get; set; }
        /// <summary>
        /// Written to the JSON as its member number, so II becomes 1.
        /// </summary>
        public SafetyClass SafetyClass { get; set; }
        public bool GroundDisplacement { get; set; }
        public bool GroundDisplacementInstallation { get; set; }
        public DisplacementType GroundDisplacementInput { get; set; }
        public double ElementLength { get; set; }
        public ForceInputOption AxialForceType { get; set; }
        public double Fx { get; set; }
        public MomentInputOption MomentType { get; set; }
        public double My { get; set; }
        public StrainInputOption StrainTypeLowerTemp { get; set; }
        public StrainInputOption StrainTypeUpperTemp { get; set; }
        public double StrainLowerTemp { get; set; }
        public double StrainUpperTemp { get; set; }
        public double Fy { get; set; }
        public double Fz { get; set; }
        public double Mx { get; set; }
        public double Mz { get; set; }
        public MomentInputOption MomentTypeY { get; set; }
        public MomentInputOption MomentTypeZ { get; set; }
        public double MomentZ { get; set; }
        public double MomentMagnitude { get; set; }
        public double MomentOrientationAngleFrom { get; set; }
        public double MomentOrientationAngleTo { get; set; }
        public double InPlaneRadius { get; set; }
        public double OutPlaneNegRadius { get; set; }
        public double OutPlanePosRadius { get; set; }
        public double PeakStrainAllowable { get; set; }
        public double NumberOfNecks { get; set; }
        public bool FatigueAnalysisRequested { get; set; }
        public double LifeCycles { get; set; }
        public double PressureRange { get; set; }
        public double SoilLockingLength { get; set; }
        public double SoilLiftOff { get; set; }
        public double AxialDesignFactorLowerTemp { get; set; }
        public double AxialDesignFactorUpperTemp { get; set; }
        public double InternalPressureDesignFactorLowerTemp { get; set; }
        public double InternalPressureDesignFactorUpperTemp { get; set; }
        public double SurgePressureLowerTemp { get; set; }
        public double SurgePressureUpperTemp { get; set; }
        public double TestPressureLowerTemp { get; set; }
        public double TestPressureUpperTemp { get; set; }
        public bool GroundStiffnessCorrection { get; set; }
        public bool IceHeavingStiffnessCorrection { get; set; }
        public bool LLNeckCheck { get; set; }
        public bool SoilSpringsProvided { get; set; }
        public double ForceFxLowTemp { get; set; }
        public double ForceFxHighTemp { get; set; }
        public double ForceTranLowTemp { get; set; }
        public double ForceTranHighTemp { get; set; }
        public double ForceVertLowTemp { get; set; }
        public double ForceVertHighTemp { get; set; }
        public double MomentAboutSurfLowTemp { get; set; }
        public double MomentAboutSurfHighTemp { get; set; }
        public double MomentTranLowTemp { get; set; }
        public double MomentTranHighTemp { get; set; }
        public double MomentVertLowTemp { get; set; }
        public double MomentVertHighTemp { get; set; }
        /// <summary>
        /// Taken from table row 110, the last row the export test fills.
        /// </summary>
        public double JetFreeSpan { get; set; }
    }
}
