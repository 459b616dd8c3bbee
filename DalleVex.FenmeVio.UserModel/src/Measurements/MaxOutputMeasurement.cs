using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Om;
using System;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    /// <summary>
    ///     Implements the maximum output measurement as defined in the API.
    /// </summary>
    /// <seealso cref="DalleVex.FenmeVio.UserModel.Measurements.BatchMeasurement" />
    public class MaxOutputMeasurement : MaxOutputBaseMeasurement<SquareGeneratorKind>, IMaxOutputMeasurement
    {
        /// <summary>
        /// Generator and settling collection are owned here and released in Dispose.
        /// </summary>
        private MaxOutputGenerator _generator;
        private MaxOutputSettlingParametersCollection _settling;

        internal MaxOutputMeasurement(MaxOutputContext context) : base(context)
        {
            // Gets the base class's regulation settings, which already exist because the base
            // constructor has run.
            _generator = new MaxOutputGenerator(context, InternalRegulationSettings);
            // The context is passed as the settling source, so it must implement ISettlingInfo.
            _settling = new MaxOutputSettlingParametersCollection(context);
        }

        /// <summary>
        ///     Gets MeasurementType based on which InstanceName will derive name.
        /// </summary>
        /// <returns>Returns MeasurementType</returns>
        public new static MeasurementType MeasurementType => MeasurementType.MaxOutputMeasurement;

        /// <summary>
        ///     Object constructor.
        /// </summary>
        /// <param name="args">Array of arguments.</param>
        /// <returns></returns>
        public static MaxOutputMeasurement Create(params object[] args)
        {
            // Only the first argument is used; it must be a MaxOutputContext or the cast throws.
            return new MaxOutputMeasurement((MaxOutputContext)args[0]);
        }

        /// <summary>
        ///     Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Owned objects are disposed and nulled before the base releases the regulation
            // settings they share.
            if (disposing)
            {
                _generator.Dispose();
                _generator = null;
                _settling.Dispose();
                _settling = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        ///     Gets the base generator.
        /// </summary>
        public override GenericBaseGenerator BaseGenerator => _generator;

        /// <summary>
        ///     Gets the max. output generator.
        /// </summary>
        public IMaxOutputGenerator Generator => _generator;

        public MaxOutputGenerator InternalGenerator => _generator;

        public IMaxOutputSettlingParametersCollection Settling => _settling;

        /// <summary>
        /// Same collection as Settling, under the base type so common code can reach it.
        /// </summary>
        public override SettlingParametersCollection SettlingParameters => _settling;

        /// <summary>
        ///     Waveform File Settings
        /// </summary>
        protected override WaveformFileSettings WaveformFileSettings => null;

        /// <summary>
        /// Names the three settling entries this measurement uses, each looked up by type in the
        /// base collection.
        /// </summary>
        private class MaxOutputSettlingParametersCollection : SettlingParametersCollection, IMaxOutputSettlingParametersCollection
        {
            public MaxOutputSettlingParametersCollection(ISettlingInfo settling) : base(settling) { }

            public ISettlingParameters ThdN => this[SettlingParametersType.ThdN];

            /// <summary>
            /// Level maps to the Amplitude settling type.
            /// </summary>
            public ISettlingParameters Level => this[SettlingParametersType.Amplitude];

            public ISettlingParameters RmsLevelAcPlusDc => this[SettlingParametersType.RmsLevelAcPlusDc];
        }
    }
}
