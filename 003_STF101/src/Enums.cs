/*
 * Enums for the choice fields of a case, each filled by a parser from sheet text. The JSON export
 * writes them as member numbers, so a member's position decides the value written. Also holds the
 * text a legacy sheet uses for a pipeline condition.
 */
namespace STF101
{
    public enum ToleranceType
    {
        Nominal,
        Min,
        INCH,
        MILLIMETER,
        SPECIFIC_ED,
    }

    public enum DiameterType
    {
        OutsideDiameter,
        InsideDiameter,
        PipeSize,
        GROUP_A_TOLERANCE,
        GROUP_B_TOLERANCE,
    }

    public enum PipelineCondition
    {
        ABOVE_GROUND,
        UNDER_GROUND,
    }

    public enum SafetyClass
    {
        I,
        II,
        III,
        IV,
        R1,
        R2,
        R3,
        R4,
    }

    public enum ForceInputOption
    {
        LinePipe,
        AxialSteel,
        Resultant,
    }

    public enum MomentInputOption
    {
        InPlane,
        Resultant,
        Bending,
    }

    public enum StrainInputOption
    {
        Concentrated,
        Distributed,
    }

    public enum TemperatureProfileType
    {
        ReadAndStore,
    }

    public enum DisplacementType
    {
        Concentrated,
    }

    public static class PipelineConditionExtensions
    {
        /// <summary>
        /// The text a legacy sheet holds for the condition. The V3.1 and V3.2 parsers find
        /// "abovegr" and "underg" in these once lower-cased.
        /// </summary>
        public static string ToLegacyString(this PipelineCondition condition)
        {
            // Any value other than ABOVE_GROUND, including a number outside the enum, gives
            // "Underground".
            switch (condition)
            {
                case PipelineCondition.ABOVE_GROUND:
                    return "Aboveground";
                default:
                    return "Underground";
            }
        }
    }
}
