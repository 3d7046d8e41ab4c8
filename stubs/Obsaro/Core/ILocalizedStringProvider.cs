// Stand-in for Obsaro.Core.ILocalizedStringProvider from the maker's general library: a source of
// localized texts by key.

namespace Obsaro.Core
{
    /// <summary>
    /// Supplies localized strings by key.
    /// </summary>
    public interface ILocalizedStringProvider
    {
        /// <summary>
        /// The localized text for the key.
        /// </summary>
        string GetString(string sKey);
    }
}
