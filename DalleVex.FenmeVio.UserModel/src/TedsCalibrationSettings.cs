/*
 * Binds the TEDS connection choices (interface, source channel, microphone channel) to the setup's
 * statebase variables, reads a transducer's TEDS through TedsManager, and commits the serial
 * number and sensitivity it finds. Read acquires the module chosen by the current settings and
 * reduces it to a TedsDataObject through CreateTedsDataObject. ApplyToSensitivity and
 * ApplyToDbsplReference then write that data as one batch of ScalarChange each through OmManager.
 * CalibrateFromStep runs the same read-and-apply path for a sequence step, using a temporary
 * instance that it disposes afterwards. Dispose releases and nulls the setting objects, so the
 * connection properties cannot be used after it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.TEDS;

using TedsParser;

using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// The three connection properties implement both interfaces and pass straight through to the
    /// setting objects.
    /// </summary>
    public class TedsCalibrationSettings : MarshalByRefObject, ITedsCalibration, ITedsConnectionSettings
    {
        private readonly SignalPathSetupContext _setup;
        /// <summary>
        /// The input index is a callback, so it is looked up each time ApplyToSensitivity runs
        /// instead of being fixed at construction. CalibrateFromStep passes one that always returns
        /// 0.
        /// </summary>
        private readonly Func<int> _getInputIndex;
        public EnumSetting<TedsInterfaceType> TedsInterfaceSetting { get; private set; }
        public EnumSetting<TransducerTedsChannel> TedsSourceChannelSetting { get; private set; }
        public IntSetting TedsMicChannelSetting { get; private set; }

        internal TedsCalibrationSettings(SignalPathSetupContext setup, Func<int> getInputIndex)
        {
            _setup = setup;
            _getInputIndex = getInputIndex;
            TedsInterfaceSetting = new EnumSetting<TedsInterfaceType>(setup.TedsInterface);
            TedsSourceChannelSetting = new EnumSetting<TransducerTedsChannel>(setup.TedsSourceChannel);
            // The microphone channel is limited to the Min and Max of the statebase variable it
            // wraps.
            TedsMicChannelSetting = new MinMaxIntSetting(setup.TedsMicChannel, setup.TedsMicChannel.Min,
                setup.TedsMicChannel.Max);
        }

        /// <summary>
        /// Each setting is disposed and then nulled. Because of the null-conditional calls, a
        /// second Dispose does nothing.
        /// </summary>
        public void Dispose()
        {
            TedsInterfaceSetting?.Dispose();
            TedsInterfaceSetting = null;

            TedsSourceChannelSetting?.Dispose();
            TedsSourceChannelSetting = null;

            TedsMicChannelSetting?.Dispose();
            TedsMicChannelSetting = null;
        }

        #region ITedsConnectionSettings implementation
        public TedsInterfaceType Interface
        {
            get => TedsInterfaceSetting.Value;
            set => TedsInterfaceSetting.Value = value;
        }

        public TransducerTedsChannel Source
        {
            get => TedsSourceChannelSetting.Value;
            set => TedsSourceChannelSetting.Value = value;
        }

        public int MicrophoneId
        {
            get => TedsMicChannelSetting.Value;
            set => TedsMicChannelSetting.Value = value;
        }
        #endregion                                  // ITedsConnectionSettings implementation

        #region ITedsCalibration specific
        public ITedsData Read()
        {
            // The module is chosen from Interface, Source and MicrophoneId as they stand at call
            // time, and Source is passed again to Acquire.
            return InvokeServices.DoInvoke(() => CreateTedsDataObject(TedsManager.Acquire(TedsManager.GetModule(Interface, Source, MicrophoneId), Source)));
        }

        /// <summary>
        /// The serial number and sensitivity are required, and either one missing or unparseable
        /// throws APError.TedsError. The reference frequency is optional and becomes NaN when it is
        /// absent. Parsing uses the invariant culture, so "0.05" reads as 0.05 on any locale.
        /// </summary>
        public static TedsDataObject CreateTedsDataObject(TedsAcquireResult acqResult)
        {
            // Promote values for the ones the user model is interesting
            var tabularData = acqResult.GetTabularData();
            string serialNumber = TedsUtils.FindValue(tabularData, TedsUtils.TedsSerialNumber).ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(serialNumber))
            {
                throw ApiExtensions.MakeException(APError.TedsError, null, Properties.UserModelResources.TedsCalSerialNumberNotFound);
            }

            string sensitivity = TedsUtils.FindValue(tabularData, TedsUtils.TedsSensitivity);
            double dSensitivity;
            if (string.IsNullOrEmpty(sensitivity) || !double.TryParse(sensitivity, NumberStyles.Float, CultureInfo.InvariantCulture,
                        out dSensitivity))
            {
                throw ApiExtensions.MakeException(APError.TedsError, null, Properties.UserModelResources.TedsCalSensitivityNotFound);
            }

            string referenceFreq = TedsUtils.FindValue(tabularData, TedsUtils.TedsRefFreq);
            double dFreq;
            if (string.IsNullOrEmpty(referenceFreq) || !double.TryParse(referenceFreq, NumberStyles.Float, CultureInfo.InvariantCulture,
                        out dFreq))
            {
                // A missing or malformed reference frequency does not fail the read. Callers must
                // allow for NaN in Frequency.
                dFreq = double.NaN;
            }

            // All raw key/value pairs go along with the promoted fields, so callers can still see
            // every TEDS entry.
            return new TedsDataObject(serialNumber, dSensitivity, dFreq, acqResult.BasicData.KeyValues);
        }

        /// <summary>
        /// A sequence's TEDS calibration step: reads the TEDS of the step's microphone and applies its sensitivity to the
        /// step's channel of the setup's first input, and, on the electrical step, to the dBSPL references it chooses.
        /// </summary>
        internal static void CalibrateFromStep(CalibrateFromTedsBaseStepKind step, SignalPathSetupContext setup)
        {
            // The step's own interface, application and microphone channel pick the module. The
            // setup's TEDS connection settings are not used here.
            TedsDataObject data = CreateTedsDataObject(TedsManager.Acquire(TedsManager.GetModule(step.TedsInterface.Value, step.Application.Value, step.TedsMicChannel.Value), step.Application.Value));
            // The constant 0 makes ApplyToSensitivity write to the setup's first input.
            var calibration = new TedsCalibrationSettings(setup, () => 0);
            try
            {
                calibration.ApplyToSensitivity(data, (InputChannelIndex)step.Channel.Value);
                // Only a non-acoustic step also writes the dBSPL references, and only the ones the
                // step selects.
                if (!step.IsAcoustic.Value)
                    calibration.ApplyToDbsplReference(data, step.dBSPL1.Value, step.dBSPL2.Value);
            }
            finally
            {
                // The temporary settings are released even if applying the data throws.
                calibration.Dispose();
            }
        }

        public void ApplyToSensitivity(ITedsData data, InputChannelIndex ch)
        {
            InvokeServices.DoInvoke(() =>
            {
                // The null check runs inside DoInvoke, so the ArgumentNull error takes the same
                // path as any other failure here.
                if (data == null)
                {
                    throw ApiExtensions.MakeException(APError.ArgumentNull);
                }

                int inputIndex = _getInputIndex();

                var inputChannelSettingsListKind = _setup.InputSettings[inputIndex].Channels;
                // The channel index is checked against the input's channel count before it is used
                // to index the channel list.
                UserModelUtils.CheckRange((int)ch, inputChannelSettingsListKind.NumChannels.Value);

                var inputChannelSettings = inputChannelSettingsListKind[(int)ch];

                // The sensitivity is written to both Sensitivity and NominalLevel. All three
                // changes are committed in one call.
                List<StatebaseChange> changes =
                    new List<StatebaseChange>
                        {
                            new ScalarChange(inputChannelSettings.Sensitivity.SerialNum, data.SerialNumber),
                            new ScalarChange(inputChannelSettings.Sensitivity.Sensitivity, data.Sensitivity),
                            new ScalarChange(inputChannelSettings.Sensitivity.NominalLevel, data.Sensitivity)
                        };
                OmManager.Instance.CommitMultipleChanges(changes);
            });
        }

        /// <summary>
        /// For each selected reference, the TEDS sensitivity goes into that reference's level and
        /// 94.0 goes into its offset. With both flags false, an empty change list is committed.
        /// </summary>
        public void ApplyToDbsplReference(ITedsData data, bool dbSpl1, bool dbSpl2)
        {
            InvokeServices.DoInvoke(() =>
            {
                if (data == null)
                {
                    throw ApiExtensions.MakeException(APError.ArgumentNull);
                }

                var changes = new List<StatebaseChange>();
                if (dbSpl1)
                {
                    changes.Add(new ScalarChange(_setup.References.AnalogInput.dBSpl.A, data.Sensitivity));
                    changes.Add(new ScalarChange(_setup.References.AnalogInput.dBSpl.AOffset, 94.0));
                }

                if (dbSpl2)
                {
                    changes.Add(new ScalarChange(_setup.References.AnalogInput.dBSpl.B, data.Sensitivity));
                    changes.Add(new ScalarChange(_setup.References.AnalogInput.dBSpl.BOffset, 94.0));
                }

                OmManager.Instance.CommitMultipleChanges(changes);
            });
        }
        #endregion
    }

    public class TedsDataObject : MarshalByRefObject, ITedsData
    {
        internal TedsDataObject(string serialNumber, double sensitivity, double frequency, IEnumerable<ITedsKeyValue> tedsKeyValues)
        {
            SerialNumber = serialNumber;
            Sensitivity = sensitivity;
            Frequency = frequency;

            // Both lists keep the enumeration order, so PropertyNames[i] pairs with
            // PropertyValues[i]. Duplicate names are kept.
            List<string> keys = new List<string>();
            List<string> values = new List<string>();
            foreach (var tedsKeyValue in tedsKeyValues)
            {
                keys.Add(tedsKeyValue.Name);
                values.Add(tedsKeyValue.Value);
            }
            PropertyNames = keys.ToArray();
            PropertyValues = values.ToArray();
        }

        #region ITedsData implementation
        public string SerialNumber { get; }
        public double Sensitivity { get; }

        public double Frequency { get; }

        /// <summary>
        /// The count is taken from the names array, which always has the same length as the values
        /// array.
        /// </summary>
        public int PropertyCount => PropertyNames.Length;

        public string[] PropertyNames { get; }

        public string[] PropertyValues { get; }
        #endregion
    }
}
