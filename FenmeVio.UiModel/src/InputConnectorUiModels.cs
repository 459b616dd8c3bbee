/*
 * Creates one UI model per input connector type from a single signal path setup and editor, and
 * hands them out singly as properties or together through GetAll. The three digital inputs share
 * one class and differ only by connector type. The two PDM models get their settings object from
 * the setup rather than the whole setup. GetAll returns them in the same fixed order as the
 * constructor makes them, so an owner can walk or dispose all of them in one loop; this class
 * disposes none of them itself.
 */
using System.Collections.Generic;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// The connector view models that the inputs of a signal path setup share (the instrument has one of each
    /// connector, whichever input shows it). The signal path setup view model makes them once and disposes them.
    /// </summary>
    public class InputConnectorUiModels
    {
        public InputConnectorUiModels(SignalPathSetupMeasurement setup, ISignalPathSetupEditor editor)
        {
            DigitalUnbalanced = new DigitalInputSettingsUiModel(setup, DigitalConnectorType.Unbalanced);
            DigitalBalanced = new DigitalInputSettingsUiModel(setup, DigitalConnectorType.Balanced);
            DigitalOptical = new DigitalInputSettingsUiModel(setup, DigitalConnectorType.Optical);
            HdmiSink = new HdmiInputSettingsUiModel(setup, editor);
            HdmiArc = new HdmiArcInputSettingsUiModel(setup, editor);
            DigitalSerial = new DigitalSerialInputSettingsUiModel(setup);
            Pdm = new PdmInputSettingsUiModel(setup.PdmInSettings);
            Pdm16 = new Pdm16InputSettingsUiModel(setup.MultiChPdmInputSettings);
            Asio = new AsioProfileInputSettingsUiModel(setup, editor);
            WindowsAudio = new WindowsAudioInputUiModel(setup, editor);
        }

        public DigitalInputSettingsUiModel DigitalUnbalanced { get; }
        public DigitalInputSettingsUiModel DigitalBalanced { get; }
        public DigitalInputSettingsUiModel DigitalOptical { get; }
        public HdmiInputSettingsUiModel HdmiSink { get; }
        public HdmiArcInputSettingsUiModel HdmiArc { get; }
        public DigitalSerialInputSettingsUiModel DigitalSerial { get; }
        public PdmInputSettingsUiModel Pdm { get; }
        public Pdm16InputSettingsUiModel Pdm16 { get; }
        public AsioProfileInputSettingsUiModel Asio { get; }
        public WindowsAudioInputUiModel WindowsAudio { get; }

        /// <summary>
        /// A new array on every call, so changing it leaves the stored models as they are; its
        /// entries are the same instances the properties return.
        /// </summary>
        public IEnumerable<ConnectorUiModel> GetAll()
        {
            return new ConnectorUiModel[]
            {
                DigitalUnbalanced, DigitalBalanced, DigitalOptical, HdmiSink, HdmiArc, DigitalSerial, Pdm, Pdm16, Asio, WindowsAudio
            };
        }
    }
}
