/*
 * Provides one shared constant: the single-dash string NOTAPPLICABLE.
 */
namespace STF101.Interop.Constants
{
    public static class COMMONCONSTANTS
    {
        public const string NOTAPPLICABLE = "-";
    }
}
