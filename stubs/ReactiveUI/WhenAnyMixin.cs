// Stand-in for ReactiveUI's WhenAny (old 4.x API): follows a property chain such as
// me => me.MassError.IsValid (private properties included), gives its current value at once and again
// whenever a property along the chain raises PropertyChanged, hooking the new inner object when an
// outer one changes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reflection;

namespace ReactiveUI
{
    public static class WhenAnyMixin
    {
        public static IObservable<TRet> WhenAny<TSender, TRet, T1>(this TSender This, Expression<Func<TSender, T1>> property1, Func<IObservedChange<TSender, T1>, TRet> selector)
        {
            var chain = new List<MemberInfo>();
            for (var expression = property1.Body as MemberExpression; expression != null; expression = expression.Expression as MemberExpression)
            {
                chain.Insert(0, expression.Member);
            }

            return Observable.Create<TRet>(observer =>
            {
                var hooks = new SerialDisposable();
                Action update = null;
                update = () =>
                {
                    var newHooks = new CompositeDisposable();
                    object current = This;
                    var reached = 0;
                    for (; reached < chain.Count && current != null; reached++)
                    {
                        var name = chain[reached].Name;
                        var notifier = current as INotifyPropertyChanged;
                        if (notifier != null)
                        {
                            PropertyChangedEventHandler handler = (sender, e) =>
                            {
                                if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == name) update();
                            };
                            notifier.PropertyChanged += handler;
                            newHooks.Add(Disposable.Create(() => notifier.PropertyChanged -= handler));
                        }
                        current = GetValue(chain[reached], current);
                    }
                    hooks.Disposable = newHooks;

                    // A null object part way along the chain has no value to give.
                    if (reached == chain.Count)
                    {
                        observer.OnNext(selector(new ObservedChange<TSender, T1>((T1)current)));
                    }
                };
                update();
                return hooks;
            });
        }

        static object GetValue(MemberInfo member, object target)
        {
            var property = member as PropertyInfo;
            return property != null ? property.GetValue(target, null) : ((FieldInfo)member).GetValue(target);
        }
    }
}
