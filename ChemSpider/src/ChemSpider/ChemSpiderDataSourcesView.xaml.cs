/*
 * Code-behind for a WPF view that exposes two bindable dependency properties: a button width and a
 * sequence of inline text runs. Setting the inline sequence fires a static change callback, which
 * rebuilds the named text block's inlines from the new value. The width property has no change
 * callback here and simply stores its value.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;

namespace ChemSpider {
    /// <summary>
    /// Interaction logic for ChemSpiderDataSourcesView.xaml
    /// </summary>
    public partial class ChemSpiderDataSourcesView {
        public ChemSpiderDataSourcesView() {
            InitializeComponent();
        }

        public double ChooseDataSourcesButtonWidth {
            get {
                return (double)GetValue( ChooseDataSourcesButtonWidthProperty );
            }
            set {
                SetValue( ChooseDataSourcesButtonWidthProperty, value );
            }
        }

        /// <summary>
        /// The width defaults to 0.0 until a binding or a caller sets it.
        /// </summary>
        public static readonly DependencyProperty ChooseDataSourcesButtonWidthProperty =
            DependencyProperty.Register(
                "ChooseDataSourcesButtonWidth",
                typeof( double ),
                typeof( ChemSpiderDataSourcesView ),
                new PropertyMetadata( 0.0d )
                );

        public IEnumerable<Inline> DataSourcesBlock {
            get {
                return (IEnumerable<Inline>)GetValue( DataSourcesBlockProperty );
            }
            set {
                SetValue( DataSourcesBlockProperty, value );
            }
        }

        /// <summary>
        /// Only a change callback is given, so the default value is null and the callback first
        /// runs when a value is assigned.
        /// </summary>
        public static readonly DependencyProperty DataSourcesBlockProperty =
            DependencyProperty.Register(
                "DataSourcesBlock",
                typeof( IEnumerable<Inline> ),
                typeof( ChemSpiderDataSourcesView ),
                new PropertyMetadata( DataSourcesBlockChanged )
                );

        private static void DataSourcesBlockChanged( DependencyObject d, DependencyPropertyChangedEventArgs e ) {
            var view = d as ChemSpiderDataSourcesView;
            if( view == null ) {
                return;
            }

            // The inlines are cleared first, so a null or non-Inline new value leaves the text
            // block empty.
            view.dataSourcesTextBlock.Inlines.Clear();
            var items = e.NewValue as IEnumerable<Inline>;
            if( items != null ) {
                foreach( var item in items ) {
                    view.dataSourcesTextBlock.Inlines.Add( item );
                }
            }
        }
    }
}
