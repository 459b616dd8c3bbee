/*
 * A binding contract: an Active flag, plus attaching and detaching a change handler.
 */
namespace DalleVex.FenmeVio.Controls
{
    internal interface IDelegateBinding
    {
        bool Active { get; }
        void Subscribe(System.EventHandler changed);
        void Unsubscribe(System.EventHandler changed);
    }
}
