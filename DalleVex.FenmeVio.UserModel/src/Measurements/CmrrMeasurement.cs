using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.Om;

namespace DalleVex.FenmeVio.UserModel.Measurements 
{
    // The concrete class must have the same name as the InterfaceApi measurement and must implement that same interface.
    // This is required for framework support.
    [Serializable]
    public class CmrrMeasurement : BatchMeasurement, 
                                              ICmrrMeasurement
    {
        #region Static Properties and Methods
        // The MeasurementType property is required for framework support (see the MeasurementFactory class).
        public static MeasurementType MeasurementType { get { return MeasurementType.Cmrr; } }


        // The Create() method is required for framework support (see the MeasurementFactory class).
        // The state framework creates the measurement and its associated context record together,
        // binding them together in the abstract base class and then invokes this method to create and return it.
        public static CmrrMeasurement Create(params object[] args)
        {
            // Only the first argument is read; it must be a CmrrMeasurementContext or the cast
            // throws InvalidCastException.
            return new CmrrMeasurement(((CmrrMeasurementContext)args[0]));
        }

        #endregion

        #region constructors
        // By convention, this class is never constructed directly, but rather by calling its static Create() method.
        internal CmrrMeasurement(CmrrMeasurementContextBase context)
            :
            base(context)
        {
            // The generator and settling collection are built from the same context the base was
            // given, so they read and write the same state as the measurement.
            generator = new CmrrGenerator(context.SetupContext, context.Generator);
            settling = new CmrrSettlingParametersCollection(context);
        }
        #endregion

        #region cleanup
        // The DisposeState framework method invokes this virtual method to clean up resources.
        // Note: A measurement can be removed from its test plan (and thus disposed), but remain a valid object (if LimitsChecking is true) 
        //       until garbage collection can free it up. Take care to check for use of disposed object in all measurements. 
        protected override void Dispose(bool disposing)
        {
            // Note that this can be called more than once; protect against multiple disposal.
            if (disposing)
            {
                // Dispose of subobjects here.
                // Null out fields pointing to them after use.
                generator?.Dispose(); generator = null;
                // Each field is nulled after disposal, so any later access through Generator or
                // Settling returns null.
                settling?.Dispose(); settling = null;
            }
            // The base is disposed after the subobjects, so they are released while the context
            // record is still bound.
            base.Dispose(disposing);
        }
        #endregion

        #region data

        // This supports the basic, simultaneous, non-TTL square generator that controls only the differential signals and whose audio range depends on what the Squarewave Options.. settings in Preferences is set to.
        private class CmrrGenerator : BatchSplitSineGenerator,
                                      ICmrrGenerator
        {
            /// <summary>
            /// The generator kind from the context is passed straight through; this type only adds
            /// the ICmrrGenerator interface.
            /// </summary>
            public CmrrGenerator(SignalPathSetupContext setup, SquareGeneratorKind gen)
                :
                base(setup, gen)
            {

            }
        }

        private CmrrGenerator generator;
        private CmrrSettlingParametersCollection settling;


        #endregion

        #region accessors

        // This provides concrete access for applicable framework methods.
        public new CmrrMeasurementContext ContextRecord { get { return (CmrrMeasurementContext)base.ContextRecord; } }

        // This provides access to the concrete generator for applicable common framework methods
        public override Generators.GenericBaseGenerator BaseGenerator { get { return generator; } }
        // This provides access to the concrete generator for applicable non-API framework methods
        internal BatchSplitSineGenerator InternalGenerator { get { return generator; } }

        #endregion

        #region ICmrrMeasurement

        public ICmrrGenerator Generator { get { return generator; } }

        /// <summary>
        /// The cast throws if the CmrrMeter entry in ResultCollection is not an IMeterGraph.
        /// </summary>
        public IMeterGraph Cmrr { get { return (IMeterGraph)ResultCollection[MeasurementResultType.CmrrMeter]; } }

        public ICmrrSettlingParametersCollection Settling { get { return settling; } }

        /// <summary>
        /// The framework reaches the settling collection through this override; it is the same
        /// object that Settling returns.
        /// </summary>
        public override SettlingParametersCollection SettlingParameters { get { return settling; } }

        /// <summary>
        /// Returning null means this measurement has no waveform file settings for the base to act
        /// on.
        /// </summary>
        protected override WaveformFileSettings WaveformFileSettings { get { return null; } }

        #endregion
    }

    /// <summary>
    /// A typed view over the base collection that exposes the two CMRR settling entries by name.
    /// </summary>
    internal class CmrrSettlingParametersCollection : SettlingParametersCollection, ICmrrSettlingParametersCollection
    {
        public CmrrSettlingParametersCollection(ISettlingInfo
            settling)
            : base(settling)
        {
        }

        /// <summary>
        /// Signal and CommonMode are fetched by key on every call, so they always reflect the
        /// current base collection.
        /// </summary>
        public ISettlingParameters Signal { get { return this[SettlingParametersType.CmrrSignal]; } }
        public ISettlingParameters CommonMode { get { return this[SettlingParametersType.CmrrCommonMode]; } }
    }
}
