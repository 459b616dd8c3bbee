/*
 * Bundles a meter's upper and lower limit collections with a first-channel tracking flag, and
 * raises one event when any of them changes. The constructor hooks both the
 * PassedLimitChecksChanged and EnabledChanged events of each collection to a single forwarding
 * handler. Clear resets every channel's limits in one batched commit, and Dispose unhooks,
 * disposes and nulls each member, so Upper and Lower return null afterwards.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Settings;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using System;
using System.Collections.Generic;

namespace DalleVex.FenmeVio.UserModel.Results
{
    public class MeterLimits : MarshalByRefObject, IMeterLimits, IDisposable
    {
        private readonly MeterKind _meter;
        internal MeterLimitValueCollection UpperLimit { get; private set; }
        internal MeterLimitValueCollection LowerLimit { get; private set; }
        internal BoolSetting TrackFirstChannelSetting { get; private set; }

        internal MeterLimits(MeterKind meterKind, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
        {
            _meter = meterKind;
            // The boolean argument is true for the upper collection and false for the lower one,
            // and both collections share the same unit references.
            UpperLimit = new MeterLimitValueCollection(meterKind, true, unitRefs);
            UpperLimit.PassedLimitChecksChanged += Limit_PassedLimitChecksChanged;
            // EnabledChanged goes to the same handler, so turning a limit on or off also raises
            // PassedLimitChecksChanged.
            UpperLimit.EnabledChanged += Limit_PassedLimitChecksChanged;
            LowerLimit = new MeterLimitValueCollection(meterKind, false, unitRefs);
            LowerLimit.PassedLimitChecksChanged += Limit_PassedLimitChecksChanged;
            LowerLimit.EnabledChanged += Limit_PassedLimitChecksChanged;
            TrackFirstChannelSetting = new BoolSetting(meterKind.TrackFirstCh);
        }

        private void OnPassedLimitChecksChanged()
        {
            PassedLimitChecksChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The original sender is dropped, so subscribers always receive this MeterLimits as the
        /// sender and cannot tell which collection changed.
        /// </summary>
        private void Limit_PassedLimitChecksChanged(object sender, EventArgs e)
        {
            OnPassedLimitChecksChanged();
        }

        internal event EventHandler PassedLimitChecksChanged;

        public bool TrackFirstChannel
        {
            get => TrackFirstChannelSetting.Value;
            set => TrackFirstChannelSetting.Value = value;
        }

        public void Clear()
        {
            // Two changes are collected per channel and committed together, so a meter with 3
            // channels commits 6 ScalarChanges in one CommitMultipleChanges call.
            InvokeServices.DoInvoke(new InvokeServices.MethodInvoke2(() =>
            {
                List<StatebaseChange> changes = new List<StatebaseChange>();

                var channels = _meter.MeterChannels;
                for (int i = 0; i < channels.Length; i++)
                {
                    changes.Add(new ScalarChange(channels[i].LowerLimit, (double)Double.NaN));
                    changes.Add(new ScalarChange(channels[i].UpperLimit, (double)Double.NaN));
                }

                OmManager.Instance.CommitMultipleChanges(changes, false);
            }));
        }

        public IMeterLimit Upper => UpperLimit;

        public IMeterLimit Lower => LowerLimit;

        public void Dispose()
        {
            // Each collection is unhooked before it is disposed, so no further events reach this
            // object.
            UpperLimit.PassedLimitChecksChanged -= Limit_PassedLimitChecksChanged;
            UpperLimit.EnabledChanged -= Limit_PassedLimitChecksChanged;
            UpperLimit.Dispose();
            UpperLimit = null;
            LowerLimit.PassedLimitChecksChanged -= Limit_PassedLimitChecksChanged;
            LowerLimit.EnabledChanged -= Limit_PassedLimitChecksChanged;
            LowerLimit.Dispose();
            LowerLimit = null;
            TrackFirstChannelSetting.Dispose();
            TrackFirstChannelSetting = null;
        }
    }
}
