using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.BT;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.Om.Bluetooth2;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.Om.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The A2DP codecs the instrument offers or takes when it connects, each with its options, in
    /// the order it tries them (each codec's DisplayIndex). The older API named one codec and one
    /// sample rate: those are the first enabled codec and the SBC rate.
    /// </summary>
    public class BluetoothCodecSettingsCollectionKind : ContainerKind
    {
        public BluetoothCodecSettingsCollectionKind(string name = "CodecSettings")
            : base(name)
        {
            Sbc = Add(new SbcCodecSettingsKind());
            Aptx = Add(new AptxCodecSettingsKind());
            AptxLowLatency = Add(new AptxLowLatencyCodecSettingsKind());
            AptxHd = Add(new AptxHdCodecSettingsKind());
            Aac = Add(new AacCodecSettingsKind());
            ModuleVersionKind = AddTransient(new EnumKind<BluetoothModuleVersion>("ModuleVersion", BluetoothModuleVersion.None));
        }

        public SbcCodecSettingsKind Sbc { get; }

        public AptxCodecSettingsKind Aptx { get; }

        public AptxLowLatencyCodecSettingsKind AptxLowLatency { get; }

        public AptxHdCodecSettingsKind AptxHd { get; }

        public AacCodecSettingsKind Aac { get; }

        /// <summary>The Bluetooth module the instrument has, which decides the options it shows; the instrument's part sets it.</summary>
        public EnumKind<BluetoothModuleVersion> ModuleVersionKind { get; }

        public BluetoothModuleVersion ModuleVersion
        {
            get { return ModuleVersionKind.Value; }
        }

        private IEnumerable<BluetoothCodecSettingsKind> Codecs
        {
            get { return new BluetoothCodecSettingsKind[] { Sbc, Aptx, AptxLowLatency, AptxHd, Aac }; }
        }

        /// <summary>The codecs in the order they are offered (by DisplayIndex; equal indexes keep the collection's order).</summary>
        public IEnumerable<BluetoothCodecSettingsKind> GetCodecOrder()
        {
            return Codecs.OrderBy(c => c.DisplayIndex.Value).ToList();
        }

        /// <summary>Numbers the given codecs 0, 1, ... in the order given, in one transaction.</summary>
        public void SetCodecOrder(IEnumerable<BluetoothCodecSettingsKind> order)
        {
            ChangeBatch.Commit(order.Select((codec, i) => (StatebaseChange)new ScalarChange(codec.DisplayIndex, i)).ToList());
        }

        /// <summary>Whether the collection has settings for the codec.</summary>
        public bool IncludeCodec(BluetoothA2dpCodec codec)
        {
            return Find(codec) != null;
        }

        /// <summary>The first enabled codec of the order (SBC when none is enabled); setting it enables it and moves it first.</summary>
        public BluetoothA2dpCodec LegacyApiCodecValue
        {
            get
            {
                BluetoothCodecSettingsKind first = GetCodecOrder().FirstOrDefault(c => c.Enabled.Value);
                return first == null ? BluetoothA2dpCodec.SBC : first.A2dpCodec;
            }
            set
            {
                BluetoothCodecSettingsKind codec = Find(value) ?? throw APError.InvalidArgument.MakeException();
                var order = GetCodecOrder().Where(c => c != codec).ToList();
                order.Insert(0, codec);
                using (ChangeBatch.Open())
                {
                    codec.Enabled.Value = true;
                    SetCodecOrder(order);
                }
            }
        }

        /// <summary>The highest SBC sample rate offered; setting it offers that rate alone.</summary>
        public BluetoothA2dpSampleRate LegacyApiSampleRateValue
        {
            get { return (BluetoothA2dpSampleRate)(int)Sbc.SampleFreq.Value.GetHighestSelectedSampleRate(); }
            set { Sbc.SampleFreq.Value = ((BluetoothSbcSampleRate)(int)value).ToSbc(false); }
        }

        private BluetoothCodecSettingsKind Find(BluetoothA2dpCodec codec)
        {
            return Codecs.FirstOrDefault(c => c.A2dpCodec == codec);
        }
    }
}
