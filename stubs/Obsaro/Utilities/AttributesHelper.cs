// Stand-in for Obsaro.Utilities.AttributesHelper of the maker's utility library: it reads the release
// stage and the version text of the running program from the entry assembly's own attributes. An
// informational version that contains "alpha" or "beta" marks an alpha or beta build.

using System;
using System.Reflection;

namespace Obsaro.Utilities
{
    /// <summary>
    /// Version and release stage of the running program.
    /// </summary>
    public static class AttributesHelper
    {
        /// <summary>
        /// The entry assembly's informational version, or its assembly version when it has none.
        /// Empty when there is no entry assembly.
        /// </summary>
        public static string VersionString
        {
            get
            {
                Assembly entry = Assembly.GetEntryAssembly();
                if (entry == null)
                {
                    return string.Empty;
                }
                AssemblyInformationalVersionAttribute informational =
                    (AssemblyInformationalVersionAttribute)Attribute.GetCustomAttribute(entry, typeof(AssemblyInformationalVersionAttribute));
                if (informational != null)
                {
                    return informational.InformationalVersion;
                }
                return entry.GetName().Version.ToString();
            }
        }

        /// <summary>
        /// True for an alpha build.
        /// </summary>
        public static bool IsAlpha
        {
            get { return VersionString.IndexOf("alpha", StringComparison.OrdinalIgnoreCase) >= 0; }
        }

        /// <summary>
        /// True for a beta build.
        /// </summary>
        public static bool IsBeta
        {
            get { return VersionString.IndexOf("beta", StringComparison.OrdinalIgnoreCase) >= 0; }
        }
    }
}
