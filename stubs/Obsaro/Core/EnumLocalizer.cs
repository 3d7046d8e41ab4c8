// Stand-in for Obsaro.Core.EnumLocalizer from the maker's general library: holds the string
// provider that enum texts are looked up in. Callers only construct it.

namespace Obsaro.Core
{
    /// <summary>
    /// Localizes enum values through a string provider.
    /// </summary>
    public class EnumLocalizer
    {
        private readonly ILocalizedStringProvider m_oProvider;

        public EnumLocalizer(ILocalizedStringProvider oProvider)
        {
            m_oProvider = oProvider;
        }
    }
}
