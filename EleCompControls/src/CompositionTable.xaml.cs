using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml.Linq;

namespace EleCompControls
{
    public partial class CompositionTable
    {
        private string oldValueForRangeEditExperienceTracking;
        private IDisposable elementFocusRequestSubscription;

        public CompositionTable()
        {
            InitializeComponent();

            DataContextChanged += (sender, args) =>
            {
                DisposeSubscriptions();
                Subscribe((CompositionSpecificationViewModel)args.NewValue);
            };

            Loaded += (sender, args) =>
            {
                DisposeSubscriptions();
                Subscribe(ViewModel);
            };

            Unloaded += (sender, args) =>
            {
                DisposeSubscriptions();
            };
        }

        private void DisposeSubscriptions()
        {
            if (elementFocusRequestSubscription != null)
            {
                elementFocusRequestSubscription.Dispose();
                elementFocusRequestSubscription = null;
            }
        }

        private void Subscribe(CompositionSpecificationViewModel newViewModel)
        {
            if (newViewModel != null)
            {
                elementFocusRequestSubscription =
                    newViewModel.ElementFocusRequested.Subscribe(
                        request => FocusCell(request.Item1, request.Item2 ? maximumCountColumn : minimumCountColumn));
            }
        }

        private CompositionSpecificationViewModel ViewModel
        {
            get { return (CompositionSpecificationViewModel)DataContext; }
        }

        private void ElementsGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
                RemoveSelectedElement("CompositionDataGrid.DeleteKey");
        }

        // This normally fires after the user initiates an edit on a DataGridCell
        // It also fires when the value of the cell changes programatically
        // Even though it fires in some unwanted situations, we don't really care
        private void ElementsGrid_OnBeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            var element = (ElementCountRangeViewModel)e.Row.Item;
            if (e.Column == maximumCountColumn)
            {
                oldValueForRangeEditExperienceTracking = element.MaximumCount.Text;
            }
            else
            {
                oldValueForRangeEditExperienceTracking = element.MinimumCount.Text;
            }
        }

        // This normally fires after the user has edited a DataGridCell
        // It also fires when the value of the cell changes programatically
        // Even though it fires in some unwanted situations, we don't really care
        private void ElementsGrid_OnCellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            var element = (ElementCountRangeViewModel)e.Row.Item;

            ViewModel.RecordExperienceTrackingEvent("ElementRangeEdited",
                new XAttribute("Symbol", element.Symbol),
                new XAttribute("Bound", e.Column == maximumCountColumn ? "To" : "From"),
                new XAttribute("OldValue", oldValueForRangeEditExperienceTracking),
                new XAttribute("NewValue", e.Column == maximumCountColumn ? element.MaximumCount.Value : element.MinimumCount.Value));
        }

        private void RemoveElementButton_OnClick(object sender, RoutedEventArgs e)
        {
            RemoveSelectedElement("CompositionDataGrid.DeleteButton");
        }

        private void RemoveSelectedElement(string uiSource)
        {
            if (elementsGrid.SelectedCells.Any())
            {
                var cell = elementsGrid.SelectedCells.First();
                var cellContent = GetCell(cell);

                // I don't know why this happens but it does.
                // It's possible that when you press Delete, the delete waits for you to
                // exit edit mode, then deletes a different row/cell.  Or it's possible
                // that the row gets deleted but it's still "selected" nonetheless.

                // Either way, it doesn't happen when deleting using the Delete button.
                if (cellContent == null || cellContent.IsEditing) return;

                var element = (ElementCountRangeViewModel)cell.Item;
                var indexInSelectedElements = ViewModel.SelectedElements.IndexOf(element);

                if (ViewModel.RemoveElement(element))
                {
                    RecordElementRemoval(element.Symbol, uiSource);

                    if (ViewModel.SelectedElements.Any())
                    {
                        var elementToTheRightOfDeleted = ViewModel.SelectedElements[Math.Min(indexInSelectedElements, ViewModel.SelectedElements.Count - 1)];
                        FocusCell(elementToTheRightOfDeleted, cell.Column);
                    }
                }
            }
        }

        private static DataGridCell GetCell(DataGridCellInfo cellInfo)
        {
            var cellContent = cellInfo.Column.GetCellContent(cellInfo.Item);

            return cellContent == null ? null : (DataGridCell)cellContent.Parent;
        }

        private void FocusCell(ElementCountRangeViewModel element, DataGridColumn column)
        {
            // See http://stackoverflow.com/questions/2020708/wpf-datagrid-setting-selected-cell

            // When we focus a cell, we want to remove the elements that may have been selected before
            elementsGrid.SelectedCells.Clear();

            var cellInfo = new DataGridCellInfo(element, column);
            elementsGrid.SelectedCells.Add(cellInfo);
            elementsGrid.ScrollIntoView(element);

            // The control has to be focusable for the keyboard focus to work
            var cell = GetCell(cellInfo);
            if (cell != null) Keyboard.Focus(cell);
        }

        private void RecordElementRemoval(string elementSymbol, string uiSource)
        {
            ViewModel.RecordElementRemoval(elementSymbol, uiSource);
        }
    }
}
