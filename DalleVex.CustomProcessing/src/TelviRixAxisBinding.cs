using System.Drawing.Drawing2D;
//******* DO NOT MODIFY OR DELETE THIS FILE *******

namespace DalleVex.CustomProcessing
{
    /// <summary>
    /// DO NOT MODIFY OR DELETE THIS FILE
    /// This enumeration is used to configure the bound axis.
    /// </summary>
    public enum TelviRixAxisBinding
    {
        /// <summary>
        /// None means no axis is bound.
        /// </summary>
        None, XAxis, YAxis
    }
}
