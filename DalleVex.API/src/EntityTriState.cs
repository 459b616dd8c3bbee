using System.Linq;

namespace DalleVex.API
{
    /// <summary>
    /// The entity being tested
    /// </summary>
    public enum EntityTriState
    {
        /// <summary>
        /// Fail was determined from running a program.
        /// </summary>
        Fail,
        /// <summary>
        /// Pass was determined from running a program.
        /// </summary>
        Pass,
        /// <summary>
        /// Pass/Fail result is indeterminable.
        /// </summary>
        Undetermined
    }
}
