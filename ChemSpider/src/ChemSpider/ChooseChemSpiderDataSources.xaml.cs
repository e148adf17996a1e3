/*
 * Code-behind for a dialog in which the user moves data sources between an available list and a
 * chosen list. Enter keys and item double-clicks are turned into the view model's add or remove
 * commands, and each gesture is first logged through UsageRecorder. ListBox selection changes are
 * copied into the view model's selection collections. DataContext must already hold a
 * ChooseChemSpiderDataSourcesViewModel when any handler runs, and closing the window deactivates
 * that view model.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Pritelio.Atlanta.Extensions;
using ReactiveUI;

namespace ChemSpider
{
    /// <summary>
    /// Interaction logic for ChooseChemSpiderDataSources.xaml
    /// </summary>
    public partial class ChooseChemSpiderDataSources : Window
    {
        public ChooseChemSpiderDataSources()
        {
            InitializeComponent();
            Closing += (sender, args) => ViewModel.Deactivate();
        }

        private ChooseChemSpiderDataSourcesViewModel ViewModel
        {
            get { return (ChooseChemSpiderDataSourcesViewModel) DataContext; }
        }

        void OkClicked(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog and makes that call
            // return true.
            DialogResult = true;
        }

        void LiveFilterKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Marking Escape as handled stops the key from bubbling past the filter box.
                e.Handled = true;
                return;
            }
            if (e.Key == Key.Return)
            {
                ViewModel.UsageRecorder.RecordAction("SearchBox.EnterKey");
                ExecuteViewModelCommand(ViewModel.AddAll);
                e.Handled = true;
            }
        }

        void DataSourcesDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // ContainerFromElement walks up from the clicked element to its ListBoxItem, so a
            // double-click on empty list space gives null and does nothing.
            var item = ItemsControl.ContainerFromElement(sender as ItemsControl, e.OriginalSource as DependencyObject) as ListBoxItem;
            if (item != null)
            {
                ViewModel.UsageRecorder.RecordAction("DataSources.DoubleClick");
                ExecuteViewModelCommand(ViewModel.AddSelected);
            }
        }

        void ChosenDataSourcesDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var item = ItemsControl.ContainerFromElement(sender as ItemsControl, e.OriginalSource as DependencyObject) as ListBoxItem;
            if (item != null)
            {
                ViewModel.UsageRecorder.RecordAction("ChosenDataSources.DoubleClick");
                ExecuteViewModelCommand(ViewModel.RemoveSelected);
            }
        }

        /// <summary>
        /// Checking CanExecute first makes a gesture do nothing while the command is disabled.
        /// </summary>
        private static void ExecuteViewModelCommand(ICommand command)
        {
            if (command.CanExecute(null))
            {
                command.Execute(null);
            }
        }

        void DataSourcesSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            KeepSelection(ViewModel.SelectedDataSources, e);
        }

        void ChosenDataSourcesSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            KeepSelection(ViewModel.SelectedChosenDataSources, e);
        }

        /// <summary>
        /// Applies only the change, removals first and then additions. If A was selected and the
        /// user clicks B in single-select mode, A is removed and B is added, which leaves [B].
        /// </summary>
        private static void KeepSelection(ReactiveCollection<string> selection, SelectionChangedEventArgs e)
        {
            selection.RemoveAll(e.RemovedItems.Cast<string>());
            selection.AddRange(e.AddedItems.Cast<string>());
        }

        void DataSourcesKeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the available list adds the selected items, matching a double-click on that
            // list.
            if (e.Key == Key.Return)
            {
                ViewModel.UsageRecorder.RecordAction("DataSources.EnterKey");
                ExecuteViewModelCommand(ViewModel.AddSelected);
                e.Handled = true;
            }
        }

        void ChosenDataSourcesKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter in the chosen list removes the selected items, matching a double-click on
                // that list.
                ViewModel.UsageRecorder.RecordAction("ChosenDataSources.EnterKey");
                ExecuteViewModelCommand(ViewModel.RemoveSelected);
                e.Handled = true;
            }
        }
    }
}
