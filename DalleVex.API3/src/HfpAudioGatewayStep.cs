using System.Linq;
using API = DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// COM-visible wrapper for one audio-gateway step; it holds no state of its own, so every read
	/// and write goes to Instance.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public sealed class HfpAudioGatewayStep
	{
		internal API.IHfpAudioGatewayStep Instance { get; private set; }
		/// <summary>
		/// Only the collections in this namespace construct it, so COM clients always get it from
		/// an indexer or Add.
		/// </summary>
		internal HfpAudioGatewayStep(API.IHfpAudioGatewayStep instance)
		{
			Instance = instance;
		}

		/// <summary>Retreives or sets whether this sequence is enabled</summary>
		public bool Enabled
		{
			get { return Instance.Enabled; }
			set { Instance.Enabled = value; }
		}
		/// <summary>Retreives or sets the command</summary>
		public API.BluetoothHfpAgCommand Command
		{
			get { return Instance.Command; }
			set { Instance.Command = value; }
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
			// After deletion the wrapper still holds Instance; further calls go to a step no
			// longer in its sequence.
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
			// The index is passed unchecked; range handling is whatever Instance.MoveTo does.
			Instance.MoveTo(index);
		}

	}
}
