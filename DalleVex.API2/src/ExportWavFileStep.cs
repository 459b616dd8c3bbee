using System;

namespace DalleVex.API
{
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class ExportWavFileStep
	{
		internal readonly IExportWavFileStep Instance;

		internal ExportWavFileStep(IExportWavFileStep instance)
		{
			Instance = instance;
		}

		/// <summary>
		/// Gets or sets a value indicating whether or not the specified file step is enabled.
		/// </summary>
		public bool Enabled
		{
			get { return Instance.Enabled; }
			set { Instance.Enabled = value; }
		}

		public string ResultName
		{
			get { return Instance.ResultName; }
			set { Instance.ResultName = value; }
		}

		public string[] ResultNames
		{
			get { return Instance.ResultNames; }
		}

		public SourceDataType DataType
		{
			get { return Instance.DataType; }
			set { Instance.DataType = value; }
		}

		public int DataIndex
		{
			get { return Instance.DataIndex; }
			set { Instance.DataIndex = value; }
		}

		public FileAudioType SavedAcquisitionAudioType
		{
			get { return Instance.SavedAcquisitionAudioType; }
			set { Instance.SavedAcquisitionAudioType = value; }
		}

		/// <summary>
		/// Gets or sets the name of the sequence step.
		/// </summary>
		/// <remarks>
		/// If the name is "Average Level", setting it to "Test{@number}"
		/// would change the name to "Test1", "Test2", etc.  
		/// In other words, a "'{@number}" stamp would be replaced with a 
		/// sequence number automatically.
		/// Placement of this string in the name is arbitrary and multiple
		/// stamps can be used.
		/// </remarks>
		public string Name
		{
			get { return ((ISequenceStep)Instance).Name; }
			set {  ((ISequenceStep)Instance).Name = value; }
		}

		/// <summary>
		/// Gets the type of step.
		/// </summary>
		public SequenceStepType StepType
		{
			get { return ((ISequenceStep)Instance).StepType; }
		}

		/// <summary>
		/// Gets a value indicating whether this step can be deleted.
		/// </summary>
		public bool CanDelete
		{
			get { return ((ISequenceStep)Instance).CanDelete; }
		}

		/// <summary>
		/// Gets the position index of this step in the sequence.
		/// </summary>
		public int StepIndex
		{
			get { return ((ISequenceStep)Instance).StepIndex; }
		}

		/// <summary>
		/// Deletes this instance from the Sequence.
		/// </summary>
		/// <remarks>
		/// CanDelete should always be checked prior to calling.
		/// Use the CanDelete property to verify that this step is deletable.
		/// </remarks>
		/// <exception cref="APException">This step instance is either a tool or an experiment and not a sequence step.</exception>
		/// <exception cref="APException">The CanDelete property returned false.</exception>
		public void Delete()
		{
			((ISequenceStep)Instance).Delete();
		}

		/// <summary>
		/// Copies this step and all its properties to the clipboard.
		/// </summary>
		/// <returns>True if the step was successfully copied to the clipboard, false otherwise.</returns>
		public bool CopyToClipboard()
		{
			return ((ISequenceStep)Instance).CopyToClipboard();
		}

		/// <summary>
		/// Moves this step to the specified index position.
		/// </summary>
		/// <param name="index">The new Step index.</param>
		/// <exception cref="ArgumentOutOfRangeException">index is not within the range 0 .. Count - 1.</exception>
		public void MoveTo(int index)
		{
			((ISequenceStep)Instance).MoveTo(index);
		}
		/// <summary>
		/// Replace saved file.
		/// </summary>
		/// <remarks>
		/// If this setting is true, the save data step will export overwrite the file by the default file name.
		/// Otherwise, it will apply a numeric extension to save a new file each time it executed.
		/// </remarks>
		public bool ReplaceSavedFile
		{
			get { return ((ISaveDataToWavFileSettings)Instance).ReplaceSavedFile; }
			set { ((ISaveDataToWavFileSettings)Instance).ReplaceSavedFile = value; }
		}

		/// <summary>
		/// Bit depth of the recorded .wav file.
		/// </summary>
		public SavedAcquisitionBitDepthType SavedAcquisitionBitDepth
		{
			get { return ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionBitDepth; }
			set { ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionBitDepth = value; }
		}

		/// <summary>
		/// Directory name of the resulting .wav file.
		/// </summary>
		/// <remarks>
		/// By defaul, it is:
		/// - App.StartupDirectory
		///     + Exported
		///         + Generator output
		///         + Analyzer results
		/// </remarks>
		public string SavedAcquisitionFolderName
		{
			get { return ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionFolderName; }
			set { ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionFolderName = value; }
		}

		/// <summary>
		/// File name of the resulting .wav file.
		/// </summary>
		/// <remarks>
		/// By default, it is 
		/// - Generator: Audio Source + Input Channel label + .wav
		/// - Analyzer: Signal Path + Input Channel label + .wav
		/// - GR Analyzer (API v1.3.0): Additional test name + .wav
		/// </remarks>
		public string SavedAcquisitionFileName
		{
			get { return ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionFileName; }
			set { ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionFileName = value; }
		}
	}
}
