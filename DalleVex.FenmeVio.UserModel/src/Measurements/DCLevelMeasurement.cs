/*
 * Sets up a DC level meter measurement. It uses a square-wave generator with arbitrary-waveform
 * support, plus delay and acquisition time settings wrapped from the context and listed on the
 * report. The generator is built with this measurement as its on/off parent. Its waveform settings
 * are what the measurement returns as its waveform file settings. The result is read as a meter
 * graph, and there are no settling parameters. Dispose releases the two settings and the generator
 * once, guarded by a flag, before the base.
 */
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Reports;
using Stv = DalleVex.FenmeVio.State.Statebase.Statevars;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    /// <summary>Measures the DC offset level of a signal.</summary>
    /// <remarks>Frequency can be ignored, but generator amplitude should typically be set low for this measurement.</remarks>
    public class DcLevelMeasurement : MeterBaseMeasurement, IDCLevelMeasurement
    {
        #region Fields
        private DoubleSetting _delayTimeSetting;
        private DoubleSetting _acqTimeSeting;
        /// <summary>
        /// Keeps a second disposing call from touching the fields that were already nulled.
        /// </summary>
        private bool disposed = false;
        #endregion
        #region Properties
        ///<summary></summary>
        public DcLevelGenerator InternalGenerator { get; private set; }
        #endregion
        #region Constructor for Measurement Engine
        internal DcLevelMeasurement(DCLevelContext context) : base(context)
        {
            // The generator is given this measurement as its IGeneratorOnOff parent.
            InternalGenerator = new DcLevelGenerator(context, this);
            // Each time value is wrapped with the context unit references and then added to the
            // report under its own label, delay first and acquisition second.
            _delayTimeSetting = new DoubleSetting(context.Settings.DelayTime, context.UnitReferences);
            AddSettingToReport(ReportLabel.DelayTime, _delayTimeSetting);
            _acqTimeSeting = new DoubleSetting(context.Settings.AcquisitionTime, context.UnitReferences);
            AddSettingToReport(ReportLabel.AcquisitionTime, _acqTimeSeting);
        }

        ///<summary></summary>
        public new static MeasurementType MeasurementType => MeasurementType.DCLevel;

        ///<summary></summary>
        public static DcLevelMeasurement Create(params object[] args)
        {
            // Factory whose first argument must be a DCLevelContext; otherwise the cast throws
            // InvalidCastException.
            return new DcLevelMeasurement((DCLevelContext)args[0]);
        }
        #endregion
        #region Secondary Properties

        ///<summary></summary>
        public IDoubleSetting DelayTime => _delayTimeSetting;

        ///<summary></summary>
        public IDoubleSetting AcquisitionTime => _acqTimeSeting;

        ///<summary></summary>
        public IDCLevelGenerator Generator => InternalGenerator;


        ///<summary></summary>
        public IMeterGraph DCLevel => (IMeterGraph)ResultCollection[MeasurementResultType.DcLevelMeter];
        #endregion
        #region Base Measurement
        ///<summary></summary>
        public override GenericBaseGenerator BaseGenerator => InternalGenerator;

        ///<summary></summary>
        public override SettlingParametersCollection SettlingParameters { get { return null; } }

        ///<summary></summary>
        protected override WaveformFileSettings WaveformFileSettings { get { return InternalGenerator.InternalWaveformSettings; } }
        ///<summary></summary>
        protected override void Dispose(bool disposing)
        {
            // Both conditions are checked together, so a call with disposing false, or any call
            // after the first, skips straight to the base.
            if (disposing && !disposed)
            {
                _delayTimeSetting.Dispose();
                _delayTimeSetting = null;
                _acqTimeSeting.Dispose();
                _acqTimeSeting = null;
                // Released last. Afterwards BaseGenerator and Generator return null, and
                // WaveformFileSettings throws when read.
                InternalGenerator.Dispose();
                InternalGenerator = null;
                disposed = true;
            }
            base.Dispose(disposing);
        }
        #endregion
        ///<summary></summary>
        public class DcLevelGenerator : SquareWithArbGenerator, IDCLevelGenerator
        {
            /// <summary>
            /// Adds no behaviour of its own. It gives the square-wave generator the
            /// IDCLevelGenerator interface, built from the DC level context and its generator
            /// state.
            /// </summary>
            internal DcLevelGenerator(DCLevelContext context, IGeneratorOnOff parent)
                            : base(context, context.Generator, parent) { }
        }
    }
}
