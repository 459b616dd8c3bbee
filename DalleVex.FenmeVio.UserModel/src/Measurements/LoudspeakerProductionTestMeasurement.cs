/*
 * Exposes a chirp-based loudspeaker production test measurement through its API interface, mapping
 * each result property to the ResultCollection entry of its type with a cast. The correction curve
 * run is delegated: the constructor keeps the context's MeasureCorrectionCurve action, and the
 * override runs it as a batch measurement inside DoInvoke. Measure forwards to the base
 * LoudspeakerMeasure. The obsolete TestConfiguration stub fails any caller at compile time, and
 * its setter discards values. Dispose calls the base first and then drops the stored action.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Common;
using ChirpBaseMeasurementKind = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.ChirpBaseMeasurementKind;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
	public class LoudspeakerProductionTestMeasurement : BaseChirpMeasurement, ILoudspeakerProductionTestMeasurement
	{
		/// <summary>
		/// Action that measures a correction curve, taking a progress handler; it is null after
		/// Dispose.
		/// </summary>
		private Action<global::DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.MeasurementProgressEventHandler>
			_measureCorrectionCurve;
		
		internal LoudspeakerProductionTestMeasurement(ChirpBaseMeasurementKind context) : base(context)
		{
			_measureCorrectionCurve = context.MeasureCorrectionCurve;
		}
		
		/// <summary>
		/// Factory whose first argument must be the context. Any other type fails the cast, and an
		/// empty array throws IndexOutOfRangeException.
		/// </summary>
		public static LoudspeakerProductionTestMeasurement Create(params object[] args) => new LoudspeakerProductionTestMeasurement((ChirpBaseMeasurementKind)args[0]);
		
        protected override void MeasureCorrectionCurve()
        {
            InvokeServices.DoInvoke(() => RunBatchMeasurement(_measureCorrectionCurve));
        }

        public LoudspeakerTestMeasurementType Measure
        {
	        get => LoudspeakerMeasure;
	        set => LoudspeakerMeasure = value;
        }

        /// <summary>
        /// Obsolete with the error flag set, so any code that references it fails to compile. The
        /// getter still returns the base configuration, and the setter ignores the value.
        /// </summary>
        [Obsolete("This property is obsolete. Use Measure property instead", true)]
        public LoudspeakerTestConfiguration TestConfiguration
        {
            get => LoudspeakerTestConfiguration;
            set { }
        }
        
        /// <summary>
        /// Each result property indexes ResultCollection by result type and casts the entry. An
        /// entry of another type makes the cast throw, while a null entry is returned as null.
        /// </summary>
        public IXYGraph Level => (IXYGraph)ResultCollection[MeasurementResultType.LevelVsFrequency];

        public INormalizedDistortionRatioXYGraph ThdRatio => (INormalizedDistortionRatioXYGraph)ResultCollection[MeasurementResultType.ThdRatioVsFrequency];

        public IHighOrderHarmonicDistortionXyGraph HOHD => (IHighOrderHarmonicDistortionXyGraph)ResultCollection[MeasurementResultType.HOHD];

        public IXYGraph ThdLevel => (IXYGraph)ResultCollection[MeasurementResultType.ThdLevelVsFrequency];

        public IRelativeLevelXYGraph RelativeLevel => (IRelativeLevelXYGraph)ResultCollection[MeasurementResultType.RelativeLevelVsFrequency];

        public IPhaseXYGraph Phase => (IPhaseXYGraph)ResultCollection[MeasurementResultType.PhaseVsFrequency];

        public IHarmonicXYGraph DistortionProductLevel => (IHarmonicXYGraph)ResultCollection[MeasurementResultType.DistortionProductLevelVsFrequency];

        public INormalizedHarmonicRatioXYGraph DistortionProductRatio => (INormalizedHarmonicRatioXYGraph)ResultCollection[MeasurementResultType.DistortionProductRatioVsFrequency];

        public IXYDistortionGraph LevelAndDistortion => (IXYDistortionGraph)ResultCollection[MeasurementResultType.LevelAndDistortion];

        public IRubAndBuzzGraph RubAndBuzz => (IRubAndBuzzGraph)ResultCollection[MeasurementResultType.RubAndBuzz];

        public IRubAndBuzzGraph RubAndBuzzCrestFactor => (IRubAndBuzzGraph)ResultCollection[MeasurementResultType.RubAndBuzzCrestFactor];

        public IImpedanceXYGraph ImpedanceMagnitude => (IImpedanceXYGraph)ResultCollection[MeasurementResultType.ImpedanceMagnitude];

        public IImpedanceXYGraph ImpedancePhase => (IImpedanceXYGraph)ResultCollection[MeasurementResultType.ImpedancePhase];

        public IThieleSmallResult ThieleSmall => (IThieleSmallResult)ResultCollection[MeasurementResultType.ThieleSmall];

        public IImpulseResponseGraph ImpulseResponse => (IImpulseResponseGraph)ResultCollection[MeasurementResultType.ImpulseResponse];

        public IXYGraph RubAndBuzzLoudness => (IXYGraph)ResultCollection[MeasurementResultType.RubAndBuzzLoudness];

        public ISoneTracRubAndBuzzGraph SoneTracRubAndBuzz => (ISoneTracRubAndBuzzGraph)ResultCollection[MeasurementResultType.SoneTracRubAndBuzz];
        
        public ISoneTracResidualGraph SoneTracResidualWaveform => (ISoneTracResidualGraph)ResultCollection[MeasurementResultType.SoneTracResidualWaveform];

        public IXYGraph ThdNLevel => (IXYGraph)ResultCollection[MeasurementResultType.ThdNLevelVsFrequency];

        public IThdNRatioXyGraph ThdNRatio => (IThdNRatioXyGraph)ResultCollection[MeasurementResultType.ThdNRatioVsFrequency];
        
        public IRubAndBuzzGraph RubAndBuzzPeakRatio => (IRubAndBuzzGraph)ResultCollection[MeasurementResultType.RubAndBuzzPeakRatio];

        public IAcquiredWaveformGraph AcquiredWaveform => (IAcquiredWaveformGraph)ResultCollection[MeasurementResultType.AcquiredWaveform];

        public IXYGraph ReferenceWaveform => (IXYGraph)ResultCollection[MeasurementResultType.ReferenceWaveform];

        public IXYGraph Correlation => (IXYGraph)ResultCollection[MeasurementResultType.CorrelationVsTime];

        /// <summary>
        /// Delegates to the impedance settings' driver collection.
        /// </summary>
        public IDriverCollection Drivers => ImpedanceSettings.Drivers;
	    
	    protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Cleared after base disposal so the context's action is no longer held.
            _measureCorrectionCurve = null;
        }
	    
	    #region Unpublished Members
	    /// <summary>
	    /// Explicit interface member that reports this class's MeasurementType through
	    /// IMeasurement.
	    /// </summary>
	    MeasurementType IMeasurement.MeasurementType => this.MeasurementType;

        #endregion
    }
}
