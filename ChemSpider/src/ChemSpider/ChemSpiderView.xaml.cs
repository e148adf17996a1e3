/*
 * WPF user control that holds its view model in a dependency property and opens a context menu
 * below the button that was clicked.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using ReactiveUI;
using ReactiveUI.Xaml;


namespace ChemSpider
{
    public partial class ChemSpiderView : UserControl
    {
        /// <summary>
        /// Registered with a null default, so ViewModel stays null until a binding or caller sets
        /// it.
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty =
           DependencyProperty.Register("ViewModel", typeof(ChemSpiderViewModel), typeof(ChemSpiderView), new UIPropertyMetadata(null));

        public ChemSpiderView()
        {
            InitializeComponent();
        }

        public ChemSpiderViewModel ViewModel
        {
            get
            {
                return (ChemSpiderViewModel)GetValue(ViewModelProperty);
            }
            set
            {
                SetValue(ViewModelProperty, value);
            }
        }


        private void ManageSearchProfilesButtonClick(object sender, RoutedEventArgs e)
        {
            // Anchors the menu to the element that raised the click; the cast throws if the sender
            // is not a UIElement.
            manageSearchProfilesContextMenu.PlacementTarget = (UIElement)sender;

            manageSearchProfilesContextMenu.Placement = PlacementMode.Bottom;
            // Opened only after target and placement are set, so it appears at that position.
            manageSearchProfilesContextMenu.IsOpen = true;

        }
    }

}
