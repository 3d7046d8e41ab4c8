// Stand-in for Obsaro.Utilities.CompileDateTimeHelper of the maker's utility library: it gives the
// time the running program was built, taken from the time its entry assembly file was written.

using System;
using System.IO;
using System.Reflection;

namespace Obsaro.Utilities
{
    /// <summary>
    /// Build time of the running program.
    /// </summary>
    public static class CompileDateTimeHelper
    {
        /// <summary>
        /// Local time at which the entry assembly file was written by the build.
        /// </summary>
        public static DateTime CompilationDateTime
        {
            get { return File.GetLastWriteTime(Assembly.GetEntryAssembly().Location); }
        }
    }
}
