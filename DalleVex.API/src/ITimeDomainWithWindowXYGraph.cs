using System;
using System.Linq;
using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// Time domain gated XY graph representation with window. Inherits from <see cref="IXYGraph"/>.
    /// </summary>
    public interface ITimeDomainWithWindowXYGraph : IXYGraph
    {
        /// <summary>
        /// Time window length.
        /// </summary>
        [ObsoleteInVersion("4.1")]
        [Obsolete("This property is obsolete.  Use TimeWindowEnd instead.", false)]
        IDoubleSetting TimeWindow
        {
            // Obsolete with error set to false: still usable with a warning; TimeWindowEnd is the
            // replacement.
            get;
        }

        /// <summary>
        /// Automatically detects the time window start position.
        /// </summary>
        bool TimeWindowAutoStart
        {
            get;
            // When true, the start position is detected automatically, so a value written to
            // TimeWindowStart may not be the one used.
            set;
        }

        /// <summary>
        /// Time window start time.
        /// </summary>
        IDoubleSetting TimeWindowStart
        {
            // Start and end bound the gate; this interface does not check that start is before
            // end.
            get;
        }

        /// <summary>
        /// Time window end time.
        /// </summary>
        IDoubleSetting TimeWindowEnd
        {
            get;
        }

        /// <summary>
        /// Taper type.
        /// </summary>
        TaperType TaperType
        {
            get;
            // The taper type governs how StartTaperWidth and EndTaperWidth are applied.
            set;
        }

        /// <summary>
        /// Start taper width.
        /// </summary>
        IDoubleSetting StartTaperWidth
        {
            // Start and end taper widths are separate settings and can differ.
            get;
        }

        /// <summary>
        /// End taper width.
        /// </summary>
        IDoubleSetting EndTaperWidth
        {
            get;
        }
        
        /// <summary>
        /// Time window type.
        /// </summary>
        TimeWindowType TimeWindowType
        {
            get;
            set;
        }

        /// <summary>
        /// Interpolation mode for point-to-point acquisition traces.
        /// </summary>
        bool InterpolationOn
        {
            get;
            // Same setting as on ITimeDomainXYGraph, declared again because this type does not
            // inherit it.
            set;
        }
    }
}
