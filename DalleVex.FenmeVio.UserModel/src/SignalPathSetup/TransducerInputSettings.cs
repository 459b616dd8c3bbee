/*
 * Presents the transducer input options of a signal path setup as typed settings over the ATA
 * input state variables: microphone connections, current sense source, microphone power and CCP
 * power. It also holds TEDS calibration and TEDS system check objects. The report lists each
 * choice through resource strings or On/Off text, and disposing releases every wrapper and both
 * TEDS objects.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
    public class TransducerInputSettings : UserModelSettingsContainer, ITransducerInputSetting
    {
        #region Fields
        private EnumSetting<TransducerMic1> _mic1;

        private EnumSetting<TransducerMic2> _mic2;

        private EnumSetting<CurrentSense> _sense;

        private BoolSetting _micPower;

        private BoolSetting _ccpPower;

        #endregion

        #region Constructors
        internal TransducerInputSettings(SignalPathSetupContext setup)
        {
            // All five wrappers are built over state variables taken from the setup's ATA input
            // settings.
            var ataIn = setup.AtaInputSettings;
            _mic1 = new EnumSetting<TransducerMic1>(ataIn.Mic1Setting);
            _mic2 = new EnumSetting<TransducerMic2>(ataIn.Mic2Setting);
            _sense = new EnumSetting<CurrentSense>(ataIn.CurrentSenseSetting);
            _micPower = new BoolSetting(ataIn.PhantomPowerSeting);
            _ccpPower = new BoolSetting(ataIn.CcpPowerSetting);
            // The analog input index is passed as a delegate, so the calibration object reads the
            // index current at each call rather than the value at construction.
            Teds = new TedsCalibrationSettings(setup, () => setup.AnalogInputIndex.Value);
            // The system check object takes the calibration object, so Teds must be created first.
            SysCheck = new TedsSysCheckSettings(setup, Teds);
        }
        #endregion

        #region Interface: ITransducerInputSetting
        #region Mic1
        /// <summary>
        /// Input mic 1.
        /// </summary>
        public IEnumSetting<TransducerMic1> Mic1Setting => _mic1;
        /// <summary>
        /// Transducer mic1 connection.
        /// </summary>
        public TransducerMic1 Mic1
        {
            get => _mic1.Value;
            set => _mic1.Value = value;
        }
        #endregion

        #region Mic2
        /// <summary>
        /// Input mic 2.
        /// </summary>
        public IEnumSetting<TransducerMic2> Mic2Setting => _mic2;
        /// <summary>
        /// Transducer mic2 connection.
        /// </summary>
        public TransducerMic2 Mic2
        {
            get => _mic2.Value;
            set => _mic2.Value = value;
        }
        #endregion

        #region CurrentSense
        /// <summary>
        /// Input Current Sense source.
        /// </summary>
        public IEnumSetting<CurrentSense> CurrentSenseSetting => _sense;
        /// <summary>
        /// Transducer input sense connection.
        /// </summary>
        public CurrentSense CurrentSense
        {
            get => _sense.Value;
            set => _sense.Value = value;
        }
        #endregion

        #region TransducerPower
        /// <summary>
        /// On/Off Microphone Power.
        /// </summary>
        public IBoolSetting MicPowerSetting => _micPower;
        /// <summary>
        /// Has transducer power been enabled.
        /// </summary>
        public bool PhantomPower
        {
            get => _micPower.Value;
            set => _micPower.Value = value;
        }
        #endregion

        #region CcpPower
        /// <summary>
        /// On/Off CCP Power.
        /// </summary>
        public IBoolSetting CcpPowerSetting => _ccpPower;
        /// <summary>
        /// Has CCP power been enabled.
        /// </summary>
        public bool CcpPower
        {
            get => _ccpPower.Value;
            set => _ccpPower.Value = value;
        }
        #endregion
        #endregion

        #region Method: SerializeReportSettings
        /// <summary>
        /// No settings are registered for the report in the constructor, so each entry is added
        /// here explicitly. The enum values are turned into text through ResourceService, and the
        /// two power flags become On or Off text.
        /// </summary>
        internal override void SerializeReportSettings(ReportSection section)
        {
            base.SerializeReportSettings(section);
            section.AddSetting(ReportLabel.Mic1, ResourceService.GetString(Mic1));
            section.AddSetting(ReportLabel.Mic2, ResourceService.GetString(Mic2));
            section.AddSetting(ReportLabel.CurrentSense, ResourceService.GetString(CurrentSense));
            section.AddSetting(ReportLabel.Power, PhantomPower ? UserModelResources.On : UserModelResources.Off);
            section.AddSetting(ReportLabel.ConstantCurrentPower, CcpPower ? UserModelResources.On : UserModelResources.Off);
        }
        #endregion
        #region Method: Dispose
        /// <summary>
        /// Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Work is done only on the managed path. The five wrappers are disposed without null
            // checks, so this path expects to run once, while the TEDS objects are checked for
            // null.
            if (disposing)
            {
                _mic1.Dispose();
                _mic1 = null;
                _mic2.Dispose();
                _mic2 = null;
                _sense.Dispose();
                _sense = null;
                _micPower.Dispose();
                _micPower = null;
                _ccpPower.Dispose();
                _ccpPower = null;
                Teds?.Dispose();
                Teds = null;
                SysCheck?.Dispose();
                SysCheck = null;
            }
        }
        #endregion

        #region ITransducerInputSetting Members

        /// <summary>
        /// Settable only within this class, where Dispose clears it; TedsCalibration exposes the
        /// same object through the interface type.
        /// </summary>
        public TedsCalibrationSettings Teds { get; private set; }

        public TedsSysCheckSettings SysCheck { get; private set; }

        public ITedsCalibration TedsCalibration => Teds;

        public ITedsSysCheck TedsSysCheck => SysCheck;

        #endregion
    }
}
