using System.Drawing.Drawing2D;
using System.Linq;

//******* DO NOT MODIFY OR DELETE THIS FILE *******

namespace DalleVex.CustomProcessing
{
    /// <summary>
    /// The Derived Scalar Data class should be overridden to complete a custom Derived Scalar Data that will transform an input ScalarData first then send the result to an output channel.
    /// Custom derived results are computed as the first processing step on the requested channel.
    /// </summary>

    public abstract class TelviRixComputeScalarDerivedBaseResult : TelviRixCustomDerivedResult
    {
        /// <summary>
        /// Compute result settings
        /// </summary>
        virtual public TelviRixCustomResultAxisSettings ComputeDataAxisSettings(IAPxComputeState state)
        {
            // Shared by both scalar variants, so one override covers scalar outputs from either Xy
            // or scalar input.
            return new TelviRixCustomResultAxisSettings(string.Empty, string.Empty, true, true, 1, 100, true);
        }

        //! DO NOT REMOVE OR CHANGE VALUE
        /// <summary>
        /// Indicates that this instance is a Scalar result.
        /// </summary>
        sealed public override CustomComputeType ComputeType
        {
            get
            {
                // Sealed here so both scalar subclasses report Scalar whatever their input type
                // is.
                return CustomComputeType.Scalar;
            }
        }
    }

    /// <summary>
    /// The input is a curve and the output is one value per channel in ProcessedScalarData.
    /// </summary>
    public abstract class TelviRixComputeScalarDerivedFromXyResult : TelviRixComputeScalarDerivedBaseResult
    {
        /// <summary>
        /// Compute Scalar from Xy
        /// </summary>
        abstract public ProcessedScalarData Compute(IAPxComputeState state, TelviRixInputXyData inputData);
    }

    /// <summary>
    /// Scalar in, scalar out; Values must keep the input length.
    /// </summary>
    public abstract class TelviRixComputeScalarDerivedResult : TelviRixComputeScalarDerivedBaseResult
    {
        /// <summary>
        /// Compute the Scalar from Scalar.
        /// </summary>
        abstract public ProcessedScalarData Compute(IAPxComputeState state, TelviRixInputScalarData inputData);
    }
}
