namespace STF101.Interop.Constants
{
    /// <summary>
    /// Marks a class whose public const strings are the defined names of one sheet; Names and
    /// Addresses list them.
    /// </summary>
    public interface IExcelNameContainer
    {
    }
}
