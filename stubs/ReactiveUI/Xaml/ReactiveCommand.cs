// Stand-in for ReactiveUI.Xaml's ReactiveCommand (old 4.x API): an ICommand whose CanExecute follows
// its can-execute observable (or function), and an observable of the parameters it is executed with.
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows.Input;

namespace ReactiveUI.Xaml
{
    public class ReactiveCommand : IObservable<object>, ICommand
    {
        readonly Subject<object> executed = new Subject<object>();
        Func<object, bool> canExecute;
        bool canExecuteLatest = true;

        /// <summary>
        /// Unlike ReactiveUI's constructor, which also takes a scheduler, this stub raises
        /// CanExecuteChanged synchronously on whatever thread the can-execute observable fires.
        /// </summary>
        public ReactiveCommand(IObservable<bool> canExecute = null)
        {
            this.canExecute = _ => canExecuteLatest;
            (canExecute ?? Observable.Return(true)).Subscribe(x =>
            {
                if (x == canExecuteLatest) return;
                canExecuteLatest = x;
                var handler = CanExecuteChanged;
                if (handler != null) handler(this, EventArgs.Empty);
            });
        }

        public static ReactiveCommand Create(Func<object, bool> canExecute, Action<object> executed = null)
        {
            var command = new ReactiveCommand { canExecute = canExecute };
            if (executed != null) command.Subscribe(executed);
            return command;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            executed.OnNext(parameter);
        }

        public IDisposable Subscribe(IObserver<object> observer)
        {
            return executed.Subscribe(observer);
        }
    }
}
