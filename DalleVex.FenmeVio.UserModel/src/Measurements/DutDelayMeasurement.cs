/*
 * Builds the device delay measurement from a DelayContext by composing two owned objects. The
 * first is recording settings built from the context's record file settings and the setup's
 * effective input connectors. The second is a DelaySettings that receives those recording
 * settings, this measurement's result collection, and its Show, StartMeasurement and
 * StartGenerator methods as callbacks. The generator and acquisition length are reached through
 * DelaySettings, and the graphs through the result collection. Start runs a batch measurement
 * through InvokeServices, and the save-to-file members forward to RecordSettings.
 */
using System.Linq;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    /// <summary>
    /// Neither Batch or independent generator
    /// </summary>
    public class DutDelayMeasurement : BaseMeasurement, IDutDelayMeasurement, ISaveAcquisitionToFileSettings
    {
        /// <summary>
        /// Owned here and shared with DelaySettings, which receives this same instance as its
        /// RecordSettings.
        /// </summary>
        private RecordToFileSettings _recordSettings;
        public static DutDelayMeasurement Create(params object[] args) 
        {
            return new DutDelayMeasurement((DelayContext)args[0]);
        }

        public DelaySettings DelaySettings { get; private set; }

        internal DutDelayMeasurement(DelayContext context)
            : base(context)
        {
            // Select is lazy, so each input's EffectiveInputConnector is read when the sequence is
            // enumerated, not at this line.
            _recordSettings = new RecordToFileSettings(context.RecordFileSettings, context.AllowEncodedRecordings, context.SetupContext.InputSettings
                                                        .Select(i => i.EffectiveInputConnector), context.SetupContext.AsioInputScalingMode);

            // The final argument, the measured channel, is null for this measurement.
            DelaySettings = new DelaySettings(context.SetupContext, context.Settings, Show, StartMeasurement, StartGenerator, _recordSettings, ResultCollection, null);
        }

        public static DalleVex.API.MeasurementType MeasurementType { get { return DalleVex.API.MeasurementType.Delay; } }
        #region API

        /// <summary>
        /// Returns whatever RunBatchMeasurement gives for a null argument, run through
        /// InvokeServices.DoInvoke.
        /// </summary>
        public bool Start()
        {
            return InvokeServices.DoInvoke(() =>
            {
                return RunBatchMeasurement(null);
            });
        }

        public override GenericBaseGenerator BaseGenerator
        {
            get { return DelaySettings.DelayGenerator; }
        }

        public override SettlingParametersCollection SettlingParameters
        {
            get { return null; }
        }

        protected override WaveformFileSettings WaveformFileSettings
        {
            get { return null; }
        }

        public DelayContext ContextRecord
        {
            get { return (DelayContext)base.ContextRecord; }
        }

        public IDelayGenerator Generator
        {
            get { return DelaySettings.DelayGenerator; }
        }

        public double AcquisitionSeconds
        {
            // The value lives in DelaySettings.AcqLenSecondsSetting, so this property and the
            // acquisition length report entry share one value.
            get { return DelaySettings.AcqLenSecondsSetting.Value; }
            set { DelaySettings.AcqLenSecondsSetting.Value = value; }
        }

        public IMeterGraph Delay
        {
            // Each graph getter looks up its result type through GetGraphObject and casts it; a
            // result of another type throws InvalidCastException.
            get { return InvokeServices.DoInvoke(() => { return (IMeterGraph)GetGraphObject(MeasurementResultType.DelaySecondsMeter); }); }
        }

        public IXYGraph Correlation
        {
            get { return InvokeServices.DoInvoke(() => { return (IXYGraph)GetGraphObject(MeasurementResultType.CorrelationVsTime); }); }
        }

        public IAcquiredWaveformGraph AcquiredWaveform
        {
            get { return InvokeServices.DoInvoke(() => { return (IAcquiredWaveformGraph)GetGraphObject(MeasurementResultType.AcquiredWaveform); }); }
        }

        #endregion

        #region Dispose method

        protected override void Dispose(bool disposing)
        {

            // The finally block makes the base class dispose even if releasing the recording or
            // delay settings throws.
            try
            {
                if (disposing)
                {
                    // The recording settings are disposed here because DelaySettings holds a
                    // reference to them but does not dispose them itself.
                    _recordSettings?.Dispose();
                    _recordSettings = null;
                    DelaySettings?.Dispose();
                    DelaySettings = null;
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #endregion

        #region ISaveAcquisitionToFileSettings interface

        /// <summary>
        /// Each of these properties forwards both get and set to RecordSettings and holds no value
        /// of its own.
        /// </summary>
        public bool SaveAcquisitionToFile { get => RecordSettings.SaveAcquisitionToFile; set => RecordSettings.SaveAcquisitionToFile = value; }
        public bool ReplaceSavedFile { get => RecordSettings.ReplaceSavedFile; set => RecordSettings.ReplaceSavedFile = value; }
        public RecordedAudioType SavedAcquisitionAudioType { get => RecordSettings.SavedAcquisitionAudioType; set => RecordSettings.SavedAcquisitionAudioType = value; }
        public MeasurementRecorderBitDepthType SavedAcquisitionAnalogBitDepth { get => RecordSettings.SavedAcquisitionAnalogBitDepth; set => RecordSettings.SavedAcquisitionAnalogBitDepth = value; }
        public SavedAcquisitionBitDepthType SavedAcquisitionBitDepth { get => RecordSettings.SavedAcquisitionBitDepth; set => RecordSettings.SavedAcquisitionBitDepth = value; }
        public string SavedAcquisitionFolderName { get => RecordSettings.SavedAcquisitionFolderName; set => RecordSettings.SavedAcquisitionFolderName = value; }
        public string SavedAcquisitionFileName { get => RecordSettings.SavedAcquisitionFileName; set => RecordSettings.SavedAcquisitionFileName = value; }
        #endregion
    }
}
