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
        /// <summary>
        /// dataIndex is 1-based. With the right axis, styles come from SecondaryResult.
        /// </summary>
        public IXYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke(() =>
            {
                var dataset = new DataSet(dataType.ToDataType(), dataIndex - 1);
                // If the right axis is asked for with no secondary result, null is passed as the
                // result and the constructor throws.
                return new XYTraceStyleCollection(axis == VerticalAxis.Right? SecondaryResult : this, dataset);
            });
        }

        /// <summary>
        /// Trace styles for one data set. Custom styles are used when present, otherwise the
        /// default list for the set's cycle index.
        /// </summary>
        private class XYTraceStyleCollection : MarshalByRefObject, IXYTraceStyleCollection
        {
            private readonly ResultBase _result;
            private readonly DataSet _dataset;
            private readonly int _cycleIndex;
            private readonly TraceStyleList _defaultStyle;

            public XYTraceStyleCollection(ResultBase result, DataSet dataset)
            {
                _result = result;

                _dataset = dataset;

                // When the set's index is beyond the data sets held, the index itself is used as
                // the cycle. Otherwise the result's cycle index for the set is used.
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
                    return _result.ResultKind.CustomTraceStyles.Value;
                }
            }
            public int Count
            {
                get
                {
                    return InvokeServices.DoInvoke(() => 
                    {
                        // Capped at the smaller of the default list length and the result's
                        // maximum style count.
                        return Math.Min(_defaultStyle.Length, _result.MaxTraceStyleCount);
                    });
                }
            }
            
            private TraceStyle GetTraceStyle(int traceIndex)
            {
                UserModelUtils.CheckRange(traceIndex, Count);
                TraceStyle ts;
                // The key is type, index and trace, with the last field always 0, and the same key
                // is used for writes.
                var key = new DataChannelInfo(_dataset.DataType, _dataset.DataIndex, traceIndex, 0);
                if (CustomStyles.TryGetValue(key, out ts))
                {
                    return ts;
                }
                else
                {                    
                    // Used when no custom style exists for this trace.
                    return _defaultStyle[traceIndex].Value;
                }
            }

            private void SetTraceStyle(int traceIndex, TraceStyle ts)
            {
                UserModelUtils.CheckRange(traceIndex, Count);

                DataChannelInfo dci = new DataChannelInfo(_dataset.DataType, _dataset.DataIndex, traceIndex,0);
                _result.SetDataInfoStyle(dci, ts);
            }
            
            public Color GetColor(int traceIndex)
            {
                return InvokeServices.DoInvoke(() =>
                {
                    return GetTraceStyle(traceIndex).Color;
                });
            }

            public void SetColor(int traceIndex, Color color)
            {
                InvokeServices.DoInvoke(() =>
                {
                    var ts = GetTraceStyle(traceIndex);
                    // A copy is made with the color changed and the other fields kept.
                    SetTraceStyle(traceIndex, new TraceStyle(ts, color));
                });
            }
            
            public string GetName(int traceIndex)
            {
                return InvokeServices.DoInvoke(() =>
                {
                    UserModelUtils.CheckRange(traceIndex, Count);
                    var dci = new DataChannelInfo(_dataset.DataType, _dataset.DataIndex, traceIndex, 0);
                    // Returns the default label from the input's channel names. Custom names set
                    // by SetName are not read here.
                    return _result.ResultKind.GetDefaultLabel(_result.SetupContext.Inputs(_result.InputIndex).ChannelNames, dci, string.Empty);
                });
            }

            public void SetName(int traceIndex, string name)
            {
                InvokeServices.DoInvoke(() =>
                {
                    UserModelUtils.CheckRange(traceIndex, Count);
                    var dci = new DataChannelInfo(_dataset.DataType, _dataset.DataIndex, traceIndex, 0);
                    _result.ResultKind.SetDataInfoChannelName(dci, name);
                });
            }


            public DashStyle GetLineStyle(int traceIndex)
            {
                return InvokeServices.DoInvoke(() =>
                {
                    return GetTraceStyle(traceIndex).LineStyle;
                });
            }

            public void SetLineStyle(int traceIndex, DashStyle lineStyle)
            {
                InvokeServices.DoInvoke(() =>
                {
                    var ts = GetTraceStyle(traceIndex);
                    SetTraceStyle(traceIndex, new TraceStyle(ts, lineStyle));

                });
            }

            public int GetLineWidth(int traceIndex)
            {
                return InvokeServices.DoInvoke(() =>
                {
                    return GetTraceStyle(traceIndex).LineWidth;
                });
            }

            public void SetLineWidth(int traceIndex, int lineWidth)
            {
                InvokeServices.DoInvoke(() =>
                {
                    var ts = GetTraceStyle(traceIndex);
                    SetTraceStyle(traceIndex, new TraceStyle(ts, lineWidth));
                });
            }

            public bool GetVisible(int traceIndex)
            {
                return InvokeServices.DoInvoke(() =>
                {
                    return _result.GetChannelVisible(_dataset, traceIndex, 0);
                });
            }

            public void SetVisible(int traceIndex, bool visible)
            {
                InvokeServices.DoInvoke(() =>
                {
                    // The visibility and reset calls do not range-check traceIndex, unlike the
                    // style getters and setters.
                    var dci = new DataChannelInfo(_dataset.DataType, _dataset.DataIndex, traceIndex, 0);
                    _result.SetChannelVisible(dci, visible);
                });
            }


            public void ResetTraceStyle(int traceIndex)
            {
                InvokeServices.DoInvoke(() =>
                {
                    var dci = new DataChannelInfo(_dataset.DataType, _dataset.DataIndex, traceIndex, 0);
                    _result.ResetTraceStyle(dci);
                });
            }
        }
    }
}
