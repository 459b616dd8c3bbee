/*
 * Exposes an impedance and Thiele-Small chirp measurement: typed graph views over
 * ResultCollection, the impedance-measure selection, and the driver collection from the impedance
 * settings. It also runs two extra batch measurements, added mass with known volume and a
 * correction curve. The delegates for these are taken from the context at construction and are
 * released on dispose.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using System;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class ImpedanceThieleSmallMeasurement : BaseChirpMeasurement, IImpedanceThieleSmallMeasurement
    {
        /// <summary>
        /// Both delegates come from the context record and are run through RunBatchMeasurement;
        /// each is cleared in Dispose.
        /// </summary>
        private Action<MeasurementProgressEventHandler> _measureAddedMass;
        private Action<MeasurementProgressEventHandler> _measureCorrectionCurve;

        internal ImpedanceThieleSmallMeasurement(ChirpBaseMeasurementKind context)
            : base(context)
        {
            _measureCorrectionCurve = context.MeasureCorrectionCurve;
            _measureAddedMass = context.StartAddedMassKnownVolumeMeasurement;
        }

        public static ImpedanceThieleSmallMeasurement Create(params object[] args) => new ImpedanceThieleSmallMeasurement((ChirpBaseMeasurementKind)args[0]);

        #region IImpedanceThieleSmallMeasurement
        /// <summary>
        /// The public entry simply calls the overridable MeasureAddedMass below.
        /// </summary>
        public void MeasureAddedMassKnownVolume() => MeasureAddedMass();
        /// <summary>
        /// The batch run goes through InvokeServices.DoInvoke, the same wrapper the monitors use
        /// for their reads.
        /// </summary>
        protected override void MeasureAddedMass() => InvokeServices.DoInvoke(() => RunBatchMeasurement(_measureAddedMass));
        protected override void MeasureCorrectionCurve() => InvokeServices.DoInvoke(() => RunBatchMeasurement(_measureCorrectionCurve));

        public IImpedanceXYGraph Magnitude => (IImpedanceXYGraph)ResultCollection[MeasurementResultType.ImpedanceMagnitude];
        public IImpedanceXYGraph Phase => (IImpedanceXYGraph)ResultCollection[MeasurementResultType.ImpedancePhase];
        public IImpedanceXYGraph Real => (IImpedanceXYGraph)ResultCollection[MeasurementResultType.ImpedanceReal];
        public IImpedanceXYGraph Imaginary => (IImpedanceXYGraph)ResultCollection[MeasurementResultType.ImpedanceImaginary];
        public IThieleSmallResult ThieleSmall => (IThieleSmallResult)ResultCollection[MeasurementResultType.ThieleSmall];
        /// <summary>
        /// Maps onto the base ImpedanceMeasure property, so both names read and write one value.
        /// </summary>
        public ImpedanceMeasurementType Measure { get => this.ImpedanceMeasure;  set => this.ImpedanceMeasure = value; }
        
        public IDriverCollection Drivers { get => this.ImpedanceSettings.Drivers; }

        /// <summary>
        /// Marked obsolete with error set to true, so any compiled use fails; the setter discards
        /// the assigned value.
        /// </summary>
        [Obsolete("This property is obsolete. Use Measure property instead", true)]
        public ImpedanceConfiguration TestConfiguration { get => ImpedanceTestConfiguration; set { } }

        #endregion

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Cleared after base disposal, so the context's delegates are not held.
            _measureCorrectionCurve = null;
            _measureAddedMass = null;
        }

        #region IMeasurement
        MeasurementType IMeasurement.MeasurementType => base.MeasurementType;
        #endregion

    }
}
