using System;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
    /// <Summary>
    /// Defines an API object which represents an ExportResultData step.
    /// </Summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ExportResultDataStep
    {
        internal readonly IExportResultDataStep Instance;
        internal ExportResultDataStep( IExportResultDataStep instance )
        {
            Instance = instance;
        }
        /// <Summary>
        /// Gets or sets whether this step is enabled or not.
        /// </Summary>
        public bool Enabled
        {
            get { return Instance.Enabled; }
            set { Instance.Enabled = value; }
        }
        /// <Summary>
        /// Gets or sets the result to export.
        /// </Summary>
        public string ResultName
        {
            get { return Instance.ResultName; }
            set { Instance.ResultName = value; }
        }
        /// <Summary>
        /// Gets the available results to export by name.
        /// </Summary>
        public string[] ResultNames
        {
            get { return Instance.ResultNames; }
        }
        /// <Summary>
        /// Gets or sets the data Type that contains the result to export.
        /// </Summary>
        public SourceDataType DataType
        {
            get { return Instance.DataType; }
            set { Instance.DataType = value; }
        }
        /// <Summary>
        /// Gets or sets the data index within the result collection to export.
        /// </Summary>
        public int DataIndex
        {
            get { return Instance.DataIndex; }
            set { Instance.DataIndex = value; }
        }
        /// <Summary>
        /// Gets or sets the file to export results into.
        /// </Summary>
        public string FileName
        {
            get { return Instance.FileName; }
            set { Instance.FileName = value; }
        }
        /// <Summary>
        /// Gets or sets whether or not new data is appended to the file.
        /// </Summary>
        public bool Append
        {
            get { return Instance.Append; }
            set { Instance.Append = value; }
        }
        /// <Summary>
        /// Gets a list of export specifications supported by this step.
        /// </Summary>
        public string[] ExportDataSpecifications
        {
            get { return Instance.ExportDataSpecifications; }
        }
        /// <Summary>
        /// Gets or sets the export specification used when only XY data is 
        /// being exported.
        /// </Summary>
        public string ExportSpecification
        {
            get { return Instance.ExportSpecification; }
            set { Instance.ExportSpecification = value; }
        }
        /// <Summary>
        /// Gets or sets whether or not only Y data is appended to a file 
        /// containing XY data. If the X points are different an error will be 
        /// thrown.
        /// </Summary>
        public bool AppendYDataOnly
        {
            get { return Instance.AppendYDataOnly; }
            set { Instance.AppendYDataOnly = value; }
        }
        /// <Summary>
        /// Includes the Summary Sheet if true.
        /// </Summary>
        public bool IncludeSummarySheet
        {
            get { return Instance.IncludeSummarySheet; }
            set { Instance.IncludeSummarySheet = value; }
        }
        /// <Summary>
        /// Whether to place each channel's data on its own Excel sheet if true, otherwise 
        /// data points are placed on the same Excel sheet if false.
        /// </Summary>
        public bool SheetPerChannel
        {
            get { return Instance.SheetPerChannel; }
            set { Instance.SheetPerChannel = value; }
        }
        /// <Summary>
        /// Gets or sets whether to include any input variable, defined in previous Sequence Analyzer 
        /// steps, in the exported data header.
        /// </Summary>
        public bool InsertVariableInHeader
        {
            get { return Instance.InsertVariableInHeader; }
            set { Instance.InsertVariableInHeader = value; }
        }
        /// <Summary>
        /// Gets or sets the name of the variable to be inserted in the exported data header if 
        /// InsertVariableHeader property is true.
        /// </Summary>
        public string VariableInHeader
        {
            get { return Instance.VariableInHeader; }
            set { Instance.VariableInHeader = value; }
        }
        /// <Summary>
        /// Reads an export specification file into the export result 
        /// step.
        /// </Summary>
        /// <param name="fileName">Name of the file with the export specification.</param>
        /// <param name="replaceIfExists">If true, delete any existing specifications with the same name.</param>
        /// <returns>The XY data export specification loaded.</returns>
        public XyDataExportSpecification LoadExportSpecification( string fileName, bool replaceIfExists)
        {
            return new XyDataExportSpecification( Instance.LoadExportSpecification( fileName, replaceIfExists));
        }
        /// <Summary>
        /// Sets whether or not the data from a meter set should be exported. 
        /// Use the XYDataSpecDefinition members to indicate channels.
        /// </Summary>
        /// <param name="ch">The channel to set a property on.</param>
        /// <param name="enabled">The state to set.</param>
        public void SetChannelEnabled( int ch, bool enabled)
        {
            Instance.SetChannelEnabled( ch, enabled);
        }
        /// <Summary>
        /// Gets whether or not the data from a meter set should be exported. 
        /// Use the XYDataSpecDefinition members to indicate channels.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <returns>Whether included in the export.</returns>
        public bool GetChannelEnabled( int ch)
        {
            return Instance.GetChannelEnabled( ch);
        }
        /// <Summary>
        /// Gets or sets the user-visible name of the specific step.
        /// </Summary>
        public string Name
        {
            get { return Instance.Name; }
            set { Instance.Name = value; }
        }
        /// <Summary>
        /// Gets the type of the step.
        /// </Summary>
        public SequenceStepType StepType
        {
            get { return Instance.StepType; }
        }
        /// <Summary>
        /// Gets a value indicating if this step can be removed from its parent.
        /// </Summary>
        public bool CanDelete
        {
            get { return Instance.CanDelete; }
        }
        /// <Summary>
        /// Returns the index for the step.
        /// </Summary>
        public int StepIndex
        {
            get { return Instance.StepIndex; }
        }
        /// <Summary>
        /// Deletes this SequenceStep, if it is not part of the Sequence. This 
        /// is determined by the CanDelete property.
        /// </Summary>
        public void Delete( )
        {
            Instance.Delete( );
        }
        /// <Summary>
        /// Copies this step to the clipboard.
        /// </Summary>
        /// <returns>True if item could be copied, false otherwise.</returns>
        public bool CopyToClipboard( )
        {
            return Instance.CopyToClipboard( );
        }
        /// <Summary>
        /// Moves the step to the specified index. This 
        /// will have no effect on the evaluation of tests or the graphs that are plotted.
        /// </Summary>
        /// <param name="index">Index of the step.</param>
        public void MoveTo( int index)
        {
            Instance.MoveTo( index);
        }
    }
}
