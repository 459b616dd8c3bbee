/*
 * Runs a batch DC level sweep. The constructor builds a DcLevelSweepGenerator from the context's
 * generator kind and setup, and adds delay and acquisition time settings to the report. Results
 * are two XY graphs taken from the result collection: DC level and noise, each plotted against
 * generator level. No settling parameters or waveform file settings are supplied. Dispose releases
 * the generator and both settings, nulls them, and then calls the base.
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
    /// <summary>Sweeps DC level, measuring DC level and optionally noise</summary>
    public class DcLevelSweepMeasurement : BatchMeasurement, IDcLevelSweepMeasurement
    {
        #region Fields
        /// <summary>
        /// Owned by this measurement together with the acquisition time setting, and released in
        /// Dispose.
        /// </summary>
        private DoubleSetting _delayTimeSetting;
        private DoubleSetting _acqTimeSeting;
        #endregion
        #region Properties
        ///<summary></summary>
        public DcLevelSweepGenerator InternalGenerator { get; private set; }
        #endregion
        #region Constructor for Measurement Engine
        internal DcLevelSweepMeasurement(DcLevelSweepContext context) : base(context)
        {
            // Unlike the other DC level measurements, this generator constructor takes only the
            // generator kind and the setup context, and no parent measurement is passed.
            InternalGenerator = new DcLevelSweepGenerator(context.Generator, context.SetupContext);
            // Each time value is wrapped with the context unit references and listed on the report
            // right after it is created.
            _delayTimeSetting = new DoubleSetting(context.Settings.DelayTime, context.UnitReferences);
            AddSettingToReport(ReportLabel.DelayTime, _delayTimeSetting);
            _acqTimeSeting = new DoubleSetting(context.Settings.AcquisitionTime, context.UnitReferences);
            AddSettingToReport(ReportLabel.AcquisitionTime, _acqTimeSeting);
        }

        ///<summary></summary>
        public new static MeasurementType MeasurementType => MeasurementType.DcLevelSweep;

        ///<summary></summary>
        public static DcLevelSweepMeasurement Create(params object[] args)
        {
            // Factory whose first argument must be a DcLevelSweepContext; another type throws
            // InvalidCastException.
            return new DcLevelSweepMeasurement((DcLevelSweepContext)args[0]);
        }
        #endregion
        #region Properties
        ///<summary></summary>
        public new DcLevelSweepContext ContextRecord => (DcLevelSweepContext)base.ContextRecord;
        #endregion
        #region Base Measurement
        ///<summary></summary>
        public override GenericBaseGenerator BaseGenerator => InternalGenerator;
        ///<summary></summary>
        public override SettlingParametersCollection SettlingParameters { get { return null; } }

        ///<summary></summary>
        protected override WaveformFileSettings WaveformFileSettings { get { return null; } }
        #endregion
        #region Sweep Generator
        ///<summary></summary>
        public IDoubleSetting DelayTime => _delayTimeSetting;

        ///<summary></summary>
        public IDoubleSetting AcquisitionTime => _acqTimeSeting;

        ///<summary></summary>
        public IXYGraph DcLevel => (IXYGraph)GetGraphObject(MeasurementResultType.DcLevelVsGeneratorLevel);
        ///<summary></summary>
        public IXYGraph Noise => (IXYGraph)GetGraphObject(MeasurementResultType.NoiseLevelVsGeneratorLevel);
        ///<summary></summary>
        public IDcLevelSweepGenerator Generator => InternalGenerator;
        #endregion
        ///<summary></summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing the generator also disposes its sweep parameters, so the whole sweep
            // definition is released here.
            InternalGenerator.Dispose();
            InternalGenerator = null;
            _delayTimeSetting.Dispose();
            _delayTimeSetting = null;
            _acqTimeSeting.Dispose();
            _acqTimeSeting = null;
            // The base is called after this measurement's own generator and settings are released.
            base.Dispose(disposing);
        }
    }
}
