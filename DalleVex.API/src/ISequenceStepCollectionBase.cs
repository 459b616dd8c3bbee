using System.Collections;
using DalleVex.API.Attributes;

namespace DalleVex.API
{
	/// <summary>Interface that provides access to collections for the specific step types.</summary>
	public interface ISequenceStepCollectionBase : IEnumerable
	{
        /// <summary>
        /// Gets the number of steps in the collection.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Gets the sequence step at the specified index.
        /// </summary>
        ISequenceStep this[int index] { get; }

        /// <summary>
        /// Gets an interface which provides a collection to add or remove prompt steps.
        /// </summary>
        IPromptStepCollection PromptSteps { get; }

		/// <summary>
		/// Gets an interface which provides a collection to add or remove program steps.
		/// </summary>
		IProgramStepCollection ProgramSteps { get; }

        /// <summary>
        /// Gets an interface which provides a collection to add or remove delay steps.
        /// </summary>
        IDelayStepCollection DelaySteps { get; }

        /// <summary>
        /// Gets an interface which provides a collection to add or remove set AUX output steps.
        /// </summary>
        ISetAuxControlOutputStepCollection SetAuxControlOutputSteps { get; }

        /// <summary>
        /// Gets an interface which provides a collection to add or remove set Windows output device volume steps.
        /// </summary>
        ISetWindowsOutputDeviceVolumeStepCollection SetWindowsOutputDeviceVolumeSteps { get; }

        /// <summary>
        /// Gets an interface which provides a collection to add or remove set Windows input device volume steps.
        /// </summary>
        ISetWindowsInputDeviceVolumeStepCollection SetWindowsInputDeviceVolumeSteps { get; }

		/// <summary>Gets an interface which represents the current Checked State of the SequenceStepCollection.</summary>
		/// <returns>An interface which represents the current Checked State of the SequenceStepCollection.</returns>
		ISequenceStepCheckedState GetCheckedState();

		/// <summary>Sets the current Checked State of the SequenceStepCollection from an interface which represents the new Checked State.</summary>
		/// <param name="checkedState">An interface which represents the new Checked State.</param>
		void ApplyCheckedState(ISequenceStepCheckedState checkedState);

        /// <summary>Paste steps from the clipboard if they are sequence steps.</summary>
        /// <param name="insertIndex">The index where the steps are to be inserted.</param>
        void PasteStepsFromClipboard(int insertIndex);

        /// <summary>Copy Checked Steps to the clipboard.</summary>
        void CopyCheckedStepsToClipboard();

        /// <summary>
        /// This method returns true if the specified step type can be added to the sequence.  Certain
        /// step types (e.g. SettlingSetupStep) cannot be added to the sequence.  The remaining step types
        /// will return true.
        /// </summary>
        /// <param name="stepType">The SequenceStepType to check.</param>
        /// <returns>True if the specified step can be added; otherwise, false.</returns>
        bool CanAddStep(SequenceStepType stepType);
    }
}
