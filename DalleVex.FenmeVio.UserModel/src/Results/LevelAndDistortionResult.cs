/*
 * Exposes a level-and-distortion graph by channel and harmonic instead of by flat trace number.
 * Every per-harmonic getter turns a (channel, harmonic) pair into the graph's trace number with
 * Trace, then calls the matching inherited trace getter, so values, text and units come straight
 * from the base graph. Visibility works on GraphChannels instead, matching each entry's Channel
 * and ChannelIndex, so one call covers every data set. GetValues wraps a single data set in
 * XyDistortionValues, which applies the same channel-and-harmonic mapping to that set's values.
 * The enum overloads cast to int and defer to the int overloads, so every path shares one range
 * check.
 */
using System.Linq;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>
    /// Level and distortion graph: on each channel a trace for each <see cref="DistortionHarmonicIndex"/>
    /// (fundamental, H2, H3, total), the data's traces of a channel in that order. A harmonic of a
    /// channel is the graph's trace at channel times the traces per channel plus the harmonic; the
    /// values, text, visibility and styles are the graph's own for that trace.
    /// </summary>
    [TelvirixPublicType]
    [TelvirixPublicInterface(typeof(IXYDistortionGraph))]
    internal class LevelAndDistortionResult : AppendedGraphResult, IXYDistortionGraph
    {
        /// <summary>
        /// Adds no state of its own. The kind is handed to the base, which supplies the
        /// NumTracesPerChannel and the trace data that Trace indexes into.
        /// </summary>
        public LevelAndDistortionResult(ResultParameters resultParameters, LevelAndDistortionResultKind config)
            : base(resultParameters, config)
        {
        }

        /// <summary>The graph's trace of <paramref name="harmonicIndex"/> on <paramref name="channel"/>.</summary>
        private int Trace(int channel, int harmonicIndex)
        {
            // The harmonic must lie inside one channel's block of traces. Past the end of the
            // block, the computed number would land on the next channel's traces.
            UserModelUtils.CheckRange(harmonicIndex, NumTracesPerChannel);
            // Traces are laid out channel by channel in blocks of NumTracesPerChannel. If that
            // count is 4, channel 1 harmonic 2 maps to 1 * 4 + 2 = 6, and channel 0 harmonic 3
            // maps to 3.
            return channel * NumTracesPerChannel + harmonicIndex;
        }

        /// <summary>
        /// Casts both enums to their int values, so typed callers and int callers reach the same
        /// lookup.
        /// </summary>
        public void SetHarmonicVisible(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, bool visible) => SetHarmonicVisible((int)channel, (int)harmonicIndex, visible);

        /// <summary>Shows or hides the harmonic's trace of the channel in every data set.</summary>
        public void SetHarmonicVisible(int channel, int harmonicIndex, bool visible)
        {
            // The whole loop runs inside a single InvokeServices.DoInvoke call, as
            // GetHarmonicVisible and the cursor getters do, so every matching data set is changed
            // within one call.
            InvokeServices.DoInvoke(() =>
            {
                // ChannelIndex is compared with the harmonic, not with the flat trace number that
                // Trace computes. If no entry matches, nothing changes and no error is raised.
                foreach (GraphChannel gc in GraphChannels.Where(g => g.Channel == channel && g.ChannelIndex == harmonicIndex))
                    SetChannelVisible(gc, visible);
            });
        }

        public bool GetHarmonicVisible(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex) => GetHarmonicVisible((int)channel, (int)harmonicIndex);

        /// <summary>Whether the harmonic's trace of the channel shows: hidden in no data set.</summary>
        public bool GetHarmonicVisible(int channel, int harmonicIndex)
        {
            // LINQ's All returns true for an empty sequence, so a channel or harmonic with no
            // GraphChannel entries reads as visible. A single hidden data set is enough to return
            // false.
            return InvokeServices.DoInvoke(() => GraphChannels.Where(g => g.Channel == channel && g.ChannelIndex == harmonicIndex).All(IsChannelVisible));
        }

        /// <summary>
        /// Each getter from here on first maps (channel, harmonic) through Trace, so an
        /// out-of-range harmonic meets the range check before any data is read. It then defers to
        /// the inherited getter of the same kind for that one trace. The unit overloads pass the
        /// unit through unchanged.
        /// </summary>
        public double[] GetHarmonicXValues(int channel, int harmonicIndex) => GetXValues(Trace(channel, harmonicIndex));
        public double[] GetHarmonicXValues(int channel, int harmonicIndex, string unit) => GetXValues(Trace(channel, harmonicIndex), unit);
        public double[] GetHarmonicXValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex) => GetHarmonicXValues((int)channel, (int)harmonicIndex);
        public double[] GetHarmonicXValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, string unit) => GetHarmonicXValues((int)channel, (int)harmonicIndex, unit);
        public string[] GetHarmonicXText(int channel, int harmonicIndex) => GetXText(Trace(channel, harmonicIndex));
        public string[] GetHarmonicXText(int channel, int harmonicIndex, string unit) => GetXText(Trace(channel, harmonicIndex), unit);
        public string[] GetHarmonicXText(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex) => GetHarmonicXText((int)channel, (int)harmonicIndex);
        public string[] GetHarmonicXText(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, string unit) => GetHarmonicXText((int)channel, (int)harmonicIndex, unit);
        public double[] GetHarmonicYValues(int channel, int harmonicIndex) => GetYValues(Trace(channel, harmonicIndex));
        public double[] GetHarmonicYValues(int channel, int harmonicIndex, string unit) => GetYValues(Trace(channel, harmonicIndex), unit);
        public double[] GetHarmonicYValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex) => GetHarmonicYValues((int)channel, (int)harmonicIndex);
        public double[] GetHarmonicYValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, string unit) => GetHarmonicYValues((int)channel, (int)harmonicIndex, unit);
        public string[] GetHarmonicYText(int channel, int harmonicIndex) => GetYText(Trace(channel, harmonicIndex));
        public string[] GetHarmonicYText(int channel, int harmonicIndex, string unit) => GetYText(Trace(channel, harmonicIndex), unit);
        public string[] GetHarmonicYText(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex) => GetHarmonicYText((int)channel, (int)harmonicIndex);
        public string[] GetHarmonicYText(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, string unit) => GetHarmonicYText((int)channel, (int)harmonicIndex, unit);

        /// <summary>
        /// The same mapping serves the inherited GetAllXValues and GetAllYValues. Only numeric
        /// values, not text, are offered in this form.
        /// </summary>
        public double[] GetAllHarmonicXValues(int channel, int harmonicIndex) => GetAllXValues(Trace(channel, harmonicIndex));
        public double[] GetAllHarmonicXValues(int channel, int harmonicIndex, string unit) => GetAllXValues(Trace(channel, harmonicIndex), unit);
        public double[] GetAllHarmonicXValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex) => GetAllHarmonicXValues((int)channel, (int)harmonicIndex);
        public double[] GetAllHarmonicXValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, string unit) => GetAllHarmonicXValues((int)channel, (int)harmonicIndex, unit);
        public double[] GetAllHarmonicYValues(int channel, int harmonicIndex) => GetAllYValues(Trace(channel, harmonicIndex));
        public double[] GetAllHarmonicYValues(int channel, int harmonicIndex, string unit) => GetAllYValues(Trace(channel, harmonicIndex), unit);
        public double[] GetAllHarmonicYValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex) => GetAllHarmonicYValues((int)channel, (int)harmonicIndex);
        public double[] GetAllHarmonicYValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, string unit) => GetAllHarmonicYValues((int)channel, (int)harmonicIndex, unit);

        /// <summary>
        /// The acquisitionNumber overloads pass the acquisition to the inherited getter along with
        /// the mapped trace. Only the harmonic is range-checked here, not the acquisition number.
        /// </summary>
        public double[] GetHarmonicXValues(int channel, int harmonicIndex, int acquisitionNumber) => GetXValues(Trace(channel, harmonicIndex), acquisitionNumber);
        public double[] GetHarmonicXValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, int acquisitionNumber) => GetHarmonicXValues((int)channel, (int)harmonicIndex, acquisitionNumber);
        public double[] GetHarmonicXValues(int channel, int harmonicIndex, int acquisitionNumber, string xUnit) => GetXValues(Trace(channel, harmonicIndex), acquisitionNumber, xUnit);
        public double[] GetHarmonicXValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, int acquisitionNumber, string xUnit) => GetHarmonicXValues((int)channel, (int)harmonicIndex, acquisitionNumber, xUnit);
        public string[] GetHarmonicXText(int channel, int harmonicIndex, int acquisitionNumber) => GetXText(Trace(channel, harmonicIndex), acquisitionNumber);
        public string[] GetHarmonicXText(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, int acquisitionNumber) => GetHarmonicXText((int)channel, (int)harmonicIndex, acquisitionNumber);
        public string[] GetHarmonicXText(int channel, int harmonicIndex, int acquisitionNumber, string xUnit) => GetXText(Trace(channel, harmonicIndex), acquisitionNumber, xUnit);
        public string[] GetHarmonicXText(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, int acquisitionNumber, string xUnit) => GetHarmonicXText((int)channel, (int)harmonicIndex, acquisitionNumber, xUnit);
        public double[] GetHarmonicYValues(int channel, int harmonicIndex, int acquisitionNumber) => GetYValues(Trace(channel, harmonicIndex), acquisitionNumber);
        public double[] GetHarmonicYValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, int acquisitionNumber) => GetHarmonicYValues((int)channel, (int)harmonicIndex, acquisitionNumber);
        public double[] GetHarmonicYValues(int channel, int harmonicIndex, int acquisitionNumber, string yUnit) => GetYValues(Trace(channel, harmonicIndex), acquisitionNumber, yUnit);
        public double[] GetHarmonicYValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, int acquisitionNumber, string yUnit) => GetHarmonicYValues((int)channel, (int)harmonicIndex, acquisitionNumber, yUnit);
        public string[] GetHarmonicYText(int channel, int harmonicIndex, int acquisitionNumber) => GetYText(Trace(channel, harmonicIndex), acquisitionNumber);
        public string[] GetHarmonicYText(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, int acquisitionNumber) => GetHarmonicYText((int)channel, (int)harmonicIndex, acquisitionNumber);
        public string[] GetHarmonicYText(int channel, int harmonicIndex, int acquisitionNumber, string yUnit) => GetYText(Trace(channel, harmonicIndex), acquisitionNumber, yUnit);
        public string[] GetHarmonicYText(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, int acquisitionNumber, string yUnit) => GetHarmonicYText((int)channel, (int)harmonicIndex, acquisitionNumber, yUnit);

        /// <summary>
        /// NumTracesPerChannel is read once and stored in the wrapper. The wrapper keeps mapping
        /// with the count that was in force when GetValues was called.
        /// </summary>
        public IXyDistortionValues GetValues(SourceDataType dataType, int dataIndex) => new XyDistortionValues(GetData(dataType, dataIndex), NumTracesPerChannel);

        /// <summary>
        /// pointCount defaults to 1200 and goes to GetData unchanged, together with
        /// numberOfGraphPoints.
        /// </summary>
        public IXyDistortionValues GetValues(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount = 1200) =>
            new XyDistortionValues(GetData(dataType, dataIndex, numberOfGraphPoints, pointCount), NumTracesPerChannel);

        /// <summary>
        /// This is an explicit interface member. The inherited GetTraceStyles result is cast, so it
        /// must implement IXYDistortionTraceStyleCollection, or the cast throws
        /// InvalidCastException.
        /// </summary>
        IXYDistortionTraceStyleCollection IXYDistortionGraph.GetTraceStyles(SourceDataType dataType, int dataIndex) => (IXYDistortionTraceStyleCollection)GetTraceStyles(dataType, dataIndex);

        /// <summary>
        /// Reads the cursor model inside InvokeServices.DoInvoke and returns it as ICursorHarmonic.
        /// This member is reachable only through IXYDistortionGraph.
        /// </summary>
        ICursorHarmonic IXYDistortionGraph.PrimaryCursor => InvokeServices.DoInvoke(() => PrimaryCursorModel);

        /// <summary>
        /// Works like the primary cursor, but reads the secondary cursor model.
        /// </summary>
        ICursorHarmonic IXYDistortionGraph.SecondaryCursor => InvokeServices.DoInvoke(() => SecondaryCursorModel);

        /// <summary>The values of a data set of the graph by channel and harmonic: those of the harmonic's trace.</summary>
        private class XyDistortionValues : System.MarshalByRefObject, IXyDistortionValues
        {
            /// <summary>
            /// The class derives from MarshalByRefObject, so callers across an AppDomain boundary
            /// work through a proxy to this object. The field holds one data set's values in their
            /// flat trace order.
            /// </summary>
            private readonly IXYValues _values;
            /// <summary>
            /// The number of traces per channel, fixed at construction. It sets the block size that
            /// Trace multiplies by.
            /// </summary>
            private readonly int _traces;

            /// <summary>
            /// Stores both arguments exactly as given. Neither the values nor the trace count is
            /// checked here.
            /// </summary>
            public XyDistortionValues(IXYValues values, int traces)
            {
                _values = values;
                _traces = traces;
            }

            /// <summary>
            /// Uses the same mapping as the graph's own Trace, but against the stored count. With 4
            /// traces, ch 2 harmonic 1 gives 2 * 4 + 1 = 9.
            /// </summary>
            private int Trace(int ch, int harmonicIndex)
            {
                UserModelUtils.CheckRange(harmonicIndex, _traces);
                return ch * _traces + harmonicIndex;
            }

            /// <summary>
            /// Every getter maps (ch, harmonic) to a flat trace and forwards it to _values with the
            /// same unit and axis. When no axis is given, the left vertical axis is used.
            /// </summary>
            public double[] GetXValues(int ch, int harmonicIndex, VerticalAxis axis = VerticalAxis.Left) => _values.GetXValues(Trace(ch, harmonicIndex), axis);
            public double[] GetXValues(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, VerticalAxis axis = VerticalAxis.Left) => GetXValues((int)ch, (int)harmonicIndex, axis);
            public double[] GetXValues(int ch, int harmonicIndex, string xUnit, VerticalAxis axis = VerticalAxis.Left) => _values.GetXValues(Trace(ch, harmonicIndex), xUnit, axis);
            public double[] GetXValues(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, string xUnit, VerticalAxis axis = VerticalAxis.Left) => GetXValues((int)ch, (int)harmonicIndex, xUnit, axis);
            public string[] GetXText(int ch, int harmonicIndex, VerticalAxis axis = VerticalAxis.Left) => _values.GetXText(Trace(ch, harmonicIndex), axis);
            public string[] GetXText(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, VerticalAxis axis = VerticalAxis.Left) => GetXText((int)ch, (int)harmonicIndex, axis);
            public string[] GetXText(int ch, int harmonicIndex, string xUnit, VerticalAxis axis = VerticalAxis.Left) => _values.GetXText(Trace(ch, harmonicIndex), xUnit, axis);
            public string[] GetXText(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, string xUnit, VerticalAxis axis = VerticalAxis.Left) => GetXText((int)ch, (int)harmonicIndex, xUnit, axis);
            public double[] GetYValues(int ch, int harmonicIndex, VerticalAxis axis = VerticalAxis.Left) => _values.GetYValues(Trace(ch, harmonicIndex), axis);
            public double[] GetYValues(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, VerticalAxis axis = VerticalAxis.Left) => GetYValues((int)ch, (int)harmonicIndex, axis);
            public double[] GetYValues(int ch, int harmonicIndex, string yUnit, VerticalAxis axis = VerticalAxis.Left) => _values.GetYValues(Trace(ch, harmonicIndex), yUnit, axis);
            public double[] GetYValues(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, string yUnit, VerticalAxis axis = VerticalAxis.Left) => GetYValues((int)ch, (int)harmonicIndex, yUnit, axis);
            public string[] GetYText(int ch, int harmonicIndex, VerticalAxis axis = VerticalAxis.Left) => _values.GetYText(Trace(ch, harmonicIndex), axis);
            public string[] GetYText(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, VerticalAxis axis = VerticalAxis.Left) => GetYText((int)ch, (int)harmonicIndex, axis);
            public string[] GetYText(int ch, int harmonicIndex, string yUnit, VerticalAxis axis = VerticalAxis.Left) => _values.GetYText(Trace(ch, harmonicIndex), yUnit, axis);
            public string[] GetYText(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, string yUnit, VerticalAxis axis = VerticalAxis.Left) => GetYText((int)ch, (int)harmonicIndex, yUnit, axis);
        }
    }
}
