/*
 * Sequence step that exports a named result's data to a file: it picks the result from
 * ResultNames, a data type and index, an export specification, per-channel enables, and output
 * options such as append, summary sheet and one sheet per channel.
 */
using System;
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IExportResultDataStep  : ISequenceStep
	{
		bool Enabled { get; set; }

		string ResultName { get; set; }

		string[] ResultNames  { get; }

		SourceDataType DataType { get; set; }

		int DataIndex { get; set; }

        /// <summary>
        /// Obsolete with error set, so any use fails to compile; the message points to
        /// ExportSpecification.
        /// </summary>
        [Obsolete("This property is obsolete.  Use ExportSpecification instead.", true)]
	    [DalleVex.API.Attributes.ObsoleteInVersionAttribute( "4.2" )]
		NumberOfGraphPoints NumberOfPoints { get; set; }

		string FileName { get; set; }

		bool Append { get; set; }

		string[] ExportDataSpecifications  { get; }

		/// <summary>
		/// Loads an export specification from a file and returns it; replaceIfExists is passed in
		/// with the file name.
		/// </summary>
		IXyDataExportSpecification LoadExportSpecification ( string fileName, bool replaceIfExists );

		string ExportSpecification { get; set; }

		/// <summary> Enable/disable exporting a single channel</summary>
		void SetChannelEnabled (int ch, bool enabled);

		/// <summary> Get export enable state for a single channel.</summary>
		bool GetChannelEnabled (int ch);

		bool AppendYDataOnly { get; set; }
	    bool IncludeSummarySheet { get; set; }
        bool SheetPerChannel { get; set; }
	    /// <summary>
	    /// InsertVariableInHeader is a flag and VariableInHeader holds the text.
	    /// </summary>
	    bool InsertVariableInHeader { get; set; }
	    string VariableInHeader { get; set; }
	}
}
