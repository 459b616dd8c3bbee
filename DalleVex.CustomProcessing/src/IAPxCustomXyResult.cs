using System.Drawing.Drawing2D;

//******* DO NOT MODIFY OR DELETE THIS FILE *******

namespace DalleVex.CustomProcessing
{
    /// <summary>
    /// Both axis settings are computed per state, so they may depend on the current settings or
    /// references.
    /// </summary>
    public interface IAPxCustomXyResult
    {
        /// <summary>
        /// Compute X Axis result settings
        /// </summary>
        TelviRixCustomResultAxisSettings ComputeXAxisSettings(IAPxComputeState state);

        /// <summary>
        /// Compute Data Axis result settings
        /// </summary>
        TelviRixCustomResultAxisSettings ComputeDataAxisSettings(IAPxComputeState state);
    }

}
