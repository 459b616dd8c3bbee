using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Represents a Calibrate from TEDS using Acoustics step.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class CalibrateFromTedsAcousticStep
	{
		/// <summary>
		/// The step members are forwarded; the sequence step members cast to ISequenceStep because
		/// the step interface is used through that base.
		/// </summary>
		internal CalibrateFromTedsAcousticStep(ICalibrateFromTedsAcousticStep instance)
		{
			Instance = instance;
		}

		internal ICalibrateFromTedsAcousticStep Instance { get; }

		/// <summary>
		/// Gets or sets the calibrate from TEDS using Acoustics step enabled state. If disabled the step will be skipped when the sequence is run.
		/// </summary>
		public bool Enabled
		{
			get { return Instance.Enabled; }
			set { Instance.Enabled = value; }
		}
		/// <summary>
		/// Gets or sets the transducer TEDS interface source.
		/// </summary>
		public TedsInterfaceType TedsInterface
		{
			get { return (TedsInterfaceType)Instance.TedsInterface; }
			set { Instance.TedsInterface = (DalleVex.API.TedsInterfaceType)value; }
		}
		/// <summary>
		/// Gets or sets the TEDS microphone device ID. Used only when TedsInterface is set to TedsSerialInterface.
		/// </summary>
		public int TedsMicrophoneId
		{
			get { return Instance.TedsMicrophoneId; }
			set { Instance.TedsMicrophoneId = value; }
		}
		/// <summary>
		/// Gets or sets the TEDS source channel for the microphone. Used only when TedsInterface is set to TedsAudioInterface.
		/// </summary>
		public TransducerTedsChannel TedsSource
		{
			get { return (TransducerTedsChannel)Instance.TedsSource; }
			set { Instance.TedsSource = (DalleVex.API.TransducerTedsChannel)value; }
		}
		/// <summary>
		/// Gets or sets the channel(s) to apply acoustic properties.
		/// </summary>
		public InputChannelIndex ApplyTo
		{
			get { return (InputChannelIndex)Instance.ApplyTo; }
			set { Instance.ApplyTo = (DalleVex.API.InputChannelIndex)value; }
		}

		// ISequenceStep inherited methods and properties

		/// <summary>
		/// Gets or sets the step name.
		/// </summary>
		public string Name
		{
			get { return ((ISequenceStep)Instance).Name; }
			set { ((ISequenceStep)Instance).Name = value; }
		}
		/// <summary>
		/// Gets the type of sequence step.
		/// </summary>
		public SequenceStepType StepType => (SequenceStepType)((ISequenceStep)Instance).StepType;
		/// <summary>
		/// Returns <see langword="true"/> if the step can be deleted in the sequence.
		/// </summary>
		public bool CanDelete => ((ISequenceStep)Instance).CanDelete;
		/// <summary>
		/// Gets the step index in the sequence.
		/// </summary>
		public int StepIndex => ((ISequenceStep)Instance).StepIndex;
		/// <summary>
		/// Deletes this step from the sequence. Only succeeds if CanDelete is <see langword="true"/>.
		/// </summary>
		public void Delete()
		{
			((ISequenceStep)Instance).Delete();
		}
		/// <summary>
		/// Copies the step to clipboard.
		/// </summary>
		/// <returns><see langword="true"/> if the operation succeeded, else <see langword="false"/>.</returns>
		public bool CopyToClipboard()
		{
			return ((ISequenceStep)Instance).CopyToClipboard();
		}
		/// <summary>
		/// Moves the step to a new index in the sequence.
		/// </summary>
		/// <param name="index">The new step index.</param>
		public void MoveTo(int index)
		{
			((ISequenceStep)Instance).MoveTo(index);
		}
	}
}
