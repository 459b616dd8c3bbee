using DalleVex.API;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Result = DalleVex.API.IThieleSmallResult;

namespace DalleVex.API3
{
    /// <summary>
    /// This object represents the values produced when computing the Thiele-Small
    /// parameters.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class ThieleSmallResult
    {
        /// <summary>
        /// The wrapped result object. Every member of this class forwards to it, so this wrapper
        /// holds no state of its own and reflects whatever the underlying result reports at the
        /// time of the call.
        /// </summary>
        internal Result Instance { get; }

        /// <summary>
        /// Internal so that COM clients cannot build a wrapper themselves; they only receive one
        /// from the API. The instance is stored as given and is never checked for null, so a null
        /// here only surfaces as a NullReferenceException on first member access.
        /// </summary>
        internal ThieleSmallResult(Result instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Returns the value of the given Thiele Small parameter.
        /// </summary>
        /// <param name="parameter">The Thiele Small parameter</param>
        /// <returns>The value of the given Thiele Small parameter</returns>
        public double GetValue(ThieleSmallParameter parameter)
        {
            // The cast converts between two distinct enum types by numeric value. It works only
            // while this public ThieleSmallParameter enum and the one in DalleVex.API keep identical
            // underlying values for each member. Reordering or inserting a member in either enum
            // silently maps a request to a different parameter. An out-of-range value is passed
            // through unchanged rather than rejected here.
            return this.Instance.GetValue((DalleVex.API.ThieleSmallParameter)parameter);
        }

        /// <summary>
        /// Returns the value of the given Thiele Small parameter of a given driver.
        /// </summary>
        /// <param name="driverIndex">The driver index (0-based).</param>
        /// <param name="parameter">The Thiele Small parameter.</param>
        /// <returns>The value of the given Thiele Small parameter of the given driver</returns>
        public double GetValue(int driverIndex, ThieleSmallParameter parameter)
        {
            // The same value-based enum cast as the single-argument overload. The driver index is
            // 0-based and forwarded without a range check, so an index beyond the number of
            // drivers is left to the underlying result to reject.
            return this.Instance.GetValue(driverIndex, (DalleVex.API.ThieleSmallParameter)parameter);
        }

        /// <summary>
        /// Returns an array of double values for the given Thiele Small parameter.
        /// </summary>
        /// <param name="parameter">The Thiele Small parameter.</param>
        /// <returns>An array of double values for the given Thiele Small parameter.</returns>
        public double[] GetValues(ThieleSmallParameter parameter)
        {
            // Returns the underlying array reference directly, without copying, so the caller sees
            // exactly what the result object hands back. This overload takes no driver index,
            // unlike GetValue(int, …).
            return this.Instance.GetValues((DalleVex.API.ThieleSmallParameter)parameter);
        }

        /// <summary>
        /// Returns the value text of a given Thiele Small parameter.
        /// </summary>
        /// <param name="parameter">The Thiele Small parameter in question.</param>
        /// <param name="withUnitString">If true, the unit string (e. g. V for measurement
        /// results in volt) is added.</param>
        /// <returns>The value text of the given Thiele Small.</returns>
        public string GetText(ThieleSmallParameter parameter, bool withUnitString)
        {
            // The withUnitString flag only affects formatting; the parameter selection relies on
            // the same value-based enum cast used throughout this class.
            return this.Instance.GetText((DalleVex.API.ThieleSmallParameter)parameter, withUnitString);
        }

        /// <summary>
        /// Returns the value text of a given Thiele Small parameter of a given driver.
        /// </summary>
        /// <param name="driverIndex">The driver index (0-based) in question.</param>
        /// <param name="parameter">The Thiele Small parameter in question.</param>
        /// <param name="withUnitString">If true, the unit string (e. g. V for measurement
        /// results in volt) is added.</param>
        /// <returns>The value text of the given Thiele Small parameter of the given driver.</returns>
        public string GetText(int driverIndex, ThieleSmallParameter parameter, bool withUnitString)
        {
            // The driver index is 0-based and forwarded unchecked, like GetValue(int, …).
            return this.Instance.GetText(driverIndex, (DalleVex.API.ThieleSmallParameter)parameter, withUnitString);
        }

        /// <summary>
        /// Returns the value text of a given Thiele Small parameter.
        /// </summary>
        /// <param name="parameter">The Thiele Small parameter in question.</param>
        /// <param name="withUnitString">If true, the unit string (e. g. V for measurement
        /// results in volt) is added.</param>
        /// <returns>The value text of the given Thiele Small.</returns>
        public string[] GetTextValues(ThieleSmallParameter parameter, bool withUnitString)
        {
            // The text counterpart of GetValues; the returned array is forwarded as is.
            return this.Instance.GetTextValues((DalleVex.API.ThieleSmallParameter)parameter, withUnitString);
        }

        /// <summary>
        /// Returns the current lower limit of a given Thiele Small parameter.
        /// </summary>
        /// <param name="parameter">The Thiele Small parameter.</param>
        /// <returns>The current lower limit of the given Thiele Small parameter.</returns>
        public double GetLowerLimit(ThieleSmallParameter parameter)
        {
            // Limits are read per parameter only; no overload here takes a driver index, so limits
            // are not read per driver through this wrapper.
            return this.Instance.GetLowerLimit((DalleVex.API.ThieleSmallParameter)parameter);
        }

        /// <summary>
        /// Sets the lower limit of a given Thiele Small parameter.
        /// </summary>
        /// <param name="parameter">The Thiele Small parameter.</param>
        /// <param name="limit">The lower limit.</param>
        public void SetLowerLimit(ThieleSmallParameter parameter, double limit)
        {
            // The value is forwarded without comparing it to the upper limit. Setting a lower
            // limit above the upper limit is not prevented at this layer.
            this.Instance.SetLowerLimit((DalleVex.API.ThieleSmallParameter)parameter, limit);
        }

        /// <summary>
        /// Returns the current upper limit of a given Thiele Small parameter.
        /// </summary>
        /// <param name="parameter">The Thiele Small parameter.</param>
        /// <returns>The current upper limit of the given Thiele Small parameter.</returns>
        public double GetUpperLimit(ThieleSmallParameter parameter)
        {
            // The counterpart of GetLowerLimit and forwarded the same way.
            return this.Instance.GetUpperLimit((DalleVex.API.ThieleSmallParameter)parameter);
        }

        /// <summary>
        /// Sets the upper limit of a given Thiele Small parameter.
        /// </summary>
        /// <param name="parameter">The Thiele Small parameter.</param>
        /// <param name="limit">The upper limit.</param>
        public void SetUpperLimit(ThieleSmallParameter parameter, double limit)
        {
            // Like SetLowerLimit, there is no ordering check against the lower limit and no NaN
            // check before forwarding.
            this.Instance.SetUpperLimit((DalleVex.API.ThieleSmallParameter)parameter, limit);
        }

        /// <summary>
        /// Returns true, if the Thiele Small parameter in question passed its lower limit.
        /// </summary>
        /// <param name="parameter">The Thiele Small parameter in question.</param>
        /// <returns>True if passed, false otherwise.</returns>
        public bool PassedLowerLimit(ThieleSmallParameter parameter)
        {
            // The pass/fail evaluation happens in the underlying result. This wrapper only maps
            // the enum and forwards.
            return this.Instance.PassedLowerLimit((DalleVex.API.ThieleSmallParameter)parameter);
        }

        /// <summary>
        /// Returns true if the Thiele Small parameter of a given driver passed the lower limit.
        /// </summary>
        /// <param name="driverIndex">The driver index (0-based) in question.</param>
        /// <param name="parameter">The Thiele Small parameter in question.</param>
        /// <returns>True if passed, false otherwise.</returns>
        public bool PassedLowerLimit(int driverIndex, ThieleSmallParameter parameter)
        {
            // The per-driver variant; the driver index is 0-based and not range-checked here.
            return this.Instance.PassedLowerLimit(driverIndex, (DalleVex.API.ThieleSmallParameter)parameter);
        }

        /// <summary>
        /// Returns true, if the Thiele Small parameter in question passed its upper limit.
        /// </summary>
        /// <param name="parameter">The Thiele Small parameter in question.</param>
        /// <returns>True if passed, false otherwise.</returns>
        public bool PassedUpperLimit(ThieleSmallParameter parameter)
        {
            // Mirrors PassedLowerLimit for the upper limit.
            return this.Instance.PassedUpperLimit((DalleVex.API.ThieleSmallParameter)parameter);
        }

        /// <summary>
        /// Returns true if the Thiele Small parameter of a given driver passed the upper limit.
        /// </summary>
        /// <param name="driverIndex">The driver index (0-based) in question.</param>
        /// <param name="parameter">The Thiele Small parameter in question.</param>
        /// <returns>True if passed, false otherwise.</returns>
        public bool PassedUpperLimit(int driverIndex, ThieleSmallParameter parameter)
        {
            // The per-driver variant of PassedUpperLimit, with the same unchecked 0-based index.
            return this.Instance.PassedUpperLimit(driverIndex, (DalleVex.API.ThieleSmallParameter)parameter);
        }

        /// <summary>
        /// Exports the graph data to file as text with tabs as delimiters. X-axis quantity
        /// is frequency and Y-axis quantity is the Thiele Small parameter.
        /// </summary>
        /// <param name="fileName">File name.</param>
        public void ExportData(string fileName)
        {
            // The file name is forwarded unchanged, including null or relative paths. Path
            // resolution and file errors come from the underlying result.
            this.Instance.ExportData(fileName);
        }

        /// <summary>
        /// Returns true if the graph is currently visible.
        /// </summary>
        public bool IsVisible => this.Instance.IsVisible;

        /// <summary>
        /// Gets access to the title of the graph.
        /// </summary>
        public GraphTitle Title => new GraphTitle(this.Instance.Title);

        /// <summary>
        /// Returns the result shown in this graph.
        /// </summary>
        public DynamicResultGraph Result => new DynamicResultGraph(this.Instance.Result);

        /// <summary>
        /// Returns the input selection of this graph.
        /// </summary>
        public TelviRixInputSelection Input => (TelviRixInputSelection)this.Instance.Input;

        /// <summary>
        /// Returns the result types of the results which are derived
        /// from the result shown in this graph.
        /// </summary>
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            // A fresh array is built on every read. Callers that loop over this property should
            // cache it instead of reading it repeatedly.
            get
            {
                // The list exists only to convert each underlying MeasurementResultType into the
                // public MeasurementResultTypeEnum. COM clients receive the enum array, not the
                // internal type objects.
                List<MeasurementResultTypeEnum> list = new List<MeasurementResultTypeEnum>();
                // An empty source yields an empty array, not null. A null source collection would
                // throw at the foreach.
                foreach (DalleVex.API.MeasurementResultType type in this.Instance.DerivedResultTypes)
                {
                    // ToEnum does the per-item mapping. A type it cannot map affects this whole
                    // getter, not only that item.
                    list.Add(type.ToEnum());
                }
                // Materialized as an array because COM automation clients expect a SAFEARRAY
                // rather than a generic list.
                return list.ToArray();
            }
        }

        /// <summary>
        /// Returns the result type names of the results which are derived
        /// from the result shown in this graph.
        /// </summary>
        public string[] DerivedResultTypeNames => this.Instance.DerivedResultTypeNames;

        /// <summary>
        /// Returns the time stamp of the result acquisition.
        /// </summary>
        public DateTime TimeStamp => this.Instance.TimeStamp;

        /// <summary>
        /// Returns the result message of the measurement.
        /// </summary>
        public string Message => this.Instance.Message;

        /// <summary>
        /// Opens this graph window.
        /// </summary>
        public void Show()
        {
            // Forwarded directly; this wrapper does not track window state, so IsVisible and
            // IsDocked must be read again afterwards.
            this.Instance.Show();
        }

        /// <summary>
        /// Saves this graph to a file in the native graph size.
        /// </summary>
        /// <param name="filename">File name.</param>
        /// <param name="type">File type.</param>
        public void Save(string filename, GraphImageType type)
        {
            // Uses the native graph size; the sized overload below lets the caller pick pixel
            // dimensions instead.
            this.Instance.Save(filename, (DalleVex.API.GraphImageType)type);
        }

        /// <summary>
        /// Saves the graph to a file in the specified size.
        /// </summary>
        /// <param name="filename">File name.</param>
        /// <param name="type">File type.</param>
        /// <param name="width">Width in pixels.</param>
        /// <param name="height">Height in pixels.</param>
        public void Save(string filename, GraphImageType type, int width, int height)
        {
            // Width and height are forwarded without validation, so zero or negative sizes are
            // left to the underlying save.
            this.Instance.Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        }

        /// <summary>
        /// Saves this graph in the native graph size using the given report export format.
        /// </summary>
        /// <param name="fileName">Filename.</param>
        /// <param name="format">Export format.</param>
        public void SaveReport(string fileName, ReportExportFormat format)
        {
            this.Instance.SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        }

        /// <summary>
        /// Copies this graph as a native graph size to the clipboard.
        /// </summary>
        public void CopyToClipboard()
        {
            this.Instance.CopyToClipboard();
        }

        /// <summary>
        /// Adds a derived result to the list of derived results.
        /// </summary>
        /// <param name="derivedResultType">The result type of the derived result.</param>
        /// <returns>The graph object of the new derived result.</returns>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
        {
            // Each call wraps the newly created derived result in a new Graph. The derived type is
            // converted from the public enum with ToMeasurementResultType before forwarding.
            return new Graph(this.Instance.AddDerivedResult(derivedResultType.ToMeasurementResultType()));
        }

        /// <summary>
        /// Adds a derived result to the list of derived results.
        /// </summary>
        /// <param name="derivedResultTypeName">The result type name of the derived result.</param>
        /// <returns>The graph object of the new derived result.</returns>
        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            // The name-based overload skips the enum conversion. The name must match one the
            // underlying result recognizes; see DerivedResultTypeNames for valid names.
            return new Graph(this.Instance.AddDerivedResult(derivedResultTypeName));
        }

