/*
 * Gathers the measurement settings of one signal path input: the auto-channels and measurand type
 * settings, the channel collection and the Teds calibration settings. All are built in the
 * constructor from setup.InputSettings[index]. The measurement setup is not stored; it is fetched
 * through the getSetup delegate each time it is needed. The measurand type setting only offers
 * types that can be measured in the input's current domain.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    using Om;

    /// <exclude />    
    public class MeasurandSettings : MarshalByRefObject, ISignalPathMeasurandSettings, IDisposable
    {
        #region Fields

        private readonly SignalPathInputConnectorSettingsKind _settings;
        /// <summary>
        /// A delegate rather than a stored object, so Setup and IsSourceInputAnalog see whatever
        /// setup it returns at the time of the call; set to null by Dispose.
        /// </summary>
        private Func<SignalPathSetupMeasurement> _getSetup;
        #endregion Fields

        /// <summary>
        /// Gets the teds setting..
        /// </summary>
        public TedsCalibrationSettings Teds { get; private set; }

        public int Input => InvokeServices.DoInvoke(() => _settings.InputIndex);


        public BoolSetting AutoChannelsSetting { get; private set; }

        public EnumSetting<MeasurandType> MeasureSetting { get; private set; }

        public MeasurandChannelCollection ChannelSettings { get; private set; }

        public SignalPathSetupMeasurement Setup => _getSetup.Invoke();

        #region Constructors

        internal MeasurandSettings(Func<SignalPathSetupMeasurement> getSetup, SignalPathSetupContext setup, int index)
        {
            _getSetup = getSetup;
            _settings = setup.InputSettings[index];
            AutoChannelsSetting = new BoolSetting(_settings.AutoChannels);
            // The filter reads InputDomain each time it is called, so the offered types follow the
            // current domain.
            MeasureSetting = new EnumSetting<MeasurandType>(_settings.Measure, IncludeMeasurand);
            ChannelSettings = new MeasurandChannelCollection(setup, index);
            // The input index is passed as a lambda, so TedsCalibrationSettings reads
            // _settings.InputIndex each time it is used.
            Teds = new TedsCalibrationSettings(setup, () => _settings.InputIndex);
        }

        private bool IncludeMeasurand(MeasurandType m)
        {
            return m.CanMeasure(_settings.InputDomain.Value);
        }
        #endregion Constructors

        #region Events

        public event EventHandler SourceConnectorChanged
        {
            // Handlers are attached directly to the value-changed event of the effective input
            // connector; this object keeps no list of its own.
            add => ((IScalarKind) _settings.EffectiveInputConnector).ValueChanged += value;
            remove => ((IScalarKind) _settings.EffectiveInputConnector).ValueChanged -= value;
        }
        #endregion

        #region ISignalPathMeasurandSettings Members

        /// <summary>
        /// Whether the input is analog depends on both the effective connector and the input
        /// scaling mode of the device selected in the setup's Asio settings.
        /// </summary>
        public bool IsSourceInputAnalog => 
                InvokeServices.DoInvoke(() =>
                    _settings.EffectiveInputConnector.Value.IsAnalog(_getSetup.Invoke().Asio.GetSelectedDevice().InputScalingMode));

        public IEnumKind_ReadOnly<InputDomain> InputDomain => _settings.InputDomain;

        public ITedsCalibration TedsCalibration => Teds;

        public bool AutoChannels
        {
            get { return AutoChannelsSetting.Value; }
            set { AutoChannelsSetting.Value = value; }
        }


        public bool IsAcoustic
        {
            get { return InvokeServices.DoInvoke(() => _settings.AcousticInputs.Value); }
            // Writes Measure directly on the settings kind, with true giving Acoustic and false
            // giving Analog; the getter instead reads the separate AcousticInputs value.
            set
            {
                InvokeServices.DoInvoke(
                    () => _settings.Measure.Value = value ? MeasurandType.Acoustic : MeasurandType.Analog);
            }
        }

        public MeasurandType Measure
        {
            get { return MeasureSetting.Value; }
            set { MeasureSetting.Value = value; }
        }

        public ISignalPathMeasurandChannelCollection Channels => ChannelSettings;

        #endregion

        public void Dispose()
        {
            AutoChannelsSetting?.Dispose();
            AutoChannelsSetting = null;
            MeasureSetting?.Dispose();
            MeasureSetting = null;
            ChannelSettings?.Dispose();
            ChannelSettings = null;
            Teds?.Dispose();
            Teds = null;
            _getSetup = null;
        }

    }
}
