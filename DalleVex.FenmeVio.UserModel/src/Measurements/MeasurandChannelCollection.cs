/*
 * Exposes the measurand channels of one signal path input, selected by index into
 * setup.InputSettings, along with that input's calibrator level, frequency and tolerance settings.
 * The constructor creates one MeasurandChannelSettings per entry in the input's channel settings.
 * Count reads and writes the separate NumChannels setting, and the indexer and GetItem check each
 * index against Count before reading the list. Indexed access and tolerance reset run through
 * InvokeServices.DoInvoke. Dispose releases the count setting, every channel and the calibrator
 * settings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    using Om;

    /// <exclude />    
    public class MeasurandChannelCollection : MarshalByRefObject, ISignalPathMeasurandChannelCollection, ISignalPathInputCalibrationSettings, IDisposable, IEnumerable<MeasurandChannelSettings>
    {
        #region Fields

        private readonly SignalPathInputConnectorSettingsKind _settings;

        /// <summary>
        /// Filled once in the constructor with one entry per channel index; emptied by Dispose.
        /// </summary>
        private readonly List<MeasurandChannelSettings> _channelList = new List<MeasurandChannelSettings>();

        // Calibrator gen settings
        private DoubleSetting _calibratorLevelSetting;

        #endregion Fields

        /// <summary>
        /// Gets the calibrator frequency setting.
        /// </summary>
        public DoubleSetting CalibratorFrequencySetting { get; private set; }

        /// <summary>
        /// Gets the calibrator frequency tolerance setting.
        /// </summary>
        public DoubleSetting CalibratorFrequencyToleranceSetting { get; private set; }

        public IntSetting NumChannelsSetting { get; private set; }

        #region Constructors

        internal MeasurandChannelCollection(SignalPathSetupContext setup, int index)
        {
            _settings = setup.InputSettings[index];
            var settings = _settings.Channels;
            NumChannelsSetting = new IntSetting(settings.NumChannels);

            // The list length follows settings.Length, not NumChannels. With a Length of 8 and
            // NumChannels of 2, eight channel objects are built but only indexes 0 and 1 pass the
            // range check below.
            for (var i = 0; i < settings.Length; i++)
            {
                _channelList.Add(new MeasurandChannelSettings(setup, i, index, setup.UnitReferences));
            }

            var calibratorSetting = _settings.Channels.CalibratorSettings;
            _calibratorLevelSetting = new DoubleSetting(calibratorSetting.CalibratorLevel, setup.UnitReferences);
            CalibratorFrequencySetting = new DoubleSetting(calibratorSetting.CalibratorFrequency, setup.UnitReferences);
            CalibratorFrequencyToleranceSetting = new DoubleSetting(calibratorSetting.CalibratorFrequencyTolerance,
                setup.UnitReferences);
        }

        #endregion Constructors

        #region ISignalPathMeasurandChannelCollection Members

        public int Count
        {
            get { return NumChannelsSetting.Value; }
            // Writing Count changes only the NumChannels setting; the list keeps the same entries.
            set { NumChannelsSetting.Value = value; }
        }


        public ISignalPathMeasurandChannel this[int index]
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    // The bound is Count: with NumChannels at 2, index 1 passes and index 2 fails
                    // the check.
                    UserModelUtils.CheckRange(index, Count);
                    return _channelList[index];
                });
            }
        }

        public void ResetCalibrationValues()
        {
            // The reset is delegated to the input's channel settings kind, not to the individual
            // channel wrappers in the list.
            InvokeServices.DoInvoke(() => _settings.Channels.ResetTolerances());
        }


        #endregion

        #region ISignalPathMeasurandChannelCollection Members



        /// <summary>
        /// Same range check as the indexer, but returns the concrete MeasurandChannelSettings
        /// instead of the interface.
        /// </summary>
        public MeasurandChannelSettings GetItem(int index)
        {
            return InvokeServices.DoInvoke(() =>
            {
                UserModelUtils.CheckRange(index, Count);
                return _channelList[index];
            });
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            NumChannelsSetting?.Dispose();
            NumChannelsSetting = null;

            // Each channel is disposed before the list is cleared. Afterwards Count, the indexer
            // and GetItem cannot be used, because NumChannelsSetting is null.
            for (var i = 0; i < _channelList.Count; i++)
            {
                _channelList[i].Dispose();
            }

            _channelList.Clear();
            _calibratorLevelSetting?.Dispose();
            _calibratorLevelSetting = null;
            CalibratorFrequencySetting?.Dispose();
            CalibratorFrequencySetting = null;
            CalibratorFrequencyToleranceSetting?.Dispose();
            CalibratorFrequencyToleranceSetting = null;
        }

        #endregion IDisposable Members

        #region IEnumerable<MeasurandChannelSettings> Members

        public IEnumerator<MeasurandChannelSettings> GetEnumerator()
        {
            return new TelviRixListEnumerator<MeasurandChannelSettings>(_channelList);
        }

        #endregion IEnumerable<MeasurandChannelSettings> Members

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion IEnumerable Members

        /// <summary>
        /// The level is exposed as the setting object itself, while frequency and tolerance are
        /// passed through as plain double values read from and written to their settings.
        /// </summary>
        public IDoubleSetting CalibratorLevel => _calibratorLevelSetting;
        
        public double CalibratorFrequency { get => CalibratorFrequencySetting.Value; set => CalibratorFrequencySetting.Value = value; }
        public double CalibratorFrequencyTolerance {
            get => CalibratorFrequencyToleranceSetting.Value;
            set => CalibratorFrequencyToleranceSetting.Value = value;
        }
    }
}
