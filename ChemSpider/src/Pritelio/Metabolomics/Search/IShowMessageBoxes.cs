/*
 * Puts WPF's owner-aware MessageBox.Show behind an interface; MessageBoxShower passes every
 * argument straight through and returns the result the box gives.
 */
using System.Windows;

namespace Pritelio.Metabolomics.Search
{
    public interface IShowMessageBoxes
    {
        MessageBoxResult Show(Window owner, string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult);
    }

    public class MessageBoxShower : IShowMessageBoxes
    {
        public MessageBoxResult Show(Window owner, string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult)
        {
            return MessageBox.Show(owner, messageBoxText, caption, button, icon, defaultResult);
        }
    }
}
