/*
 * A perceptual result for the acquired PESQ waveform that can overlay dropouts. It takes the PESQ
 * context from the parent measurement. It keeps a ShowDropouts setting, and changes to that
 * setting trigger OnDataValueChanged. The same flag is reported as both ShowDropoutsInternal and
 * DropoutsVisible. GetDropouts asks the context for the dropout ranges of a graph channel's data
 * type and index.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel.Results
{
    [TelvirixPublicType]
    [TelvirixPublicInterface(typeof(IPesqAcquiredWaveformGraph))]
    [TelvirixPublicMethodOwner("Service.ExportPerChReportDataInterfaces", "DalleVex.FenmeVio.UserModel.Results.PesqAcquiredWaveformResult")]
    public class PesqAcquiredWaveformResult : PerceptualResult, IPesqAcquiredWaveformGraph
    {
        [TelvirixPublicProperty]
        public BoolSetting ShowDropoutsSetting { get; private set; }
        public PesqContext Context { get; private set; }

        public PesqAcquiredWaveformResultKind Config => (PesqAcquiredWaveformResultKind)ResultKind;

        internal PesqAcquiredWaveformResult(ResultParameters resultParameters, PesqAcquiredWaveformResultKind config) : base(resultParameters, config)
        {
            // The cast requires the parent measurement's context record to be a PesqContext; any
            // other type throws InvalidCastException.
            Context = (PesqContext)resultParameters.ParentMeasurement.ContextRecord;
            ShowDropoutsSetting = new BoolSetting(config.ShowDropouts);
            ShowDropoutsSetting.ValueChanged += _showDropouts_ValueChanged;
        }

        private void _showDropouts_ValueChanged(object sender, EventArgs e)
        {
            OnDataValueChanged();
        }

        public override bool ShowDropoutsInternal => ShowDropouts;

        [TelvirixPublicProperty(190, InspectableByUserInterface = true, PublicInspectable = true)]
        public bool ShowDropouts
        {
            get
            {
                return ShowDropoutsSetting.Value;
            }
            set
            {
                ShowDropoutsSetting.Value = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The handler is removed before the setting is disposed, so the setting no longer
            // refers to this result.
            ShowDropoutsSetting.ValueChanged -= _showDropouts_ValueChanged;
            ShowDropoutsSetting.Dispose();
            ShowDropoutsSetting = null;
            Context = null;

            base.Dispose(disposing);
        }

        internal override void GetDropouts(GraphChannel gc, out double[] start, out double[] end)
        {
            var d = Context.GetDropouts(gc.DataType, gc.DataIndex);

            // With no dropout data, both outputs are empty arrays rather than null; otherwise the
            // stored start and end arrays for gc.Channel are returned directly.
            if (d == null)
            {
                start = new double[0];
                end = new double[0];
            }
            else
            {
                start = d.dropStart[gc.Channel];
                end = d.dropEnd[gc.Channel];
            }
        }

        public override bool DropoutsVisible => ShowDropouts;
    }
}
