namespace STF101.Models.Interfaces.InputInterfaces
{
    /// <summary>
    /// The inputs a report is made from.
    /// </summary>
    public interface ISTF101Inputs
    {
    }
}
