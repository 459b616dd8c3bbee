/*
 * Draws an amplifier correction graph with two curves: the gain is plotted against the left axis
 * and the phase against the right axis. Before drawing, each curve is resampled to one point per
 * horizontal pixel and then stroked as a single path. Initialize must run first. It subscribes to
 * the speaker channel and response events, binds three axis models to the graph kind's axes, and
 * builds the trace list. When the response changes, or the channel changes while no valid response
 * exists, the traces are rebuilt for the current channel. Dispose removes the handlers that
 * Initialize added.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.GraphModel;
using DalleVex.FenmeVio.Properties;

namespace DalleVex.FenmeVio.Graphs
{
    internal class AmplifierCorrectionGraph : Graph
    {
        public override string Title => Resources.AmplifierGainGraph;

        internal AxisModel XAxisModel;
        internal AxisModel LeftAxisModel;
        internal AxisModel RightAxisModel;

        /// <summary>
        /// After BuildTraces this holds two entries: index 0 is gain and index 1 is phase.
        /// DrawTraces reads them by those positions, so their order must be kept.
        /// </summary>
        List<DisconnectedTrace> _traces;

        private AmplifierCorrectionGraphKind _graphKind;
        private InputChannelSetting _speakerChannel;
        /// <summary>
        /// This is the channel the current traces were built for. ResponseChanged compares it with
        /// the speaker channel value to decide whether a rebuild is needed.
        /// </summary>
        private int _amplChannel;

        internal void Initialize(AmplifierCorrectionGraphKind graphKind, InputChannelSetting speakerVoltageChannel, ICustomKind_ReadOnly<ReferencedValues> unitrefs)
        {
            Chart.Header.Visible = false;
            base.Initialize(null, unitrefs);

            _graphKind = graphKind;
            _speakerChannel = speakerVoltageChannel;
            _speakerChannel.ValueChanged += SpeakerChannelChanged;
            // The channel is captured here so that BuildTraces can pick its colour and channel
            // info before any change event fires.
            _amplChannel = _speakerChannel.Value;

            _graphKind.ComplexGainResp.ValueChanged += ResponseChanged;
            _graphKind.GraphChanged += GraphChanged;

            XAxisModel = new AxisModel(AxisType.X, unitrefs, true, true, null);
            LeftAxisModel = new AxisModel(AxisType.Y, unitrefs, true, true, null);
            RightAxisModel = new AxisModel(AxisType.Y2, unitrefs, true, true, null);
            XAxisModel.Connect(null, graphKind.XAxis);
            LeftAxisModel.Connect(null, graphKind.LeftAxis);
            RightAxisModel.Connect(null, graphKind.RightAxis);
            // The axes must be connected before BuildTraces runs, because the trace titles read
            // AxisName from the left and right models.
            ConnectAxis(null, XAxisModel, LeftAxisModel, RightAxisModel);

            BuildTraces();
        }

        void SpeakerChannelChanged(object sender, EventArgs e)
        {
            // While the graph kind reports a valid response, a channel change does not rebuild the
            // traces here; ResponseChanged picks up the new channel on the next response update.
            if (!_graphKind.IsValidResponse)
            {
                _amplChannel = _speakerChannel.Value;
                BuildTraces();
            }
        }

        private void BuildTraces()
        {
            if (_traces != null)
            {
                _traces.Clear();
            }
            // The colour is taken from the style list indexed by channel, so gain and phase share
            // it. The phase trace is told apart only by its dashed line.
            var color = OmManager.Instance.Statebase.TraceStyleList[_amplChannel].Value;
            _traces = new List<DisconnectedTrace>
            {
                new DisconnectedTrace(_speakerChannel.Text + " (" + LeftAxisModel.AxisName + ")", color, new DataChannelInfo(_amplChannel, 0)),
                new DisconnectedTrace(_speakerChannel.Text + " (" + RightAxisModel.AxisName + ")", new TraceStyle(color, DashStyle.Dash), new DataChannelInfo(_amplChannel, 1)),
            };
        }

        private void GraphChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void ResponseChanged(object sender, EventArgs e)
        {
            // Traces are rebuilt only when the channel has actually moved. The repaint below
            // happens on every response change.
            if(_amplChannel != _speakerChannel.Value)
            {
                _amplChannel = _speakerChannel.Value;
                BuildTraces();
            }
            
            Invalidate();
        }

        protected override void DrawTraces(System.Drawing.Graphics g)
        {
            var refs = unitReferences.Value;

            // A null result skips that curve, so either curve may be missing while the other is
            // still drawn.
            var gain = _graphKind.GetGain(refs);
            if (gain != null)
            {
                DrawTrace(g, _traces[0].TraceStyle, InternalYAxis, gain.XValues, gain.YValues);
            }

            var phase = _graphKind.GetPhase(refs);
            if (phase != null)
            {
                DrawTrace(g, _traces[1].TraceStyle, InternalY2Axis, phase.XValues, phase.YValues);
            }
        }

        private void DrawTrace(Graphics g, TraceStyle trace, Axis yaxis, double[] xvals, double[] yvals)
        {
            if (yvals == null || yvals.Length == 0)
            {
                return;
            }

            double[] x, y;
            // Samples are taken at AxisSize + 1 points between the axis minimum and maximum,
            // following its log setting. For example, a 400-pixel axis gives 401 samples.
            Interpolation.InterpolatePoints(InterpolationType.Interpolate, InternalXAxis.AxisSize + 1, XAxisModel.Minimum, XAxisModel.Maximum, XAxisModel.IsLog, xvals, yvals, out x, out y, true);

            var axX = new FastLineTrace.AxisParams(InternalXAxis);
            var axY = new FastLineTrace.AxisParams(yaxis);
            using (var plist = new PointList())
            {
                plist.Init(axX, axY, true);

                // When interpolation produces no output, nothing is drawn for this curve.
                if (x == null)
                {
                    return;
                }

                for (var i = 0; i < x.Length; i++)
                {
                    var valueX = x[i];
                    var valueY = y[i];
                    FastLineTrace.FixupMinMax(ref valueY, InternalYAxis.IsLog, UnitServices.IsDb(InternalYAxis.DisplayUnit));
                    plist.Add(valueX, valueY);
                }

                if (plist.Count > 0)
                {
                    using (var path = new GraphicsPath())
                    {
                        plist.PointsToPath(path);
                        using (Pen pen = new Pen(trace.Color, trace.LineWidth))
                        {
                            pen.DashStyle = trace.LineStyle;
                            g.DrawPath(pen, path);
                        }
                    }
                }
            }

        }

        protected override void DrawTitle(System.Drawing.Graphics gr)
        {
            // Empty meathod so no graph title
        }

        public override System.Collections.Generic.IEnumerable<DisconnectedTrace> DisconnectedTraces
        {
            get { return _traces; }
        }

        protected override void DrawCursors(System.Drawing.Graphics g)
        {
            //do nothing
        }

        /// <summary>
        /// There is no hit-testing on this graph: a point never resolves to a trace.
        /// </summary>
        public override Trace GetTraceAtPoint(System.Drawing.Point point)
        {
            return null; 
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // The axis models are owned by this graph, so they are disposed here along with the
            // base control.
            XAxisModel.Dispose();
            LeftAxisModel.Dispose();
            RightAxisModel.Dispose();
            _speakerChannel.ValueChanged -= SpeakerChannelChanged;
            _speakerChannel = null;
            _graphKind.ComplexGainResp.ValueChanged -= ResponseChanged;
            _graphKind.GraphChanged -= GraphChanged;
        }

        protected override GraphPropertiesDialog CreateGraphPropertiesDialog()
        {
            return new GraphPropertiesDialog(null, XAxisModel, LeftAxisModel, RightAxisModel);
        }
    }

    /// <summary>
    /// This class holds the title, style and channel info for one trace. Its properties are set
    /// only by the constructor.
    /// </summary>
    internal class DisconnectedTrace
    {
        public DisconnectedTrace(string title, TraceStyle ts, DataChannelInfo dci)
        {
            Title = title;
            TraceStyle = ts;
            DataInfo = dci;
        }

        public String Title { get; private set; }
        public TraceStyle TraceStyle { get; private set; }
        public DataChannelInfo DataInfo { get; private set; }
    }
}
