/*
 * A search input control where Enter raises ApplySearch for subscribers to run the search. Escape
 * or the clear button empties SearchString, which by default binds two-way, so clearing also
 * updates the bound source.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Pritelio.Atlanta.Extensions;

namespace Pritelio.Atlanta.Controls.SearchTextBox
{
    /// <summary>
    /// Interaction logic for SearchTextBox.xaml
    /// </summary>
    public partial class SearchTextBox
    {
        public SearchTextBox()
        {
            InitializeComponent();
        }

        public event EventHandler ApplySearch;

        private void CheckFilterKeyDown(object sender, KeyEventArgs e)
        {
            // Key.Return has the same value as Key.Enter, so the main Enter key starts the search.
            if (e.Key == Key.Return)
            {
                ApplySearch.Raise(this);
            }
            else if (e.Key == Key.Escape)
            {
                // Escape only empties the text and does not raise ApplySearch.
                SearchString = string.Empty;
            }
        }

        private void clearFilter_Click(object sender, RoutedEventArgs e)
        {
            SearchString = string.Empty;
            // Returning focus lets typing resume right after clearing.
            searchBox.Focus();
        }

        public static readonly DependencyProperty SearchStringProperty = DependencyProperty
            .Register("SearchString", typeof(string), typeof(SearchTextBox),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public string SearchString
        {
            get { return (string)GetValue(SearchStringProperty); }
            set { SetValue(SearchStringProperty, value); }
        }

        public static readonly DependencyProperty PromptTextProperty = DependencyProperty
           .Register("PromptText", typeof(string), typeof(SearchTextBox),
           new UIPropertyMetadata(""));

        public string PromptText
        {
            get { return (string)GetValue(PromptTextProperty); }
            set { SetValue(PromptTextProperty, value); }
        }
    }
}
