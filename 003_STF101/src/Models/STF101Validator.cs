/*
 * FluentValidation rules that a case must pass before export. Validate gathers every failure with
 * its property name, so one case can break several rules at once.
 */
using FluentValidation;

namespace STF101.Models
{
    /// <summary>
    /// Checks a case before it is exported.
    /// </summary>
    public class STF101Validator : AbstractValidator<InputData>
    {
        public STF101Validator()
        {
            RuleFor(x => x.CaseName).NotEmpty();
            RuleFor(x => x.NominalDiameter).GreaterThan(0);
            // The upper bound is worked out from each case's own diameter, so 500 gives a limit of
            // 250, which is itself rejected.
            RuleFor(x => x.WallThickness).GreaterThan(0).LessThan(x => x.NominalDiameter / 2);
            RuleFor(x => x.Smys).GreaterThan(0);
            RuleFor(x => x.LowerTemperature).LessThanOrEqualTo(x => x.UpperTemperature);
        }
    }
}
