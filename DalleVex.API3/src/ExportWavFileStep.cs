using System.Collections.Generic;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3 {
  /// <summary>
  /// COM-visible wrapper with an auto-dual interface. Member order defines the interface layout, so
  /// reordering can break early-bound clients. All state lives in Instance.
  /// </summary>
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.AutoDual)]
  public sealed class ExportWavFileStep {
      /// <summary>
      /// Assigned only by the constructor and never replaced.
      /// </summary>
      internal DalleVex.API.IExportWavFileStep Instance { get; }

      /// <summary>
      /// Internal and without a public parameterless constructor, so COM clients obtain instances
      /// only through ExportWavFileStepCollection.
      /// </summary>
      internal ExportWavFileStep(DalleVex.API.IExportWavFileStep instance) {
        Instance = instance;
      }
      /// <summary>Determines if the export step is enabled in the sequence or not.</summary>
      public bool Enabled { get { return Instance.Enabled; } set { Instance.Enabled = value; } }

      /// <summary>the name of the result data that should be exported.</summary>
      public string ResultName { get { return Instance.ResultName; } set { Instance.ResultName = value; } }

      /// <summary>Returns an array with all possible <see cref="ResultName"/> values in the sequence.</summary>
      public string[] ResultNames { get { return Instance.ResultNames; } }

      /// <summary>The type of data that should be exported.</summary>
      public SourceDataType DataType { get { return (SourceDataType)Instance.DataType; } set { Instance.DataType = (DalleVex.API.SourceDataType)value; } }

      /// <summary>The data index of the data that should be exported.</summary>
      public int DataIndex { get { return Instance.DataIndex; } set { Instance.DataIndex = value; } }

      /// <summary>Determines if data should be stored as floating point or integer format and the bit depth to use if it should be stored as integer format.</summary>
      public FileAudioType SavedAcquisitionAudioType { get { return (FileAudioType)Instance.SavedAcquisitionAudioType; } set { Instance.SavedAcquisitionAudioType = (DalleVex.API.FileAudioType)value; } }

      /// <summary>
      /// The common step members forward unchanged to the wrapped step.
      /// </summary>
      public string Name {get { return Instance.Name; } set { Instance.Name = value;} }

      public SequenceStepType StepType { get { return (SequenceStepType)Instance.StepType;} }

      public bool CanDelete { get { return Instance.CanDelete; } }

      public int StepIndex { get { return Instance.StepIndex; } }

      /// <summary>
      /// The wrapper still refers to the step after Delete.
      /// </summary>
      public void Delete() { Instance.Delete(); }

      public bool CopyToClipboard() { return Instance.CopyToClipboard(); }

      public void MoveTo(int index) { Instance.MoveTo(index); }

      /// <summary>When true, any existing wav file with the same name as the specified base file name will be overwritten. If false then new files will be created with a name incremented by a running number instead of overwriting any existing file.</summary>
      public bool ReplaceSavedFile { get { return Instance.ReplaceSavedFile; } set { Instance.ReplaceSavedFile = value; } }

      /// <summary>Specifies specific bit depth to save data as if data is acquired as floating point data and <see cref="SavedAcquisitionAudioType"/> is set to FileAudioType.IntFormat.</summary>
      public SavedAcquisitionBitDepthType SavedAcquisitionBitDepth { get { return (SavedAcquisitionBitDepthType)Instance.SavedAcquisitionBitDepth; } set { Instance.SavedAcquisitionBitDepth = (DalleVex.API.SavedAcquisitionBitDepthType)value; } }

      /// <summary>Specifies the name of the folder to save the wav file(s) to.</summary>
      public string SavedAcquisitionFolderName { get { return Instance.SavedAcquisitionFolderName; } set { Instance.SavedAcquisitionFolderName = value; } }

      /// <summary>Specifies the base name of the file to save the wav file to. If multiple wav files are created it will be suffixed with ch1, ch2, x.wav or similar where relevant.</summary>
      public string SavedAcquisitionFileName { get { return Instance.SavedAcquisitionFileName; } set { Instance.SavedAcquisitionFileName = value; } }
  }

  /// <summary>
  /// Collection wrapper. Its members forward to the wrapped collection.
  /// </summary>
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.AutoDual)]
  public sealed class ExportWavFileStepCollection : System.Collections.IEnumerable {
    internal DalleVex.API.IExportWavFileStepCollection Instance { get; }
    internal ExportWavFileStepCollection(DalleVex.API.IExportWavFileStepCollection instance) {
      Instance = instance;
    }

    public int Count { get { return Instance.Count; } }
    /// <summary>
    /// A new wrapper is made per read, so repeated reads are not reference-equal. Index checking is
    /// left to the wrapped collection.
    /// </summary>
    public ExportWavFileStep this[int index] { get { return new ExportWavFileStep(Instance[index]);} }
    public ExportWavFileStep Add() { return new ExportWavFileStep(Instance.Add()); }
    /// <summary>
    /// foreach yields ExportWavFileStep wrappers, as the indexer does.
    /// </summary>
    public System.Collections.IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
  }

}
