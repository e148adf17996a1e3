/*
 * Control that shows a validation message, given either as a plain string or as a list of
 * formatted inlines, along with a severity. A change to either message makes the control re-coerce
 * PanelHasContent. Its coerce callback ignores any value that was set and works the flag out from
 * the two messages.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Pritelio.Atlanta.Extensions;

namespace Pritelio.Atlanta.Controls.ValidationPanel
{
	/// <summary>
	/// Interaction logic for ValidationPanel.xaml
	/// </summary>
	public partial class ValidationPanel : UserControl
	{
        public static readonly DependencyProperty
            MessageProperty = DependencyProperty.Register("Message", typeof(string), typeof (ValidationPanel), new UIPropertyMetadata(MessageChanged));
        public string Message
        {
            get { return (string)GetValue(MessageProperty);  }
            set { SetValue(MessageProperty, value); }
        }

		public static readonly DependencyProperty
			FormattedMessageProperty = DependencyProperty.Register ("FormattedMessage", typeof (IEnumerable<Inline>), typeof (ValidationPanel), new PropertyMetadata(FormattedMessageChanged));
		public IEnumerable<Inline> FormattedMessage
		{
			get { return (IEnumerable<Inline>) GetValue(FormattedMessageProperty);  }
			set { SetValue(FormattedMessageProperty, value); }
		}

		public static readonly DependencyProperty
			PanelHasContentProperty =
			DependencyProperty.Register ("PanelHasContent", typeof (bool), typeof (ValidationPanel),
			                             new PropertyMetadata(false, null, CoercePanelHasContentValue));
		/// <summary>
		/// Whatever is set here is replaced by the result of CoercePanelHasContentValue.
		/// </summary>
		bool PanelHasContent
		{
			get { return (bool) GetValue(PanelHasContentProperty);  }
			set { SetValue(PanelHasContentProperty, value); }
		}

        public static readonly DependencyProperty 
            SeverityProperty = DependencyProperty.Register("Severity", typeof(Severity), typeof (ValidationPanel), new PropertyMetadata(Severity.Error));

        public Severity Severity
        {
            get { return (Severity)GetValue(SeverityProperty);  }
            set { SetValue(SeverityProperty, value); }
        }

		public ValidationPanel ()
		{
			this.InitializeComponent();
        }

		static void FormattedMessageChanged (DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var validationPanel = d as ValidationPanel;
			if (validationPanel == null) return;
			// The old inlines are cleared first, so a new list replaces them and a null list
			// leaves the text block empty.
			validationPanel.textBlock.Inlines.Clear();
			var newInlinesList = e.NewValue as IEnumerable<Inline>;
			if (newInlinesList != null)
			{
				foreach (var inline in newInlinesList)
				{
					validationPanel.textBlock.Inlines.Add(inline);
				}
			}
			// Re-coerce after the text block is rebuilt, so PanelHasContent matches the new list.
			validationPanel.CoerceValue(PanelHasContentProperty);
		}

		static void MessageChanged (DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			// A plain-message change only re-coerces the flag; the text shown comes from the XAML
			// side.
			d.CoerceValue(PanelHasContentProperty);
		}

		static object CoercePanelHasContentValue (DependencyObject dependencyObject, object baseValue)
		{
			var validationPanel = dependencyObject as ValidationPanel;
			if (validationPanel == null) return false;
			// The result is true when either message is non-empty, as judged by IsNullOrEmpty. For
			// example, an empty Message with one inline gives true.
			return
				!validationPanel.Message.IsNullOrEmpty() ||
				!validationPanel.FormattedMessage.IsNullOrEmpty();
		}

	}
}
