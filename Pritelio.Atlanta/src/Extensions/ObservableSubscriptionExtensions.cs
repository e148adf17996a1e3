using System;

namespace Pritelio.Atlanta.Extensions
{
    public static class ObservableSubscriptionExtensions
    {
        /// <summary>
        /// Subscribes without swallowing anything: an exception thrown by onNext goes back to whoever
        /// pushed the value (a command's Execute, a property setter), and an error from a source
        /// subscribed without onError is rethrown, so both reach the host's error reporting.
        /// </summary>
        public static IDisposable SubscribeChecked<T>(this IObservable<T> source, Action<T> onNext)
        {
            return source.Subscribe(onNext);
        }

        public static IDisposable SubscribeChecked<T>(this IObservable<T> source, Action<T> onNext, Action<Exception> onError, Action onCompleted)
        {
            return source.Subscribe(onNext, onError, onCompleted);
        }

        public static void DisposeIfNotNull(this IDisposable disposable)
        {
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }
    }
}
