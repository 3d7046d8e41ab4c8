// Stand-in for Obsaro.Core.LogHelper from the maker's general library: logs an exception through
// log4net in the name of the object that raises it, then throws it.

using System;
using log4net;

namespace Obsaro.Core
{
    /// <summary>
    /// Logging helpers.
    /// </summary>
    public static class LogHelper
    {
        /// <summary>
        /// Log the exception as an error of the source object's type, then throw it.
        /// </summary>
        public static void Throw(Exception oException, object oSource)
        {
            Type oType = (oSource != null) ? oSource.GetType() : typeof(LogHelper);
            ILog oLog = LogManager.GetLogger(oType);
            oLog.Error(oException.GetType().Name + " in " + oType.Name, oException);
            throw oException;
        }
    }
}
