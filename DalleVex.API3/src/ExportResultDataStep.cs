using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3 {
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.AutoDual)]
  public sealed class ExportResultDataStep {
    /// <summary>
    /// The wrapped step. It is set once in the constructor and has no setter, so a wrapper always
    /// refers to the same underlying step.
    /// </summary>
    internal DalleVex.API.IExportResultDataStep Instance { get; }

    /// <summary>
    /// Internal, and there is no public parameterless constructor, so COM clients cannot create
    /// this class. They can only obtain it from other API objects such as
    /// ExportResultDataStepCollection.
    /// </summary>
    internal ExportResultDataStep(DalleVex.API.IExportResultDataStep instance) {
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

    /// <summary>The name of the file to export data to.</summary>
    public string FileName { get { return Instance.FileName; } set { Instance.FileName = value; } }

    /// <summary>If a sequence is run multiple times and this is true then the data will be appended to the file instead of overwriting the file.</summary>
    public bool Append { get { return Instance.Append; } set { Instance.Append = value; } }

    /// <summary>Returns an array with all possible export data specifications available in the installation.</summary>
    public string[] ExportDataSpecifications { get { return Instance.ExportDataSpecifications; } }

    /// <summary>Specifies how the data should be exported.</summary>
    public string ExportSpecification { get { return Instance.ExportSpecification; } set { Instance.ExportSpecification = value; } }

    /// <summary>If the export format is a spreadsheet (i.e. has several sheets to enter data into) this option specifies if only the Y values should be appended on a exporting the data multiple times or it there should be multiple columns for X and Y, the latter corresponding to data collected from multiple data sets.</summary>
    public bool AppendYDataOnly { get { return Instance.AppendYDataOnly; } set { Instance.AppendYDataOnly = value; } }

    /// <summary>If the export format is a spreadsheet (i.e. has several sheets to enter data into) this option specifies if these sheets should also include a summary of the measurement as well as the data.</summary>
    public bool IncludeSummarySheet { get { return Instance.IncludeSummarySheet; } set { Instance.IncludeSummarySheet = value; } }

    /// <summary>If <see cref="AppendYDataOnly"/> is set to true, then this option specifies if the data for different channels should be separated into different sheets or just inserted one after the other within the same sheet.</summary>
    public bool SheetPerChannel { get { return Instance.SheetPerChannel; } set { Instance.SheetPerChannel = value; } }

    /// <summary>If this option is true then a variable value can be inserted in the header of the export format that will be inserted into the generated spreadsheet or file</summary>
    public bool InsertVariableInHeader { get { return Instance.InsertVariableInHeader; } set { Instance.InsertVariableInHeader = value; } }

    /// <summary>If <see cref="InsertVariableInHeader" /> is set then value of this setting specifies what variable should be inserted in the header. This value will be that variables value at the time this measurement step is executed.</summary>
    public string VariableInHeader { get { return Instance.VariableInHeader; } set { Instance.VariableInHeader = value; } }

    /// <summary>Loads the specified export specification file. If replaceIfExists is true and the same file name was already loaded before, it will replace the existing instance. If replaceIfExists is false then the previously loaded file will be returned.</summary>
    public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists) {
      // A new wrapper is built on every call, even when the underlying call returns a previously
      // loaded specification. Two calls therefore give distinct wrapper objects.
      return new XyDataExportSpecification( Instance.LoadExportSpecification(fileName, replaceIfExists));
    }

    /// <summary>Specifies is a channel should be part of the exported data or not.</summary>
    public void SetChannelEnabled(int ch, bool enabled) { Instance.SetChannelEnabled(ch, enabled);}

    /// <summary>Returns true if the specified channel is enabled to be part of the export, otherwise it returns false.</summary>
    public bool GetChannelEnabled(int ch) { return Instance.GetChannelEnabled(ch);}

    /// <summary>
    /// The members below forward the common sequence step operations unchanged. They must stay in
    /// this order to keep the COM interface layout stable.
    /// </summary>
    public string Name { get { return Instance.Name; } set { Instance.Name = value; } }

    public SequenceStepType StepType { get { return (SequenceStepType)Instance.StepType; } }

    public bool CanDelete { get { return Instance.CanDelete; } }

    public int StepIndex { get { return Instance.StepIndex; } }

    /// <summary>
    /// After Delete, this wrapper still holds the deleted step. Any further use depends on how
    /// Instance behaves.
    /// </summary>
    public void Delete() { Instance.Delete(); }

    public bool CopyToClipboard() { return Instance.CopyToClipboard(); }

    /// <summary>
    /// The index is passed through unchecked. Range rules are enforced only by the wrapped step.
    /// </summary>
    public void MoveTo(int index) { Instance.MoveTo(index); }
  }
  
  /// <summary>
  /// Collection wrapper with the same COM layout rule as the step class.
  /// </summary>
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.AutoDual)]
  public sealed class ExportResultDataStepCollection : System.Collections.IEnumerable {
    internal DalleVex.API.IExportResultDataStepCollection Instance { get; }
    internal ExportResultDataStepCollection(DalleVex.API.IExportResultDataStepCollection instance) {
      Instance = instance;
    }

    public int Count { get { return Instance.Count; } }
    /// <summary>
    /// Each read creates a new ExportResultDataStep, so two reads of the same index are not
    /// reference-equal. The index is not validated here.
    /// </summary>
    public ExportResultDataStep this[int index] { get { return new ExportResultDataStep(Instance[index]);} }
    /// <summary>
    /// Returns a wrapper around the step that the underlying collection creates.
    /// </summary>
    public ExportResultDataStep Add() { return new ExportResultDataStep(Instance.Add()); }
    /// <summary>
    /// Enumerates the underlying collection, so foreach yields a new ExportResultDataStep wrapper
    /// for each wrapped API object.
    /// </summary>
    public System.Collections.IEnumerator GetEnumerator() {
      foreach (DalleVex.API.IExportResultDataStep step in Instance) yield return new ExportResultDataStep(step);
    }
  }
}
