using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// What every generator has: whether it is on, how many output channels it drives, which of
    /// them are enabled, and their levels. A concrete generator adds its signal's settings in its
    /// constructor.
    /// </summary>
    public abstract class GeneratorKind : ContainerKind
    {
        /// <summary>The most output channels a generator drives.</summary>
        public const int MaxChannels = 16;

        protected GeneratorKind(string name = "Generator", AmplKind ampl = null, int outputChannels = 2)
            : base(name)
        {
            On = Add(new BoolKind("On"));
            EffectiveOutputChannelCount = Add(new IntKind("EffectiveOutputChannelCount", outputChannels, 1, MaxChannels, "Channel"));
            ChannelsEnabled = Add(new LookupArrayKind<BoolKind, IBoolKind_ReadWrite>("ChannelsEnabled", MaxChannels, (n, i) => new BoolKind(n, true)));
            Ampl = Add(ampl ?? new AmplKind());
        }

        public BoolKind On { get; }

        /// <summary>The number of output channels the generator drives.</summary>
        public IntKind EffectiveOutputChannelCount { get; }

        public LookupArrayKind<BoolKind, IBoolKind_ReadWrite> ChannelsEnabled { get; }

        public AmplKind Ampl { get; }

        /// <summary>Whether channel <paramref name="ch"/> (0 = Ch1) is driven and enabled.</summary>
        public bool IsChannelOutput(int ch)
        {
            return ch >= 0 && ch < EffectiveOutputChannelCount.Value && ChannelsEnabled[ch].Value;
        }
    }
}
