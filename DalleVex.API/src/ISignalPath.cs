using System.Collections;
using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// Interface that represents a Signal Path.
    /// </summary>
	public interface ISignalPath : IEnumerable
	{
        /// <summary>
        /// The name of the the signal path.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// The number of test sequence steps.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// The 0-based index of the signal path.
        /// </summary>
        int Index { get; }

        /// <summary>Gets the measurement step at the specified index.</summary>
        /// <param name="index">Index of the measurement step to retrieve.</param>
        ISequenceMeasurement this[int index] { get; }

        /// <summary>Gets the measurement step with the specified name.</summary>
        /// <param name="index">Name of the measurement step to retrieve.</param>
        ISequenceMeasurement this[string index] { get; }

		/// <summary>Gets the measurement step at the specified index.</summary>
		/// <param name="index">Index of the measurement step to retrieve.</param>
		ISequenceMeasurement GetMeasurement(int index);

		/// <summary>
        /// Returns the first measurement with the specified name, if any.
        /// </summary>
        /// <param name="measurementName">The name of the measurement to return.</param>
        /// <returns>The first measurement with the given name.</returns>
        ISequenceMeasurement GetMeasurement(string measurementName);

		/// <summary>
		/// Determines whether or not the collection contains the specified measurement name.
		/// </summary>
		/// <param name="measurement">The name of the measurement to evaluate.</param>
		/// <returns><b>true</b> if exists; <b>false</b> otherwise.</returns>
        bool Contains(string measurement);

        /// <summary>
        /// Determines whether or not the collection contains a measurement with the specified type.
        /// </summary>
        /// <param name="measurementType">The measurement type.</param>
        /// <returns><b>true</b> if exists; <b>false</b> otherwise.</returns>
        bool Contains(MeasurementType measurementType);

        /// <summary>
        /// Sets whether the signal path is to be run or not.
        /// </summary>
        bool Checked { get; set; }

        /// <summary>
        /// Starts the test sequence at the current start index. 
        /// </summary>
        void Run();
    }
}
