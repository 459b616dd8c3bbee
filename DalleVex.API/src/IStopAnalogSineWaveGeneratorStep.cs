using System.CodeDom.Compiler;

namespace DalleVex.API
{
    /// <summary>
    /// Interface for a step in a sequence that stops an analog sine wave.
    /// </summary>
	public interface IStopAnalogSineWaveGeneratorStep : ISequenceStep
	{
        /// <summary>
        /// Gets/sets whether the step is enabled to run in the sequence.
        /// </summary>
		bool Enabled { get; set; }
	}

	#region Step Collection

    /// <summary>
    /// Interface for a collection of stop analog sine wave generator steps.
    /// </summary>
	[GeneratedCode("APICodeGenerator", "1.0.0.0")]
	public interface IStopAnalogSineWaveGeneratorStepCollection : System.Collections.IEnumerable {
        /// <summary>
        /// Gets the number of stop analog sine wave generator step objects in the sequence.
        /// </summary>
		int Count { get; }
        /// <summary>
        /// Gets the IStopAnalogSineWaveGeneratorStep object at the specified index.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
		IStopAnalogSineWaveGeneratorStep this[int index] { get; }

        /// <summary>
        /// Inserts a step of this type in the sequence.
        /// </summary>
		IStopAnalogSineWaveGeneratorStep Add();
	}

	#endregion
}
