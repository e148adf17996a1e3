// Stand-in for ReactiveUI's ToProperty and RaiseAndSetIfChanged (old 4.x API).
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace ReactiveUI
{
    public static class ReactiveObjectMixin
    {
        /// <summary>
        /// Keeps the latest value of the observable as the property named by the expression, raising
        /// PropertyChanged on source for each new value.
        /// </summary>
        public static ObservableAsPropertyHelper<TRet> ToProperty<TObj, TRet>(this IObservable<TRet> This, TObj source, Expression<Func<TObj, TRet>> property, TRet initialValue = default(TRet))
            where TObj : ReactiveObject
        {
            var propertyName = ((MemberExpression)property.Body).Member.Name;
            return new ObservableAsPropertyHelper<TRet>(This, _ => source.RaisePropertyChanged(propertyName), initialValue);
        }

        public static TRet RaiseAndSetIfChanged<TObj, TRet>(this TObj This, Expression<Func<TObj, TRet>> property, ref TRet backingField, TRet newValue)
            where TObj : ReactiveObject
        {
            return This.RaiseAndSetIfChanged(ref backingField, newValue, ((MemberExpression)property.Body).Member.Name);
        }

        public static TRet RaiseAndSetIfChanged<TObj, TRet>(this TObj This, ref TRet backingField, TRet newValue, [CallerMemberName] string propertyName = null)
            where TObj : ReactiveObject
        {
            if (EqualityComparer<TRet>.Default.Equals(backingField, newValue)) return newValue;

            backingField = newValue;
            This.RaisePropertyChanged(propertyName);
            return newValue;
        }
    }
}
