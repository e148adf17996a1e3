// Stand-in for ReactiveUI's ReactiveObject (old 4.x API): a base class that raises PropertyChanged.
using System.ComponentModel;

namespace ReactiveUI
{
    public class ReactiveObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        internal void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
