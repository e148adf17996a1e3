/*
 * A WPF user control that stores two strings, a problem text and a guidance text, for showing a
 * message where no content exists. Both are dependency properties, so they can be set by binding,
 * style or code.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Pritelio.Atlanta.Controls.BlankSlateMessageControl
{
    /// <summary>
    /// A blank slate control for the ChemSpider compound resolver plug-in.
    /// </summary>
    public partial class BlankSlateMessageControl : UserControl
    {
        /// <summary>
        /// When nothing sets Problem, its value is "No data".
        /// </summary>
        public static readonly DependencyProperty ProblemProperty = DependencyProperty.Register(
            "Problem",
            typeof(string),
            typeof(BlankSlateMessageControl),
            new UIPropertyMetadata("No data")
            );

        /// <summary>
        /// Guidance defaults to an empty string, not null.
        /// </summary>
        public static readonly DependencyProperty GuidanceProperty = DependencyProperty.Register(
            "Guidance",
            typeof(string),
            typeof(BlankSlateMessageControl),
            new UIPropertyMetadata(String.Empty)
            );

        public BlankSlateMessageControl()
        {
            // Loads the control's XAML. Without it, none of the markup is built.
            InitializeComponent();
        }

        public string Problem
        {
            // Keep these wrappers to GetValue and SetValue only, because WPF bindings bypass the
            // CLR property.
            get { return (string)GetValue(ProblemProperty); }
            set { SetValue(ProblemProperty, value); }
        }

        public string Guidance
        {
            get { return (string)GetValue(GuidanceProperty); }
            set { SetValue(GuidanceProperty, value); }
        }
    }
}
