/*
 * Wraps a vertical bar series as a chart trace that shows one value at an x position, and dims the
 * bar when it marks the fundamental.
 */
using System.Drawing;
using Steema.TeeChart.Styles;


namespace DalleVex.FenmeVio.Graphs
{
    internal class DistortionBarTrace : Trace
    {
        private readonly VBarSeries series;
        private int extraAlpha;

        public DistortionBarTrace(Steema.TeeChart.Chart chart, UserModel.Results.GraphChannel gc, int spacing = 2)
            : base(gc, new VBarSeries(chart, spacing))
        {
            series = (VBarSeries)Series;
        }


        internal virtual void UpdateValue(double yvalue, double xvalue, bool fund)
        {
            series.yvalue = yvalue;
            series.xvalue = xvalue;
            // A fundamental bar gets 40 less alpha than the base trace colour: if the base gives
            // 200, it draws at 160. Other bars keep the base alpha.
            extraAlpha = fund ? -40 : 0;
        }

        internal override int GetColorAlpha(Om.Common.SelectedState selected, bool passedLimit)
        {
            int alpha = base.GetColorAlpha(selected, passedLimit);
            alpha += extraAlpha;
            return alpha;
        }


        public Rectangle ValueRect
        {
            get { return series.ValueRect; }
        }

        public override void Clear()
        {
            base.Clear();
            // NaN marks the bar as empty after clearing.
            series.yvalue = double.NaN;
        }
    }
}
