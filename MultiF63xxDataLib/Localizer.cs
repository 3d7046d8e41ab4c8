/*
 * Supplies the library's localized strings to Obsaro.Core: GetString looks a key up in SR.Keys_SR.
 * One static EnumLocalizer, built around its own instance of this provider, is shared through
 * Localizer.
 */
using System.IO.Ports;
using System.Text;
using MultiF63xxDataLib.LocalizedStrings;

using Obsaro.F6.Protocol;
using Obsaro.Communications;
using Obsaro.Core;


namespace MultiF63xxDataLib
{
    public class MultiF63xxDataLibStringProvider : Obsaro.Core.ILocalizedStringProvider
    {
        public string GetString(string sKey)
        {
            return SR.Keys_SR.GetString(sKey);
        }

        private static Obsaro.Core.EnumLocalizer s_oLocalizer =
           new Obsaro.Core.EnumLocalizer(new MultiF63xxDataLibStringProvider());

        public static Obsaro.Core.EnumLocalizer Localizer
        {
            get { return MultiF63xxDataLibStringProvider.s_oLocalizer; }
        }
    }
}
