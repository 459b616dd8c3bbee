/*
 * Batch form of the single-channel crosstalk measurement. Its generator is a batch sine generator
 * built straight from the context's setup and generator state, with no output-channel setting and
 * no parent. The constructor creates that generator and a settling collection, which Generator,
 * BaseGenerator and Settling expose. The crosstalk result is read from the result collection as a
 * meter graph, and no waveform file settings are supplied. Dispose releases the generator and the
 * settling collection only once, guarded by a flag, and then always calls the base.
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
    ///<summary></summary>
    public class CrosstalkOneChannelUndrivenMeasurement : BatchMeasurement, ICrosstalkOneChannelUndrivenMeasurement
    {
        #region Fields
        /// <summary>
        /// Owned by this measurement; nulled on dispose, so SettlingParameters and Settling return
        /// null afterwards.
        /// </summary>
        private CrosstalkOneChannelUndrivenSettlingParametersCollection settling;
        /// <summary>
        /// Set on the first disposing call, so a second call does not dereference the generator and
        /// settling that were already nulled.
        /// </summary>
        private bool disposed = false;
        #endregion
        #region Properties
        /// <summary>
        /// Holds the concrete generator. It becomes null on dispose, so Generator and BaseGenerator
        /// return null after that.
        /// </summary>
        internal CrosstalkOneChannelUndrivenGenerator generator { get; private set; }
        #endregion
        #region Constructor for Measurement Engine
        internal CrosstalkOneChannelUndrivenMeasurement(CrosstalkOneChannelUndrivenContext context) : base(context)
        {
            // The generator is created first, and the settling collection is built from the same
            // context.
            generator = new CrosstalkOneChannelUndrivenGenerator(context);
            settling = new CrosstalkOneChannelUndrivenSettlingParametersCollection(context);
        }

        ///<summary></summary>
        public new static MeasurementType MeasurementType => MeasurementType.CrosstalkOneChannelUndriven;

        ///<summary></summary>
        public static CrosstalkOneChannelUndrivenMeasurement Create(params object[] args)
        {
            // Factory whose first argument must be a CrosstalkOneChannelUndrivenContext. A
            // different type throws InvalidCastException, and an empty array throws
            // IndexOutOfRangeException.
            return new CrosstalkOneChannelUndrivenMeasurement((CrosstalkOneChannelUndrivenContext)args[0]);
        }
        #endregion
        #region Properties
        ///<summary></summary>
        public new CrosstalkOneChannelUndrivenContext ContextRecord => (CrosstalkOneChannelUndrivenContext)base.ContextRecord;
        #endregion
        #region Base Measurement
        ///<summary></summary>
        public override GenericBaseGenerator BaseGenerator => generator;
        ///<summary></summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Inner guard: disposed is set even when the block is skipped, so repeated calls
                // fall straight through to the base.
                if (!disposed)
                {
                    generator.Dispose();
                    generator = null;
                    settling.Dispose();
                    settling = null;
                }
                disposed = true;
            }
            // Runs on every call, including calls with disposing false, which skip the release
            // block entirely.
            base.Dispose(disposing);
        }
        #endregion
        ///<summary></summary>
        public override SettlingParametersCollection SettlingParameters { get { return settling; } }

        ///<summary></summary>
        protected override WaveformFileSettings WaveformFileSettings { get { return null; } }

        ///<summary></summary>
        public ICrosstalkOneChannelUndrivenGenerator Generator { get { return generator; } }

        ///<summary></summary>
        public new IMeterGraph Crosstalk => (IMeterGraph)ResultCollection[MeasurementResultType.CrosstalkMeter];

        ///<summary></summary>
        public new ICrosstalkOneChannelUndrivenSettlingParametersCollection Settling => settling;


        ///<summary></summary>
        public class CrosstalkOneChannelUndrivenGenerator : BatchSineGenerator, ICrosstalkOneChannelUndrivenGenerator
        {
            ///<summary></summary>
            public CrosstalkOneChannelUndrivenGenerator(CrosstalkOneChannelUndrivenContext context) : base(context.SetupContext, context.Generator, null )
            {
            }
        }

        /// <summary>
        /// Gives the base collection a typed Crosstalk accessor keyed by
        /// SettlingParametersType.Crosstalk.
        /// </summary>
        private class CrosstalkOneChannelUndrivenSettlingParametersCollection : SettlingParametersCollection, ICrosstalkOneChannelUndrivenSettlingParametersCollection
        {
            public CrosstalkOneChannelUndrivenSettlingParametersCollection(ISettlingInfo settling) : base(settling) { }
            public ISettlingParameters Crosstalk => this[SettlingParametersType.Crosstalk];
        }
    }

}
