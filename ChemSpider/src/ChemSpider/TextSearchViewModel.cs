/*
 * Keeps a search term and runs the caller's search action whenever the term changes. MatchesFilter
 * tests any piece of text against the current term.
 */
using Pritelio.Atlanta.Extensions;
using Pritelio.Metabolomics.Search;
using ReactiveUI;
using SubstringFormatting;
using System;
using System.Linq.Expressions;

namespace ChemSpider
{
    public class TextSearchViewModel : ReactiveObject
    {
        string searchTerm;

        public TextSearchViewModel(Action performSearch)
        {
            this.searchTerm = String.Empty;
            // Each change to SearchTerm fires performSearch; the emitted value is ignored.
            this.WhenAny(me => me.SearchTerm, x => x.Value)
                .SubscribeChecked(_ => performSearch());
        }

        public string SearchTerm
        {
            get { return searchTerm; }
            set { this.RaiseAndSetIfChanged(me => me.SearchTerm, ref this.searchTerm, value); }
        }

        public bool MatchesFilter(string text)
        {
            // A null or empty term matches every text. Otherwise matching is left to
            // MatchesSearchBoxFilter, with no extra options.
            return string.IsNullOrEmpty(SearchTerm) || text.MatchesSearchBoxFilter(SearchTerm, SearchBoxFilterMatchOptions.None);
        }
     }

}
