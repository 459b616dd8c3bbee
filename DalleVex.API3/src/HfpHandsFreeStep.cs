using System.Linq;
using API = DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// COM-visible wrapper for one hands-free AT command step, holding the command text, delay and
	/// wait condition; all state lives in Instance.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public sealed class HfpHandsFreeStep
	{
		internal API.IHfpHandsFreeStep Instance { get; private set; }
		/// <summary>
		/// Only the collections in this namespace construct it, so COM clients always get it from
		/// an indexer or Add.
		/// </summary>
		internal HfpHandsFreeStep(API.IHfpHandsFreeStep instance)
		{
			Instance = instance;
		}

		/// <summary>Retreives or sets whether this sequence is enabled</summary>
		public bool Enabled
		{
			get { return Instance.Enabled; }
			set { Instance.Enabled = value; }
		}
		/// <summary>Retreives or sets string to send</summary>
		public string ATCommand
		{
			get { return Instance.ATCommand; }
			// The string is forwarded as given; no AT syntax check or trimming happens here.
			set { Instance.ATCommand = value; }
		}
		/// <summary>Retreives or sets the delay in ms to wait after receiving the response before processing the next step</summary>
		public double Delay
		{
			get { return Instance.Delay; }
			// Milliseconds, as a double, so fractional values such as 0.5 reach the API unchanged;
			// no range check is made here.
			set { Instance.Delay = value; }
		}
		/// <summary>Retreives or sets the wait condition for the command</summary>
		public API.BluetoothAtCommandWait Wait
		{
			get { return Instance.Wait; }
			// Paired with Delay: Wait decides what the step waits for, and Delay is applied after
			// the response.
			set { Instance.Wait = value; }
		}
		/// <summary>Retreives or sets the name of the step</summary>
		public string Name
		{
			get { return Instance.Name; }
			set { Instance.Name = value; }
		}
		/// <summary>Retreives the type of this instance as a <see cref="DalleVex.API.SequenceStepType">SequenceStepType</see> value</summary>
		public API.SequenceStepType StepType { get { return Instance.StepType; } }
		/// <summary>Retreives a value indicating whether this step can be deleted</summary>
		public bool CanDelete { get { return Instance.CanDelete; } }
		/// <summary>Retreives a value indicating the index of step</summary>
		public int StepIndex { get { return Instance.StepIndex; } }
		/// <summary>Removes this instance from its sequence</summary>
		public void Delete()
		{
			// The wrapper keeps its Instance after Delete, so later calls reach a step no longer
			// in its sequence.
			Instance.Delete();
		}
		/// <summary>Copies the step to the clipboard</summary>
		/// <returns><see langword="true"/> if the step was copied successfully; otherwise <see langword="false"/></returns>
		public bool CopyToClipboard()
		{
			// The result is passed through unchanged from the API step.
			return Instance.CopyToClipboard();
		}
		/// <summary>Moves the step to a different index within the sequence</summary>
		/// <param name="index">The index to move the step to</param>
		public void MoveTo(int index)
		{
			// The index goes to the API without a bounds check.
			Instance.MoveTo(index);
		}

	}
}
