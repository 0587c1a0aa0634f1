namespace STF101.Models.Interfaces.ResultInterfaces
{
    /// <summary>
    /// The results a report shows.
    /// </summary>
    public interface ISTF101Results
    {
    }
}
