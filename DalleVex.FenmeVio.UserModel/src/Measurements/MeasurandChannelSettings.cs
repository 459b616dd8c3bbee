/*
 * Wraps one measurand channel of one signal path input. The constructor looks up the input by
 * index and the channel by channelIndex, then builds setting wrappers for the source assignment,
 * sensitivity, nominal level, tolerance, serial number, name and gain. The interface properties
 * read and write through these wrappers. Calibrate asks the setup to compute the channel's
 * sensitivity and stores the result in the sensitivity setting, and Dispose releases every
 * wrapper.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    using Om;

    /// <exclude />
    public class MeasurandChannelSettings : MarshalByRefObject, ISignalPathMeasurandChannel, IDisposable
    {
        private readonly SignalPathInputConnectorSettingsKind _settings;
        private readonly SignalPathSetupContext _setup;
        /// <summary>
        /// Input index kept for the calibration call; the channel position is kept in Channel.
        /// </summary>
        private readonly int _inputIndex;

        #region Constructors

        internal MeasurandChannelSettings(SignalPathSetupContext setup, int channelIndex, int index, ICustomKind_ReadOnly<ReferencedValues> unitReferences)
        {
            _setup = setup;
            _inputIndex = index;
            // The channel position is cast straight to InputChannelIndex (position 0 becomes enum
            // value 0), so the enum order must match the channel order.
            Channel = (InputChannelIndex)channelIndex;
            _settings = setup.InputSettings[index];
            var channelSettings = _settings.Channels[channelIndex];
            // Source comes from the assignment setting and can be changed; Channel is fixed at
            // construction.
            SourceChannelSetting = new EnumSetting<InputChannelIndex>(channelSettings.Assignment);

            var sensitivitySetting = channelSettings.Sensitivity;
            SensitivitySetting = new DoubleSetting(sensitivitySetting.Sensitivity, unitReferences);
            // The expected sensitivity is the nominal level from the same sensitivity settings as
            // the measured value.
            ExpectedSensitivitySetting = new DoubleSetting(sensitivitySetting.NominalLevel, unitReferences);

            NameSetting = new StringSetting(channelSettings.Name);
            SensitivityToleranceSetting = new DoubleSetting(sensitivitySetting.Tolerance, unitReferences);
            SerialNumberSetting = new StringSetting(sensitivitySetting.SerialNum);
            GainSetting = new DoubleSetting(channelSettings.Gain, unitReferences);
        }

        #endregion Constructors

        #region Properties

        public EnumSetting<InputChannelIndex> SourceChannelSetting { get; private set; }

        public DoubleSetting SensitivitySetting { get; private set; }

        public DoubleSetting GainSetting { get; private set; }

        public DoubleSetting ExpectedSensitivitySetting { get; private set; }

        public DoubleSetting SensitivityToleranceSetting { get; private set; }

        public StringSetting SerialNumberSetting { get; private set; }

        public StringSetting NameSetting { get; private set; }

        #endregion Properties

        #region ISignalPathMeasurandChannel Members

        public InputChannelIndex Channel { get; }

        public InputChannelIndex Source
        {
            get { return SourceChannelSetting.Value; }
            set { SourceChannelSetting.Value = value; }
        }

        public IDoubleSetting Gain => GainSetting;

        public IDoubleSetting Sensitivity => SensitivitySetting;

        public IDoubleSetting SensitivityTolerance => SensitivityToleranceSetting;

        public IDoubleSetting ExpectedSensitivity => ExpectedSensitivitySetting;

        public string SerialNumber
        {
            get { return SerialNumberSetting.Value; }
            set { SerialNumberSetting.Value = value; }
        }

        /// <summary>
        /// Passes the stored input index and Channel, cast back to int, to the setup's computation.
        /// The message returned in msg is discarded, and only the computed value is written to
        /// Sensitivity.
        /// </summary>
        public void Calibrate()
        {
            InvokeServices.DoInvoke(() =>
            {
                string msg;
                Sensitivity.Value = _setup.ComputeSensitivityOnChannel(_inputIndex, (int) Channel,
                    true, out msg);
            });
        }

        public string Name
        {
            get { return NameSetting.Value; }
            set { NameSetting.Value = value; }
        }

        #endregion ISignalPathMeasurandChannel Members

        /// <summary>
        /// After Dispose, any property that goes through these settings throws, since every
        /// reference here is null.
        /// </summary>
        public void Dispose()
        {
            SourceChannelSetting?.Dispose();
            SourceChannelSetting = null;
            SensitivitySetting?.Dispose();
            SensitivitySetting = null;
            ExpectedSensitivitySetting?.Dispose();
            ExpectedSensitivitySetting = null;
            SensitivityToleranceSetting?.Dispose();
            SensitivityToleranceSetting = null;
            SerialNumberSetting?.Dispose();
            SerialNumberSetting = null;
            NameSetting?.Dispose();
            NameSetting = null;
            GainSetting?.Dispose();
            GainSetting = null;
        }
    }
}
