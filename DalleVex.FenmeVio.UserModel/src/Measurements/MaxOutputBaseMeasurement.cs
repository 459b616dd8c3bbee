using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using System;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    /// <summary>
    ///     Common ancestor of maximum output measurements. In user model.
    /// </summary>
    /// <seealso cref="DalleVex.FenmeVio.UserModelServices.UserModelObject" />
    public abstract class MaxOutputBaseMeasurement<TGen> : BatchMeasurement, IMaxOutputBase where TGen : GeneratorKind
    {
        /// <summary>
        ///     The regulation settings.
        /// </summary>
        public RegulationSettings InternalRegulationSettings { get; private set; }

        /// <summary>
        ///     Initializes a new instance of the <see cref="MaxOutputBaseMeasurement{TGen}"/> class.
        /// </summary>
        protected MaxOutputBaseMeasurement(MaxOutputBaseContext<TGen> context) : base(context)
        {
            // Built before any derived constructor body runs, so derived classes can pass these
            // settings to their generators. The two trailing nulls are passed as given.
            InternalRegulationSettings = new RegulationSettings(context.Settings.RegulationSettings, context.SetupContext, null, null);
        }

        /// <summary>
        ///     Writes to the measurement report.
        /// </summary>
        /// <param name="section">The section.</param>
        public override void SerializeReportSettings(ReportSection section)
        {
            // Base settings are written first, so regulation settings follow them in the report
            // section.
            base.SerializeReportSettings(section);
            InternalRegulationSettings.SerializeReportSettings(section);
        }

        /// <summary>
        ///     Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed members are only touched when disposing is true; on the finalizer path they
            // are left alone.
            if (disposing)
            {
                // Nulled after disposal, so RegulationSettings returns null from then on and later
                // use fails instead of reaching a disposed object.
                InternalRegulationSettings.Dispose();
                InternalRegulationSettings = null;
            }

            // Base is disposed last, after this class has released what it owns.
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Gets the context record of this instance.
        /// </summary>
        public new MaxOutputBaseContext<TGen> ContextRecord => (MaxOutputBaseContext<TGen>)base.ContextRecord;

        #region IMaxOutputBase

        /// <summary>
        ///     The level measurement result.
        /// </summary>
        public IMeterGraph Level => (IMeterGraph)ResultCollection[MeasurementResultType.LevelMeter];

        /// <summary>
        ///     The RMS level (AC+DC) result.
        /// </summary>
        public IMeterGraph RmsLevelAcPlusDc => (IMeterGraph)ResultCollection[MeasurementResultType.RmsLevelAcPlusDcMeter];

        /// <summary>
        ///     The result THD+N amplitude.
        /// </summary>
        public IMeterGraph ThdNLevel => (IMeterGraph)ResultCollection[MeasurementResultType.ThdNLevelMeter];

        /// <summary>
        ///     The result THD+N ratio.
        /// </summary>
        public IMeterGraph ThdNRatio => (IMeterGraph)ResultCollection[MeasurementResultType.ThdNRatioMeter];

        /// <summary>
        ///     The actual amplitude of the generator signal.
        /// </summary>
        public IMeterGraph GeneratorLevel => (IMeterGraph)ResultCollection[MeasurementResultType.GeneratorLevelMeter];

        /// <summary>
        ///     Returns the maximum generator amplitude read from the generator state. The value will be in user's selected
        ///     units.
        /// </summary>
        [Obsolete("obsolete", true)]
        public IDoubleSetting MaximumGeneratorAmplitude => throw new NotSupportedException();

        /// <summary>
        ///     The measured channel.
        /// </summary>
        [Obsolete("obsolete", true)]
        public InputChannelIndex MeasuredChannel
        {
            // Both accessors always throw; the obsolete attribute with error set already rejects
            // compiled callers, and this catches late-bound ones.
            get => throw new NotSupportedException();
            set => throw new NotSupportedException();
        }

        /// <summary>
        ///     The target THD+N ratio.
        /// </summary>
        [Obsolete("obsolete", true)]
        public IDoubleSetting TargetThdN => throw new NotSupportedException();

        /// <summary>
        ///     The permitted tolerance.
        /// </summary>
        [Obsolete("This property is obsolete", true)]
        public IDoubleSetting GeneratorTolerance => null;

        /// <summary>
        /// The API view of InternalRegulationSettings; it is the same instance, so changes made
        /// through either are shared.
        /// </summary>
        public ITargetChannelRegulationSettings RegulationSettings => InternalRegulationSettings;

        #endregion IMaxOutputBase
    }
}
