// Stand-in for ReactiveUI's ObservableAsPropertyHelper<T> (old 4.x API): keeps the latest value of an
// observable and reports each change of it.
using System;
using System.Collections.Generic;

namespace ReactiveUI
{
    public class ObservableAsPropertyHelper<T>
    {
        T lastValue;
        readonly IDisposable subscription;

        public ObservableAsPropertyHelper(IObservable<T> observable, Action<T> onChanged, T initialValue = default(T))
        {
            lastValue = initialValue;
            subscription = observable.Subscribe(x =>
            {
                if (EqualityComparer<T>.Default.Equals(lastValue, x)) return;
                lastValue = x;
                onChanged(x);
            });
        }

        public T Value
        {
            get { return lastValue; }
        }
    }
}
