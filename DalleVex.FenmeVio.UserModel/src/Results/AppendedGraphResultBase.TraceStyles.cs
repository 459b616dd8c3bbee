/*
 * Hands out per-data-set trace style collections for the XY graph. GetTraceStyles turns a 1-based
 * data index into a DataSet and builds the nested collection for this result or, for the right
 * axis, for SecondaryResult. The collection picks a default style list by cycle index once at
 * construction; reads look up a custom style by a DataChannelInfo key and fall back to that
 * default, while writes copy the current style with one field changed and store it through the
 * result. Names, visibility and resets go to the result or its kind directly.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using DalleVex.API;
using DalleVex.Core;
using static DalleVex.Core.Services.FakeSpreadsheet;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Common;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.FenmeVio.UserModel.GraphModel;

namespace DalleVex.FenmeVio.UserModel.Results
{
    public partial class AppendedGraphResultBase : ResultBase
    {
        public IXYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke(() =>
            {
                // The public index is 1-based and DataSet's is 0-based: dataIndex 1 becomes
                // DataIndex 0.
                var dataset = new DataSet(dataType.ToDataType(), dataIndex - 1);
                // For Right the collection works on SecondaryResult's data and styles instead of
                // this result's.
                return new XYTraceStyleCollection(axis == VerticalAxis.Right? SecondaryResult : this, dataset);
            });
        }

        /// <summary>
        /// Trace styles for one data set. Custom styles are used when present, otherwise the
        /// default list for the set's cycle index. A trace is a channel; where a channel has
        /// several traces (a level and distortion graph's harmonics) the second index picks one,
        /// and the single-index members take its first.
        /// </summary>
        private class XYTraceStyleCollection : MarshalByRefObject, IXYTraceStyleCollection, IXYDistortionTraceStyleCollection
        {
            private readonly ResultBase _result;
            private readonly DataSet _dataset;
            /// <summary>
            /// Chosen once in the constructor, so later changes to the data set list don't move
            /// this collection to a different default list.
            /// </summary>
            private readonly int _cycleIndex;
            /// <summary>
            /// Default styles for _cycleIndex; its length also caps Count.
            /// </summary>
            private readonly TraceStyleList _defaultStyle;

            public XYTraceStyleCollection(ResultBase result, DataSet dataset)
            {
                _result = result;

                _dataset = dataset;

                // When DataIndex exceeds the number of data sets, the index itself serves as the
                // cycle index; e.g. 2 data sets and DataIndex 3 give cycle 3. With DataIndex 2 or
                // less the result maps the set to its cycle.
                if (_result.DataSets.Count < dataset.DataIndex )
                {
                    _cycleIndex = dataset.DataIndex;
                }
                else
                {
                    _cycleIndex = _result.GetCycleIndex(dataset);
                }

                _defaultStyle = result.GetDefaultTraceStyleList(_cycleIndex);
            }

            private DataInfoTraceStyleCollection CustomStyles
            {
                get
                {
                    // Read on every access, so custom styles stored after construction are seen.
                    return _result.ResultKind.CustomTraceStyles.Value;
                }
            }
            public int Count
            {
                get
                {
                    return InvokeServices.DoInvoke(() => 
                    {
                        // The smaller of the default list length and the result's
                        // MaxTraceStyleCount; e.g. 8 defaults with a cap of 6 gives 6, and trace
                        // indices are range-checked against this value.
                        return Math.Min(_defaultStyle.Length, _result.MaxTraceStyleCount);
                    });
                }
            }
            
            private TraceStyle GetTraceStyle(int traceIndex, int harmonicIndex)
            {
                // The range check comes before the lookup, so an out-of-range index fails even if
                // a custom style exists under that key.
                UserModelUtils.CheckRange(traceIndex, Count);
                TraceStyle ts;
                // The key is type, index, trace and the trace's harmonic (0 where a channel has
                // one trace), and the same key is used for writes.
                var key = new DataChannelInfo(_dataset.DataType, _dataset.DataIndex, traceIndex, harmonicIndex);
                if (CustomStyles.TryGetValue(key, out ts))
                {
                    return ts;
                }
                else
                {                    
                    // The fallback ignores harmonicIndex, so every harmonic of a trace shares that
                    // trace's default style.
                    return _defaultStyle[traceIndex].Value;
                }
            }

            private void SetTraceStyle(int traceIndex, int harmonicIndex, TraceStyle ts)
            {
                UserModelUtils.CheckRange(traceIndex, Count);

                DataChannelInfo dci = new DataChannelInfo(_dataset.DataType, _dataset.DataIndex, traceIndex, harmonicIndex);
                // Stored through the result rather than written into CustomStyles here.
                _result.SetDataInfoStyle(dci, ts);
            }
            
            public Color GetColor(int traceIndex) => GetColor(traceIndex, 0);

            public Color GetColor(int traceIndex, int harmonicIndex)
            {
                return InvokeServices.DoInvoke(() =>
                {
                    return GetTraceStyle(traceIndex, harmonicIndex).Color;
                });
            }

            public void SetColor(int traceIndex, Color color) => SetColor(traceIndex, 0, color);

            public void SetColor(int traceIndex, int harmonicIndex, Color color)
            {
                InvokeServices.DoInvoke(() =>
                {
                    var ts = GetTraceStyle(traceIndex, harmonicIndex);
                    // Read-modify-write: the current style, custom or default, is copied with only
                    // the color replaced, so a first change on a default stores a full custom
                    // entry.
                    SetTraceStyle(traceIndex, harmonicIndex, new TraceStyle(ts, color));
                });
            }
            
            public string GetName(int traceIndex) => GetName(traceIndex, 0);

            public string GetName(int traceIndex, int harmonicIndex)
            {
                return InvokeServices.DoInvoke(() =>
                {
                    UserModelUtils.CheckRange(traceIndex, Count);
                    var dci = new DataChannelInfo(_dataset.DataType, _dataset.DataIndex, traceIndex, harmonicIndex);
                    // The label comes from the result kind, built from the input's channel names
                    // and this trace's key.
                    return _result.ResultKind.GetDefaultLabel(_result.SetupContext.Inputs(_result.InputIndex).ChannelNames, dci, string.Empty);
                });
            }

            public void SetName(int traceIndex, string name) => SetName(traceIndex, 0, name);

            public void SetName(int traceIndex, int harmonicIndex, string name)
            {
                InvokeServices.DoInvoke(() =>
                {
                    UserModelUtils.CheckRange(traceIndex, Count);
                    var dci = new DataChannelInfo(_dataset.DataType, _dataset.DataIndex, traceIndex, harmonicIndex);
                    // Stored on the result kind under the same key that GetName builds.
                    _result.ResultKind.SetDataInfoChannelName(dci, name);
                });
            }


            public DashStyle GetLineStyle(int traceIndex) => GetLineStyle(traceIndex, 0);

            public DashStyle GetLineStyle(int traceIndex, int harmonicIndex)
            {
                return InvokeServices.DoInvoke(() =>
                {
                    return GetTraceStyle(traceIndex, harmonicIndex).LineStyle;
                });
            }

            public void SetLineStyle(int traceIndex, DashStyle lineStyle) => SetLineStyle(traceIndex, 0, lineStyle);

            public void SetLineStyle(int traceIndex, int harmonicIndex, DashStyle lineStyle)
            {
                InvokeServices.DoInvoke(() =>
                {
                    var ts = GetTraceStyle(traceIndex, harmonicIndex);
                    // Same copy-and-replace as SetColor, changing only the line style.
                    SetTraceStyle(traceIndex, harmonicIndex, new TraceStyle(ts, lineStyle));

                });
            }

            public int GetLineWidth(int traceIndex) => GetLineWidth(traceIndex, 0);

            public int GetLineWidth(int traceIndex, int harmonicIndex)
            {
                return InvokeServices.DoInvoke(() =>
                {
                    return GetTraceStyle(traceIndex, harmonicIndex).LineWidth;
                });
            }

            public void SetLineWidth(int traceIndex, int lineWidth) => SetLineWidth(traceIndex, 0, lineWidth);

            public void SetLineWidth(int traceIndex, int harmonicIndex, int lineWidth)
            {
                InvokeServices.DoInvoke(() =>
                {
                    var ts = GetTraceStyle(traceIndex, harmonicIndex);
                    // Same copy-and-replace as SetColor, changing only the line width.
                    SetTraceStyle(traceIndex, harmonicIndex, new TraceStyle(ts, lineWidth));
                });
            }

            public bool GetVisible(int traceIndex) => GetVisible(traceIndex, 0);

            public bool GetVisible(int traceIndex, int harmonicIndex)
            {
                return InvokeServices.DoInvoke(() =>
                {
                    // Visibility comes from the result's channel state, not from the trace style.
                    return _result.GetChannelVisible(_dataset, traceIndex, harmonicIndex);
                });
            }

            public void SetVisible(int traceIndex, bool visible) => SetVisible(traceIndex, 0, visible);

            public void SetVisible(int traceIndex, int harmonicIndex, bool visible)
            {
                InvokeServices.DoInvoke(() =>
                {
                    var dci = new DataChannelInfo(_dataset.DataType, _dataset.DataIndex, traceIndex, harmonicIndex);
                    // Set by key on the result, separately from the custom style map.
                    _result.SetChannelVisible(dci, visible);
                });
            }


            public void ResetTraceStyle(int traceIndex) => ResetTraceStyle(traceIndex, 0);

            public void ResetTraceStyle(int traceIndex, int harmonicIndex)
            {
                InvokeServices.DoInvoke(() =>
                {
                    var dci = new DataChannelInfo(_dataset.DataType, _dataset.DataIndex, traceIndex, harmonicIndex);
                    // Reset is handed to the result with the same key the style writes use.
                    _result.ResetTraceStyle(dci);
                });
            }
        }
    }
}
