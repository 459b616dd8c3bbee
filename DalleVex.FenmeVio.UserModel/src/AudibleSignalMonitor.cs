using System;
using System.Runtime.InteropServices;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.RealTime;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// The instrument's audible monitor as remote callers see it. Each change copies the project's
    /// monitor settings, alters the copy and sets it whole, so the settings' listeners hear of it
    /// (as the monitor dialog does).
    /// </summary>
    [ComVisible(true)]
    class AudibleSignalMonitor : MarshalByRefObject, IAudibleSignalMonitor
    {
        private static AudibleMonitorSettings Current => OmManager.Instance.Statebase.AudibleMonitorSettings.Value;

        private static void Change(Action<AudibleMonitorSettings> change)
        {
            InvokeServices.DoInvoke(() =>
            {
                var settings = new AudibleMonitorSettings(Current);
                change(settings);
                OmManager.Instance.Statebase.AudibleMonitorSettings.Value = settings;
            });
        }

        public TelviRixInputSelection InputSelection
        {
            get => InvokeServices.DoInvoke(() => (TelviRixInputSelection)Current.InputIndex);
            set => Change(s => s.InputIndex = (int)value);
        }

        public bool Enabled
        {
            get => InvokeServices.DoInvoke(() => Current.Enabled);
            set => Change(s => s.Enabled = value);
        }

        public AudibleMonitorGain Gain
        {
            get => InvokeServices.DoInvoke(() => Current.Gain);
            set => Change(s => s.Gain = value);
        }

        public AudibleMonitorSignalType SignalType
        {
            get => InvokeServices.DoInvoke(() => Current.SignalType);
            set => Change(s => s.SignalType = value);
        }

        public AudibleMonitorChannelMix GetChannelMix(InputChannelIndex ch)
        {
            return GetChannelMix((int)ch);
        }

        public AudibleMonitorChannelMix GetChannelMix(int ch)
        {
            CheckChannel(ch);
            return InvokeServices.DoInvoke(() => Current.ChannelMixSettings[ch]);
        }

        public void SetChannelMix(InputChannelIndex ch, AudibleMonitorChannelMix mapping)
        {
            SetChannelMix((int)ch, mapping);
        }

        public void SetChannelMix(int ch, AudibleMonitorChannelMix mapping)
        {
            CheckChannel(ch);
            Change(s => s.ChannelMixSettings[ch] = mapping);
        }

        /// <summary>
        /// The one channel heard on both monitor channels, as before channel mixes: reading gives
        /// the first channel that is heard at all; setting sends that channel to both sides and
        /// mutes the others.
        /// </summary>
        public InputChannelIndex ThdNResidualChannel
        {
            get => InvokeServices.DoInvoke(() =>
                (InputChannelIndex)Math.Max(0, Array.FindIndex(Current.ChannelMixSettings, m => m != AudibleMonitorChannelMix.None)));
            set
            {
                CheckChannel((int)value);
                Change(s =>
                {
                    for (int i = 0; i < s.ChannelMixSettings.Length; i++)
                        s.ChannelMixSettings[i] = i == (int)value ? AudibleMonitorChannelMix.LeftAndRight : AudibleMonitorChannelMix.None;
                });
            }
        }

        private static void CheckChannel(int ch)
        {
            if (ch < 0 || ch >= AudibleMonitorSettings.MaxChannels)
                throw new ArgumentOutOfRangeException(nameof(ch));
        }
    }
}
