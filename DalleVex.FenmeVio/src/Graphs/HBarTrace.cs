/*
 * Wraps a horizontal bar series as a chart trace that holds one value plus its display text, split
 * into value and unit parts. It pairs the bar with a LimitPoint that draws and hit-tests a limit
 * marker. UpdateValue feeds both the series and the text, and Clear resets them to a placeholder
 * in the graph's x-axis unit.
 */
using System;
using System.Drawing;
using Steema.TeeChart.Styles;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.Components;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Core;
using DalleVex.FenmeVio.Controls;
using System.Diagnostics.CodeAnalysis;

namespace DalleVex.FenmeVio.Graphs
{
    internal class HBarTrace : Trace
    {
        
        protected HBarSeries series;
        private LimitPoint limit;
        private Graph _graph;
        private bool disposed;

        public HBarTrace(Graph graph, GraphChannel gc, HBarSeries series, MeterChannelKind mc, Action<int, double, bool> setLimit, Func<LimitType, bool> enabledLimit)            
            : base(gc, series)
        {
            this.series = (HBarSeries)Series;
            _graph = graph;
            // setLimit and enabledLimit are handed on unchanged to the limit marker.
            limit = new LimitPoint(graph, gc, mc, setLimit, enabledLimit);
        }


        public double? Origin
        {
            set { series.Origin = value; }
            get { return series.Origin; }
        }

        protected override void Dispose(bool disposing)
        {
            // The disposed flag makes repeat calls no-ops. The finally block still runs base
            // disposal if disposing the series or the limit throws.
            if (!disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (series != null)
                        {
                            ((System.ComponentModel.Component)series).Dispose();
                            series = null;
                        }
                        if (limit != null)
                        {
                            limit.Dispose();
                            limit = null;
                        }
                    }
                    disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        internal void UpdateValue(double val, string text)
        {
            series.x = val;
            Text = text;

            // Splits at the last space. "12.5 dB" gives afterSpace 5, unit "dB" and value "12.5".
            // Text without a space gives index 0, so the whole text becomes the value and the unit
            // is empty.
            int afterSpace = text.LastIndexOf(' ') + 1;

            if (afterSpace > 0)
            {
                UnitPartText = text.Substring(afterSpace);
                ValuePartText = text.Substring(0, text.Length - UnitPartText.Length - 1);
            }
            else
            {
                UnitPartText = string.Empty;
                ValuePartText = text;
            }
        }


        protected internal string Text { protected set; get; }

        protected internal string ValuePartText { protected set; get; }

        protected internal string UnitPartText { protected set; get; }

        internal double Value
        {
            get { return series.x; }
        }

        public void AlloweLimitDrag(bool lower, bool upper)
        {
            limit.AllowLimitDrag(lower, upper);
        }

        public override void Clear()
        {
            base.Clear();
            string unitstr = UnitServices.GetUnitString(_graph.InternalXAxis.DisplayUnit);
            // With an empty unit string the text is "---- ", which splits into value "----" and an
            // empty unit.
            UpdateValue(double.NaN, "---- " + unitstr);
        }

        public Rectangle ValueRect
        {
            get { return series.ValueRect; }
        }

        internal override void DrawLimit(Graphics gr, Pen tracePen, SolidBrush traceBrush)
        {
            // Limit drawing is delegated to the marker, using the trace's own pen and brush.
            limit.Draw(gr, tracePen, traceBrush);
        }

        public int BarHeight(int height)
        {
            return series.BarHeight(height);
        }

        public bool IsLimitPoint(Point location)
        {
            return limit.IsPointLocation(location);
        }
    }

}
