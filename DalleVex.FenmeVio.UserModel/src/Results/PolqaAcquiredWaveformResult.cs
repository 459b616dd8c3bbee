/*
 * Wraps a perceptual result with a ShowVAD toggle that also drives dropout display. The
 * constructor takes the parent measurement's context record as a PolqaContext and seeds the toggle
 * from the config. Each toggle change raises OnDataValueChanged. GetDropouts reads per-channel
 * start and end arrays from that context, and Dispose detaches the handler before releasing the
 * setting.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel.Results
{
    public class PolqaAcquiredWaveformResult : PerceptualResult, IPolqaAcquiredWaveformGraph
    {
        public BoolSetting ShowVadSetting { get; private set; }
        public PolqaContext Context { get; private set; }


        internal PolqaAcquiredWaveformResult(ResultParameters resultParameters, PolqaAcquiredWaveformResultKind config) : base(resultParameters, config)
        {
            // A hard cast, so a context record of any other type throws InvalidCastException here.
            Context = (PolqaContext) resultParameters.ParentMeasurement.ContextRecord;
            ShowVadSetting = new BoolSetting(config.ShowVAD);
            // This subscription is removed in Dispose, so toggling ShowVAD refreshes the result's
            // data only while it is alive.
            ShowVadSetting.ValueChanged += _showVAD_ValueChanged;

        }

        public Om.Common.IBoolKind_ReadOnly ShowVadActive => ((PolqaAcquiredWaveformResultKind)ResultKind).ShowVADActive;

        private void _showVAD_ValueChanged(object sender, EventArgs e)
        {
            OnDataValueChanged();
        }

        /// <summary>
        /// ShowDropoutsInternal and DropoutsVisible both follow ShowVAD, so one toggle controls
        /// both.
        /// </summary>
        public override bool ShowDropoutsInternal
        {
            get
            {
                return ShowVAD;
            }
        }

        public bool ShowVAD
        {
            get
            {
                return ShowVadSetting.Value;
            }
            set
            {
                ShowVadSetting.Value = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribe first so the setting stops holding a reference to this result once it is
            // disposed.
            ShowVadSetting.ValueChanged -= _showVAD_ValueChanged;
            ShowVadSetting.Dispose();
            ShowVadSetting = null;

            Context = null;
            base.Dispose(disposing);
        }

        internal override void GetDropouts(GraphChannel gc, out double[] start, out double[] end)
        {
            PolqaContext.DropoutData dropout = Context.GetDropouts(gc.DataType, gc.DataIndex);

            // The cast to object forces a reference null check that bypasses any overloaded == on
            // DropoutData.
            if ((object)dropout == null)
            {
                // With no data for this channel's type and index, callers get empty arrays rather
                // than null.
                start = new double[0];
                end = new double[0];
                return;
            }

            // Both tables are indexed by the same gc.Channel.
            start = dropout.dropStart[gc.Channel];
            end = dropout.dropEnd[gc.Channel];
        }

        public override bool DropoutsVisible
        {
            get
            {
                return ShowVAD;
            }
        }
    }
}
