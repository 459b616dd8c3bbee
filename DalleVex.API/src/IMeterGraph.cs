/*
 * A graph of one value per channel, read as numbers or as text, optionally in a named unit. It
 * also exposes per-trace names and colors, a Limits object, export to file and a ValuesChanged
 * event.
 */
using System;
using DalleVex.API.Attributes;
using System.Drawing;

namespace DalleVex.API
{
    public interface IMeterGraph : IGraph, ISequenceResultGraph, IDockableWindowBase
    {
        IGraphAxis Axis { get; }
        event MeterValuesChangedEventHandler ValuesChanged;
        double[] GetValues();
        double[] GetValues(string Unit);
        string[] GetText();
        string[] GetText(string Unit);
        /// <summary>
        /// The four obsolete limit members below compile with a warning; each message names the
        /// member of Limits that replaces it.
        /// </summary>
        [ObsoleteInVersion("4.2"), Obsolete("This property is obsolete.  Use Limits.TrackFirstChannel instead.", false)]
        bool TrackFirstLimitChannel { get; set; }
        [ObsoleteInVersion("4.2"), Obsolete("This property is obsolete.  Use Limits.Clear instead.", false)]
        void ClearLimits();
        [ObsoleteInVersion("4.2"), Obsolete("This property is obsolete.  Use Limits.Upper instead.", false)]
        IMeterLimit UpperLimit { get; }
        [ObsoleteInVersion("4.2"), Obsolete("This property is obsolete.  Use Limits.Lower instead.", false)]
        IMeterLimit LowerLimit { get; }
        IMeterLimits Limits { get; }
        void ExportData(string fileName, string unit);
        /// <summary>
        /// Each longer overload adds one argument: first a flag array over channels, then an append
        /// switch.
        /// </summary>
        void ExportData(string fileName, string unit, bool[] selectedChannels);
        void ExportData(string fileName, string unit, bool[] selectedChannels, bool append);
        int ChannelCount { get; }
        string[] ChannelNames { get; }
        string GetTraceName(int traceIndex);
        /// <summary>
        /// Trace names and colors are set and read by trace index; ResetTraceStyle takes the same
        /// index.
        /// </summary>
        void SetTraceName(int traceIndex, string name);
        Color GetTraceColor(int traceIndex);
        void SetTraceColor(int traceIndex, Color color);
        void ResetTraceStyle(int traceIndex);
        void FitDataToView();

    }
}