        /// <summary>
        /// If the graph supports zoom and pan this method can be used to
        /// set back these settings to default values, showing all data in
        /// the graph.
        /// </summary>
        public void SetZoomPanToOriginal()
        {
            // Forwarded unconditionally; whether the graph supports zoom and pan is decided by the
            // underlying object.
            this.Instance.SetZoomPanToOriginal();
        }

        /// <summary>
        /// Returns or sets the name of the result tab in the sequence tree view.
        /// </summary>
        public string Name
        {
            // Both accessors forward directly; a null or duplicate name is not filtered here.
            get => this.Instance.Name;
            set => this.Instance.Name = value;
        }

        /// <summary>
        /// Returns true, if the this sequence graph exists in the project tree.
        /// </summary>
        public bool IsValid => this.Instance.IsValid;

        /// <summary>
        /// Returns the type of the view given in this sequence graph.
        /// </summary>
        public MeasurementResultTypeEnum ViewType => this.Instance.ViewType.ToEnum();

        /// <summary>
        /// Returns or sets the 'checked' state of the result tab in the sequence tree view.
        /// </summary>
        public bool Checked
        {
            // The checked state is forwarded as is, with no caching.
            get => this.Instance.Checked;
            set => this.Instance.Checked = value;
        }

        /// <summary>
        /// Returns true, if the result is automatically updated and shows
        /// the latest data acquired in the sequence of measurements.
        /// This is typically true for the first result tab and derived results
        /// of it.
        /// </summary>
        public bool IsSource => this.Instance.IsSource;

        /// <summary>
        /// Returns true, if the result is a derived result of another result tab
        /// in the sequence tree view.
        /// </summary>
        public bool IsDerived => this.Instance.IsDerived;

        /// <summary>
        /// Returns true if this window is docked or false if it is floating.
        /// </summary>
        public bool IsDocked => this.Instance.IsDocked;

        /// <summary>
        /// Docks the window if it is floating.
        /// </summary>
        public void Dock()
        {
            // Calling Dock on a window that is already docked is forwarded like any other call.
            // Any no-op behavior belongs to the underlying window.
            this.Instance.Dock();
        }

        /// <summary>
        /// Undocks this window if it is docked. The window becomes floating.
        /// </summary>
        public void Undock()
        {
            // Undock is forwarded the same way as Dock.
            this.Instance.Undock();
        }
    }
}
