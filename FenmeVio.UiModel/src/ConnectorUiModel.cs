using FenmeVio.UiModel.Common;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Base of the view models of one connector's settings panel (input or output side); the input and
    /// output settings view models show the one of their effective connector as ActiveConnectorModel.
    /// </summary>
    public abstract class ConnectorUiModel : DisposableNotifiableBase
    {
    }
}
