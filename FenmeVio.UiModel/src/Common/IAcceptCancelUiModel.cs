using FenmeVio.UiModel.Commands;

namespace FenmeVio.UiModel.Common
{
    /// <summary>The ui model of a dialog with accept and cancel buttons (a null command leaves its button to the window).</summary>
    public interface IAcceptCancelUiModel
    {
        IBasicCommand AcceptCommand { get; }

        IBasicCommand CancelCommand { get; }

        bool HasChanges { get; }

        bool HasError { get; }
    }
}
