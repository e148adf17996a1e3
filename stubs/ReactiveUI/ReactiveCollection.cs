// Stand-in for ReactiveUI's ReactiveCollection<T> (old 4.x API): an ObservableCollection whose changes
// and count changes are also observables.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Reactive.Subjects;

namespace ReactiveUI
{
    /// <summary>
    /// This stub offers only the Changed and CollectionCountChanged observables, while ReactiveUI's
    /// ReactiveCollection also offers observables such as ItemsAdded and ItemsRemoved.
    /// </summary>
    public class ReactiveCollection<T> : ObservableCollection<T>
    {
        readonly Subject<NotifyCollectionChangedEventArgs> changed = new Subject<NotifyCollectionChangedEventArgs>();
        readonly Subject<int> collectionCountChanged = new Subject<int>();
        int lastCount;

        public ReactiveCollection()
        {
        }

        public ReactiveCollection(IEnumerable<T> items)
            : base(items)
        {
            lastCount = Count;
        }

        public IObservable<NotifyCollectionChangedEventArgs> Changed
        {
            get { return changed; }
        }

        public IObservable<int> CollectionCountChanged
        {
            get { return collectionCountChanged; }
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnCollectionChanged(e);
            changed.OnNext(e);
            if (Count != lastCount)
            {
                lastCount = Count;
                collectionCountChanged.OnNext(Count);
            }
        }
    }
}
