// Stand-in for ReactiveUI's IObservedChange (old 4.x API): the value a WhenAny selector is given.
namespace ReactiveUI
{
    public interface IObservedChange<out TSender, out TValue>
    {
        TValue Value { get; }
    }

    internal class ObservedChange<TSender, TValue> : IObservedChange<TSender, TValue>
    {
        public ObservedChange(TValue value)
        {
            Value = value;
        }

        public TValue Value { get; private set; }
    }
}
