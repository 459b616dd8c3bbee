using System.Windows.Forms;
using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// Interface that represents a signal meters dockable window.
    /// </summary>
    public interface ISignalMetersWindow : ISignalMeters, ISignalMonitorWindow
	{
        /// <summary>Gets the <see cref="ISignalMeters"/> for the given input.</summary>
        /// <param name="input">The input for which to get the signal meters.</param>
        /// <returns>The signal meters for the given input.</returns>
        ISignalMeters Meters(TelviRixInputSelection input);
	}
}
