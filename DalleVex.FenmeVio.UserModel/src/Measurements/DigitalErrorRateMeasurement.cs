/*
 * Builds the digital error rate batch measurement from a DigitalErrorRateContext. The constructor
 * creates a DigitalErrorRateGenerator and passes itself, so the generator can read the context
 * record and route on/off calls back to the measurement. It then wraps the duration state as a
 * DoubleSetting and registers it for the report. Results are fetched from the base
 * ResultCollection by result type and cast to meter or XY graph interfaces.
 */
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Reports;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class DigitalErrorRateMeasurement : BatchMeasurement, DalleVex.API.IDigitalErrorRateMeasurement
    {
        private DoubleSetting _durationSetting;

        public static DalleVex.API.MeasurementType MeasurementType { get { return DalleVex.API.MeasurementType.DigitalErrorRate; } }

        internal DigitalErrorRateMeasurement(DigitalErrorRateContext context)
            : base(context)
        {
            // The generator constructor reads this measurement's ContextRecord, which relies on
            // the base constructor having already run with the context.
            InternalGenerator = new DigitalErrorRateGenerator(this);

            _durationSetting = new DoubleSetting(context.Settings.Duration, context.UnitReferences);
            AddSettingToReport(ReportLabel.Duration, _durationSetting);
        }

        public static DigitalErrorRateMeasurement Create(params object[] args)
        {
            // Only args[0] is read; it must be a DigitalErrorRateContext, or the cast throws.
            return new DigitalErrorRateMeasurement((DigitalErrorRateContext)args[0]);
        }

        public override AnalogInputRanges InternalAnalogInputRanges
        {
            get { return null; }
        }

        public DigitalErrorRateContext ContextRecord
        {
            get { return (DigitalErrorRateContext)base.ContextRecord; }
        }

        public override GenericBaseGenerator BaseGenerator { get { return InternalGenerator; } }

        public DigitalErrorRateGenerator InternalGenerator { get; private set; }


        public override SettlingParametersCollection SettlingParameters
        {
            get { return null; }
        }

        protected override WaveformFileSettings WaveformFileSettings
        {
            // Waveform file settings come from the generator, whereas the delay and DIM
            // measurements return null here.
            get { return InternalGenerator.InternalWaveformSettings; }
        }

        public IDoubleSetting Duration { get { return _durationSetting; } }

        public IMeterGraph AverageErrorRate
        {
            // Each result getter assumes the stored result has the cast-to graph type; any other
            // type throws InvalidCastException.
            get { return (IMeterGraph)(ResultCollection[MeasurementResultType.AverageErrorRate]); }
        }

        public IXYGraph InstantaneousErrorRate
        {
            get { return (IXYGraph)(ResultCollection[MeasurementResultType.InstantaneousErrorRate]); }
        }

        public IMeterGraph TotalErrors
        {
            get { return (IMeterGraph)(ResultCollection[MeasurementResultType.TotalErrors]); }
        }

        public IXYGraph CumulativeErrors
        {
            get { return (IXYGraph)(ResultCollection[MeasurementResultType.CumulativeErrors]); }
        }

        public IDigitalErrorRateGenerator Generator { get { return InternalGenerator; } }

        protected override void Dispose(bool disposing)
        {
            // The owned objects are released only when disposing is true; the base class is called
            // either way.
            if (disposing)
            {
                InternalGenerator.Dispose();
                InternalGenerator = null;
                _durationSetting.Dispose(); _durationSetting = null;
            }

            base.Dispose(disposing);
        }
    }
}
