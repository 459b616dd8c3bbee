using DalleVex.API;
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace DalleVex.API3
{
    /// <summary>
    /// Represents a tabular result, which is a spreadsheet-style collection of measurement calculations and other summary information.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class TabularResult
    {
        /// <summary>
        /// Every member forwards to this inner result; the wrapper keeps no copy of cell values, so
        /// a re-acquisition shows through on the next call.
        /// </summary>
        internal ITabularResult Instance { get; }

        internal TabularResult(ITabularResult instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Gets the number of rows in the table.
        /// </summary>
        /// <value>
        /// The number of rows in the table.
        /// </value>
        public int RowCount
        {
            // RowCount and ColumnCount are read live and can change after the measurement runs
            // again; read them again before walking the cells.
            get { return Instance.RowCount; }
        }

        /// <summary>
        /// Gets the number of columns in the table.
        /// </summary>
        /// <value>
        /// The number of columns in the table.
        /// </value>
        public int ColumnCount
        {
            get { return Instance.ColumnCount; }
        }

        /// <summary>
        /// Gets the value of a cell.
        /// </summary>
        /// <param name="row">The row index.</param>
        /// <param name="col">The column index.</param>
        /// <returns>The value of the cell, in English formatting, or the empty string if the row or column index is invalid.</returns>
        public String GetValue(Int32 row, Int32 col)
        {
            // Out-of-range indices give the empty string rather than an exception, per the return
            // doc, so an empty cell and a bad index look the same.
            return Instance.GetValue(row, col);
        }

        /// <summary>
        /// Exports the data to a text file (typically .CSV or .TXT).
        /// </summary>
        /// <param name="fileName">The file name and path.</param>
        public void ExportData(String fileName)
        {
            Instance.ExportData(fileName);
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="IGraph" /> is visible.
        /// </summary>
        /// <value>
        /// <c>true</c> if visible; otherwise, <c>false</c>.
        /// </value>
        public Boolean IsVisible
        {
            get { return Instance.IsVisible; }
        }

        /// <summary>
        /// Gets the title of this <see cref="IGraph" />.
        /// </summary>
        /// <value>
        /// The title of this <see cref="IGraph" />.
        /// </value>
        public GraphTitle Title
        {
            get
            {
                // A new GraphTitle wrapper is made on each read around the inner title object.
                return new GraphTitle(Instance.Title);
            }
        }

        /// <summary>
        /// Gets the result which the graph displays.
        /// </summary>
        /// <value>
        /// The result which the graph displays.
        /// </value>
        public DynamicResultGraph Result
        {
            get
            {
                // Each read wraps the inner result anew; the wrapper does not cache it.
                return new DynamicResultGraph(Instance.Result);
            }
        }

        /// <summary>
        /// Gets the input configuration associated with this graph. For internal bandwidth measurements, this may be the bandwidth limiter setting.
        /// </summary>
        /// <value>
        /// The input configuration associated with this graph.
        /// </value>
        public TelviRixInputSelection Input
        {
            get { return (TelviRixInputSelection)Instance.Input; }
        }

        /// <summary>
        /// Gets all the available derived result types. Not all derived result types may be usable with this graph depending
        /// on the graph source data type.
        /// </summary>
        /// <value>
        /// All the available derived result types.
        /// </value>
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            get
            {
                // The inner result types are mapped one by one to the COM-visible enum, because
                // the inner type cannot be handed straight to COM clients; for example three inner
                // types give a three-element array in the same order.
                List<MeasurementResultTypeEnum> values = new List<MeasurementResultTypeEnum>();
                foreach (var src in Instance.DerivedResultTypes)
                    values.Add(src.ToEnum());
                // An empty inner list gives an empty array, not null.
                return values.ToArray();
            }
        }

        /// <summary>
        /// Gets all the available derived result types names. Not all derived result types may be usable with this graph depending
        /// on the graph source data type.
        /// </summary>
        /// <value>
        /// All the available derived result types names.
        /// </value>
        public string[] DerivedResultTypeNames
        {
            // Names come back in the inner order; they are the string form accepted by
            // AddDerivedResult(String).
            get { return Instance.DerivedResultTypeNames; }
        }

        /// <summary>
        /// Gets the timestamp when this result was acquired.
        /// </summary>
        /// <value>
        /// The timestamp when this result was acquired.
        /// </value>
        public DateTime TimeStamp
        {
            get { return Instance.TimeStamp; }
        }

        /// <summary>
        /// Gets an optional message which may be attached to this result, depending on the measurement type.
        /// </summary>
        /// <value>
        /// An optional message which may be attached to this result, depending on the measurement type..
        /// </value>
        public String Message
        {
            get { return Instance.Message; }
        }

        /// <summary>
        /// Shows this <see cref="IGraph" />.
        /// </summary>
        public void Show()
        {
            Instance.Show();
        }

        /// <summary>
        /// Saves this graph as an image file.
        /// </summary>
        /// <param name="filename">The filename, excluding extension.</param>
        /// <param name="type">The file type.</param>
        public void Save(String filename, GraphImageType type)
        {
            // The file name excludes the extension here; the extension follows from the image
            // type.
            Instance.Save(filename, (DalleVex.API.GraphImageType)type);
        }

        /// <summary>
        /// Saves this graph as an image file.
        /// </summary>
        /// <param name="filename">The filename.</param>
        /// <param name="type">The file type.</param>
        /// <param name="width">The image width, in pixels.</param>
        /// <param name="height">The image height, in pixels.</param>
        public void Save(String filename, GraphImageType type, Int32 width, Int32 height)
        {
            // Width and height are in pixels and are passed on unchecked.
            Instance.Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        }

        /// <summary>
        /// Saves this graph as an image into a report of the given format.
        /// </summary>
        /// <param name="fileName">The report filename.</param>
        /// <param name="format">The report format.</param>
        public void SaveReport(String fileName, ReportExportFormat format)
        {
            Instance.SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        }

        /// <summary>
        /// Copies an image of this graph to the clipboard.
        /// </summary>
        public void CopyToClipboard()
        {
            Instance.CopyToClipboard();
        }

        /// <summary>
        /// Adds the derived result. Depending on the result type, another new data set may need be acquired. Furthermore,
        /// the graph may completely change; the original graph will be destroyed.
        /// </summary>
        /// <param name="derivedResultType">Type of the derived result.</param>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
        {
            // The enum is mapped back to the inner result type before the call; it is the reverse
            // of the mapping used in DerivedResultTypes.
            return new Graph(Instance.AddDerivedResult(derivedResultType.ToMeasurementResultType()));
        }

        /// <summary>
        /// Adds the derived result. Depending on the result type, another new data set may need be acquired. Furthermore,
        /// the graph may completely change; the original graph will be destroyed.
        /// </summary>
        /// <param name="derivedResultTypeName">Name of the derived result type.</param>
        public Graph AddDerivedResult(String derivedResultTypeName)
        {
            // The result is returned as a general Graph, not a TabularResult, since the derived
            // result may replace this graph entirely; this wrapper may refer to a destroyed graph
            // afterwards.
            return new Graph(Instance.AddDerivedResult(derivedResultTypeName));
        }

        /// <summary>
        /// Sets the graph zoom factor to 1x and positions the center at the origin, showing the full graph.
        /// Use this to reset the zoom and pan.
        /// </summary>
        public void SetZoomPanToOriginal()
        {
            Instance.SetZoomPanToOriginal();
        }


        /// <summary>
        /// Gets or sets the name of this <see cref="ISequenceResultGraph" />.
        /// </summary>
        /// <value>
        /// The name of this <see cref="ISequenceResultGraph" />.
        /// </value>
        public String Name
        {
            get { return Instance.Name; }
            set { Instance.Name = value; }
        }

        /// <summary>
        /// Gets a value indicating whether this result is valid.
        /// </summary>
        /// <value>
        /// <c>true</c> if this result is valid; <c>false</c>, if not.
        /// </value>
        public Boolean IsValid
        {
            get { return Instance.IsValid; }
        }

        /// <summary>
        /// Gets the type of the result view.
        /// </summary>
        /// <value>
        /// The type of the result view.
        /// </value>
        public MeasurementResultTypeEnum ViewType
        {
            // The inner view type is mapped to the COM-visible enum on each read.
            get { return Instance.ViewType.ToEnum(); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this result is checked for reporting.
        /// </summary>
        /// <value>
        /// <c>true</c> if this result is checked; otherwise, <c>false</c>.
        /// </value>
        public Boolean Checked
        {
            get { return Instance.Checked; }
            // Only marks the result for reporting; it does not change the data.
            set { Instance.Checked = value; }
        }

        /// <summary>
        /// Gets a value indicating whether this result is the source result type.
        /// </summary>
        /// <value>
        ///   <c>true</c> if result is the source type otherwise,  <c>false</c> .
        /// </value>
        public Boolean IsSource
        {
            get { return Instance.IsSource; }
        }

        /// <summary>
        /// Gets a value indicating whether this result is derived.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this result was derived; otherwise, <c>false</c> .
        /// </value>
        public Boolean IsDerived
        {
            get { return Instance.IsDerived; }
        }

        /// <summary>
        /// Gets a value indicating whether this window is docked.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this window is docked; otherwise, <c>false</c>.
        /// </value>
        public Boolean IsDocked
        {
            get { return Instance.IsDocked; }
        }

        /// <summary>
        /// Docks this window.
        /// </summary>
        public void Dock()
        {
            Instance.Dock();
        }

        /// <summary>
        /// Undocks this window.
        /// </summary>
        public void Undock()
        {
            Instance.Undock();
        }
    }
}
