using System.Windows.Input;

namespace FenmeVio.UiModel.Commands
{
    /// <summary>
    /// A command that views bind to (accept, cancel, ...). It lives here, below the user model,
    /// because the user model's settings (IntSetting) build their step commands from it.
    /// </summary>
    public interface IBasicCommand : ICommand
    {
    }
}
