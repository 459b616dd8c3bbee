using System.Drawing.Drawing2D;

//******* DO NOT MODIFY OR DELETE THIS FILE *******

namespace DalleVex.CustomProcessing
{
    /// <summary>
    /// Chooses which input data a derived Xy compute receives; Default is what the base property
    /// returns.
    /// </summary>
    public enum TelviRixComputeInputDataType
    {
        Default,
        DataSelector,
        AllData
    }
    /// <summary>
    /// The Derived Xy Data class should be overridden to complete a custom Derived Xy Data that will transform an input XyData first then send the result to an output channel.
    /// Custom derived results are computed as the first processing step on the requested channel.
    /// </summary>
    public abstract class TelviRixComputeXyDerivedResult : TelviRixCustomDerivedResult, IAPxCustomXyResult
    {
        /// <summary>
        /// Compute the standard data output.
        /// </summary>
        abstract public ProcessedXyData Compute(IAPxComputeState state, TelviRixInputXyData inputData);

        /// <summary>
        /// Compute result settings
        /// </summary>
        virtual public TelviRixCustomResultAxisSettings ComputeXAxisSettings(IAPxComputeState state)
        {
            // Default axis settings, with empty unit strings and the values 1 and 100 passed as
            // the range arguments; override to supply real units.
            return new TelviRixCustomResultAxisSettings(string.Empty, string.Empty, true, true, 1, 100, true);
        }

        /// <summary>
        /// Compute result settings
        /// </summary>
        virtual public TelviRixCustomResultAxisSettings ComputeDataAxisSettings(IAPxComputeState state)
        {
            // Same defaults as the X axis, so unless one is overridden both axes start out
            // identical.
            return new TelviRixCustomResultAxisSettings(string.Empty, string.Empty, true, true, 1, 100, true);
        }

        //! DO NOT REMOVE OR CHANGE VALUE
        /// <summary>
        /// Indicates that this instance is a Xy result.
        /// </summary>
        sealed public override CustomComputeType ComputeType
        {
            // Sealed, so no Xy subclass can report Scalar or DataTable and be handled as the wrong
            // output shape.
            get
            {
                return CustomComputeType.Xy;
            }
        }

        /// <summary>
        /// Not part of IAPxCustomXyResult; override it only when the compute needs something other
        /// than the default input selection.
        /// </summary>
        virtual public TelviRixComputeInputDataType InputDataType
        {
            get { return TelviRixComputeInputDataType.Default; }
        }
    }
}
