/*
 * Reads the executing assembly's version and formats it as text.
 */
using System.Reflection;

namespace STF101.Interop.Properties
{
    internal static class AssemblyData
    {
        internal static string GetVersionString(bool includeRevision = false)
        {
            var versionString = CurrentAssemblyVersion().ToString();

            return includeRevision
                ? versionString
                : versionString.Substring(0, versionString.LastIndexOf("."));
        }

        public static System.Version CurrentAssemblyVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version;
        }
    }
}
