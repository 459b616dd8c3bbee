using System.CodeDom.Compiler;

namespace DalleVex.API
{
    /// <summary>
    /// Interface for a step in a sequence that starts an analog sine wave.
    /// </summary>
	public interface IStartAnalogSineWaveGeneratorStep : ISequenceStep, IAnalogOutputMonitorSettings
	{
        /// <summary>
        /// Gets/sets whether the step is enabled to run in the sequence.
        /// </summary>
		bool Enabled { get; set; }

        /// <summary>
        /// Gets/sets whether the Analog Sine Wave will be on for this step.
        /// </summary>
		bool On { get; set; }
    }

    #region Step Collection

    /// <summary>
    /// Interface for collection of start analog sine wave generator steps
    /// </summary>
    [GeneratedCode("APICodeGenerator", "1.0.0.0")]
    public interface IStartAnalogSineWaveGeneratorStepCollection : System.Collections.IEnumerable {
        /// <summary>
        /// Gets the number of start analog sine wave generator step objects in the sequence.
        /// </summary>
		int Count { get; }
        /// <summary>
        /// Gets the IStartAnalogSineWaveGeneratorStep object at the specified index.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        IStartAnalogSineWaveGeneratorStep this[int index] { get; }

        /// <summary>
        /// Inserts a step of this type in the sequence.
        /// </summary>
        IStartAnalogSineWaveGeneratorStep Add();
    }

    #endregion
}
