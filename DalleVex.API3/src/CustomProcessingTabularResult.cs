/*
 * Presents a custom-processing result, whose data is a table of string cells, to COM clients. It
 * adds graph, sequence-result and docking operations on top of the table. Every member forwards to
 * the one wrapped ICustomProcessingTabularResult. Enums are converted either by numeric casts or
 * through ToEnum and ToMeasurementResultType. Sub-objects are wrapped in new API3 objects on each
 * access. The class keeps no state apart from the wrapped instance, so any rules on call order are
 * those of the wrapped object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// COM interfaces cannot overload, so the exported type library shows the second Save and
    /// AddDerivedResult under decorated names.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class CustomProcessingTabularResult
    {
        internal ICustomProcessingTabularResult Instance { get; }

        internal CustomProcessingTabularResult(ICustomProcessingTabularResult instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// A new wrapper is built on every read, so two reads give distinct objects. Callers should
        /// not compare them by reference.
        /// </summary>
        public CustomProcessingProperties Properties => new CustomProcessingProperties(Instance.Properties);
        /// <summary>
        /// An explicit enum cast keeps the underlying number, so both enums must use the same
        /// values. A number with no matching member passes through unnamed instead of throwing.
        /// </summary>
        public CustomProcessingSourceDataType SourceDataType { get { return (CustomProcessingSourceDataType)Instance.SourceDataType; } }

        public int RowCount
        {
            get { return Instance.RowCount; }
        }
        public int ColumnCount
        {
            get { return Instance.ColumnCount; }
        }
        /// <summary>
        /// Row and column are passed on unchanged. RowCount and ColumnCount give the sizes, but no
        /// bounds check happens in this method.
        /// </summary>
        public string GetValue(int row, int col)
        {
            return Instance.GetValue(row, col);
        }
        public void ExportData(string fileName)
        {
            Instance.ExportData(fileName);
        }

        // IGRaph
        public bool IsVisible
        {
            // Read from the wrapped object on every access; no copy is kept here.
            get { return Instance.IsVisible; }
        }
        public GraphTitle Title
        {
            get { return new GraphTitle(Instance.Title); }
        }
        public DynamicResultGraph Result
        {
            get { return new DynamicResultGraph(Instance.Result); }
        }
        public TelviRixInputSelection Input
        {
            get { return (TelviRixInputSelection)Instance.Input; }
        }
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            // Builds a new array on each read, so callers can modify it without affecting the
            // wrapped result.
            get
            {
                // Each element is converted with ToEnum in the order the wrapped array gives. If
                // the wrapped array is null, the foreach throws NullReferenceException.
                var list = new List<MeasurementResultTypeEnum>();
                var mrts = Instance.DerivedResultTypes;
                foreach (var mrt in mrts)
                {
                    list.Add(mrt.ToEnum());
                }
                return list.ToArray();
            }
        }
        public string[] DerivedResultTypeNames
        {
            get { return Instance.DerivedResultTypeNames; }
        }
        public DateTime TimeStamp
        {
            get { return Instance.TimeStamp; }
        }
        public string Message
        {
            get { return Instance.Message; }
        }
        public void Show()
        {
            Instance.Show();
        }
        public void Save(string filename, GraphImageType type)
        {
            // GraphImageType is cast by number to the DalleVex.API enum. The overload below also
            // passes width and height through unchanged.
            Instance.Save(filename, (DalleVex.API.GraphImageType)type);
        }
        public void Save(string filename, GraphImageType type, int width, int height)
        {
            Instance.Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        }
        public void SaveReport(string fileName, ReportExportFormat format)
        {
            Instance.SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        }
        public void CopyToClipboard()
        {
            Instance.CopyToClipboard();
        }
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
        {
            // The derived result that comes back is wrapped as a plain Graph, not as another
            // custom-processing result.
            return new Graph(Instance.AddDerivedResult(derivedResultType.ToMeasurementResultType()));
        }
        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            return new Graph(Instance.AddDerivedResult(derivedResultTypeName));
        }
        public void SetZoomPanToOriginal()
        {
            Instance.SetZoomPanToOriginal();
        }

        // ISequenceResultGraph
        public string Name
        {
            // Name is the only string setting here that can be written. The write goes straight to
            // the wrapped object.
            get { return Instance.Name; }
            set { Instance.Name = value; }
        }
        public bool IsValid
        {
            get { return Instance.IsValid; }
        }
        public MeasurementResultTypeEnum ViewType
        {
            get { return Instance.ViewType.ToEnum(); }
        }
        public bool Checked
        {
            get { return Instance.Checked; }
            set { Instance.Checked = value; }
        }
        public bool IsSource
        {
            get { return Instance.IsSource; }
        }
        public bool IsDerived
        {
            get { return Instance.IsDerived; }
        }

        //IDockable
        public bool IsDocked
        {
            get { return Instance.IsDocked; }
        }
        public void Dock()
        {
            Instance.Dock();
        }
        public void Undock()
        {
            Instance.Undock();
        }
        public Graph Source
        {
            // Every read wraps the source in a new Graph object.
            get { return new Graph(Instance.Source); }
        }
    }
}
