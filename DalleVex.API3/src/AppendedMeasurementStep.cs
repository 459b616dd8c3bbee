/*
 * Wraps an API-level appended measurement sequence step for COM clients. Step-specific settings
 * (enabled flag, waveform and data-set note options) are forwarded directly to Instance. General
 * step members such as name, type, index, deletion, clipboard copy and reordering are reached
 * through a cast to API.ISequenceStep.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
/// <summary>Represents appended measurement sequence step.</summary>
[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
public sealed class AppendedMeasurementStep
{
	internal API.IAppendedMeasurementStep Instance { get; private set; }

	internal AppendedMeasurementStep(API.IAppendedMeasurementStep instance)
	{
		Instance = instance;
	}

	public bool Enabled
	{
		get { return Instance.Enabled; }
		set { Instance.Enabled = value; }
	}

	public string Waveform
	{
		get { return Instance.Waveform; }
		set { Instance.Waveform = value; }
	}

	public string[] Waveforms
	{
		// Returns the array Instance gives, without copying it in this wrapper.
		get { return Instance.Waveforms; }
	}

	public DataNoteType DataSetNoteType
	{
		// DataNoteType is converted by numeric value in both directions, so the API and API3 enums
		// must keep matching values.
		get { return (DataNoteType)Instance.DataSetNoteType; }
		set { Instance.DataSetNoteType = (DalleVex.API.DataNoteType)value; }
	}

	public string DataSetNotePrompt
	{
		get { return Instance.DataSetNotePrompt; }
		set { Instance.DataSetNotePrompt = value; }
	}

	public string DataSetNoteCustomText
	{
		get { return Instance.DataSetNoteCustomText; }
		set { Instance.DataSetNoteCustomText = value; }
	}

	public string Name
	{
		get { return ((API.ISequenceStep)Instance).Name; }
		set { ((API.ISequenceStep)Instance).Name = value; }
	}

	public SequenceStepType StepType
	{
		// StepType is read-only and is cast by value from the API enum.
		get { return (SequenceStepType)((API.ISequenceStep)Instance).StepType; }
	}

	public bool CanDelete
	{
		get { return ((API.ISequenceStep)Instance).CanDelete; }
	}

	public int StepIndex
	{
		get { return ((API.ISequenceStep)Instance).StepIndex; }
	}

	/// <summary>
	/// CanDelete is exposed alongside this method, but the wrapper does not check it before
	/// forwarding Delete.
	/// </summary>
	public void Delete()
	{
		((API.ISequenceStep)Instance).Delete();
	}

	public bool CopyToClipboard()
	{
		return ((API.ISequenceStep)Instance).CopyToClipboard();
	}

	/// <summary>
	/// The target index is passed through unchanged, with no range check here.
	/// </summary>
	public void MoveTo(int index)
	{
		((API.ISequenceStep)Instance).MoveTo(index);
	}
}
}
