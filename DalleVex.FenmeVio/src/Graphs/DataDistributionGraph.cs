/*
 * Shows, for each channel, a horizontal bar for a mean value and its spread, taken from the latest
 * meter reading. Each bar trace is built with the result's set limit and enabled limit. On every
 * data update, each channel's mean and deviation are converted to the X axis display unit and
 * passed to its trace. A trace is cleared when there is no reading or the reading has no value for
 * its channel. Margins are then adjusted and the control is redrawn.
 */
using System.Text;
using System.Linq;
using System.Windows.Forms;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.Graphs
{
    internal class DataDistributionGraph : HorizontalBar
    {
        private System.ComponentModel.IContainer components;

        public DataDistributionGraph() : base()
        {
            InitializeComponent();
        }
        protected override HBarTrace CreateBarTrace(Steema.TeeChart.Chart chart, UserModel.Results.GraphChannel gc, MeterChannelKind mc)
        {
            return new DistributionBarTrace(this, gc, mc, _result.SetLimit, _result.EnabledLimit);
        }
        internal override void OnUpdateData()
        {
            var reading = LatestReading?.AsMeter();
            if (reading == null)
            {
                foreach (DistributionBarTrace t in traces)
                    t.Clear();
            }
            else
            {
                // Without extra arguments, a NaN array sized to the reading stands in for the
                // deviations.
                var std = (double[])reading.ExtraArgs ?? CoreUtils.ToArray(double.NaN, reading.Length);
                var displayUnit = InternalXAxis.DisplayUnit;
                foreach (DistributionBarTrace t in traces)
                {
                    // A channel index at or beyond the reading's length has no value, so its trace
                    // is cleared.
                    if (reading.Length > t.Channel)
                    {
                        var mean = reading[t.Channel];
                        var stdev = std[t.Channel];
                        var meanX = UnitServices.ConvertTo(unitReferences.Value, mean, reading.Unit, displayUnit);
                        // The deviation is converted as a difference of converted endpoints so
                        // offset units stay right: a mean of 20 °C with deviation 1 becomes 68 °F
                        // and 69.8 °F, giving 1.8 °F rather than 33.8.
                        var stdevX = UnitServices.ConvertTo(unitReferences.Value, mean + stdev, reading.Unit, displayUnit) - meanX;
                        var meanString = UnitServices.GetString(meanX, stdevX, displayUnit);
                        t.UpdateValue(meanX, stdevX, meanString);
                    }
                    else
                        t.Clear();
                }
            }
            // Runs after both the cleared and the updated branches.
            AdjustMargins(Width);
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
