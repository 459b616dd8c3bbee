using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace FenmeVio.UiModel.Results
{
    /// <summary>
    /// One input of a measurement's signal path as the result dialogs list it ("Input 1: Analog Balanced"),
    /// to pick which input a result is read on.
    /// </summary>
    public class InputConnectorUiModel
    {
        private readonly SignalPathInputConnectorSettingsKind _input;

        public InputConnectorUiModel(SignalPathInputConnectorSettingsKind input, int inputIndex)
        {
            _input = input;
            InputIndex = inputIndex;
        }

        public int InputIndex { get; }

        public InputConnectorType ConnectorType => _input.EffectiveInputConnector.Value;

        public string ConnectorName => ResourceService.GetString(ConnectorType);

        /// <summary>Shown one-based: input 0 reads "Input 1".</summary>
        public string DisplayName => string.Format("Input {0}: {1}", InputIndex + 1, ConnectorName);

        public override string ToString() => DisplayName;
    }
}
