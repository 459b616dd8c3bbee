/*
 * Exposes a transducer input of a signal path setup for binding, identified by its index in the
 * setup's Inputs. Channel count and bench mode come from the setup, and the microphone,
 * current-sense and power settings come from its TransducerInputSetting. The high-performance sine
 * option comes from the analog input channel settings, and a command forwards to the editor's
 * input-range editing.
 */
using System.Windows.Input;
using FenmeVio.UiModel.Commands;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.FenmeVio.UserModelServices;

namespace FenmeVio.UiModel
{
    public class TransducerInputSettingsUiModel : ConnectorUiModel
    {
        private readonly BasicCommand _editInputRangesCommand;
        private readonly SignalPathSetupMeasurement _setup;
        private readonly TransducerInputSettings _transducerSettings;

        public TransducerInputSettingsUiModel(SignalPathSetupMeasurement setup, int inputIndex, ISignalPathSetupEditor editor)
        {
            InputIndex = inputIndex;
            _setup = setup;
            _transducerSettings = setup.TransducerInputSetting;
            // Unlike the impedance monitor model, this command gets no can-execute delegate, so
            // its enablement rests only on BasicCommand's own default.
            _editInputRangesCommand = new BasicCommand(editor.EditInputRanges);
        }


        public int InputIndex { get; }

        public bool IsBenchMode
        {
            get { return _setup.IsBenchMode; }
        }

        public IIntSetting NumChannelsSetting
        {
            get { return _setup.Inputs[InputIndex].NumAnalogInputChannelsSetting; }
        }

        public IEnumSetting<TransducerMic1> Mic1Setting
        {
            get { return _transducerSettings.Mic1Setting; }
        }

        public IEnumSetting<TransducerMic2> Mic2Setting
        {
            get { return _transducerSettings.Mic2Setting; }
        }

        public IEnumSetting<CurrentSense> CurrentSenseSetting
        {
            get { return _transducerSettings.CurrentSenseSetting; }
        }

        /// <summary>
        /// PhantomPowerSetting returns the transducer settings' MicPowerSetting.
        /// </summary>
        public IBoolSetting PhantomPowerSetting
        {
            get { return _transducerSettings.MicPowerSetting; }
        }

        public IBoolSetting CcpPowerSetting => _transducerSettings.CcpPowerSetting;

        public ICommand EditInputRangesCommand
        {
            get { return _editInputRangesCommand; }
        }

        public IBoolSetting UseHighPerfSineSetting
        {
            // Bound to the analog channel settings' UseBrModuleSetting, not to the transducer
            // settings.
            get { return  _setup.AnalogInputChannelSettings.UseBrModuleSetting; }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                _editInputRangesCommand.Dispose();
            }
        }
    }
}
