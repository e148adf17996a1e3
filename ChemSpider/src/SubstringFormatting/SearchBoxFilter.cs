using System;

namespace SubstringFormatting
{
    public enum SearchBoxFilterMatchOptions
    {
        None
    }

    public static class SearchBoxFilter
    {
        /// <summary>
        /// Whether the text contains what was typed in a search box, ignoring case.
        /// </summary>
        public static bool MatchesSearchBoxFilter(this string text, string filter, SearchBoxFilterMatchOptions options)
        {
            return text.IndexOf(filter, StringComparison.CurrentCultureIgnoreCase) >= 0;
        }
    }
}
