/*
 * Shows a WPF window modally over an owner window through an interface.
 */
using System.Windows;

namespace Pritelio.Metabolomics.Search
{
    public interface IShowDialogs
    {
        bool? Show(Window dialog, Window owner);
    }

    public class DialogShower : IShowDialogs
    {
        public bool? Show(Window dialog, Window owner)
        {
            dialog.Owner = owner;
            // Blocks until the dialog closes.
            return dialog.ShowDialog();
        }
    }
}
