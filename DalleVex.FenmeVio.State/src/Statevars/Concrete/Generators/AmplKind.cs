using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The output levels of a generator: an amplitude and a DC offset per channel, shown in a
    /// display unit each; with <see cref="TrackFirst"/> every channel plays Ch1's level.
    /// <para>
    /// <see cref="ClippingAmplitude"/> and <see cref="ClippingOffset"/> set Ch1's value when it may
    /// lie out of range: a value outside the range is held to its edge instead of being refused,
    /// and <see cref="AnyClipped"/> tells whether Ch1's level was held so.
    /// </para>
    /// </summary>
    public class AmplKind : ContainerKind
    {
        private bool _levelHeld;

        public AmplKind(string name = "Ampl", Unit unit = Unit.Volts, double defaultLevel = 0.1, double minLevel = 0, double maxLevel = double.MaxValue,
            int channelCount = GeneratorKind.MaxChannels, Unit offsetUnit = Unit.VoltDc, double maxOffset = double.MaxValue, bool withEq = false)
            : base(name)
        {
            MinLevel = minLevel;
            MaxLevel = maxLevel;
            MaxOffset = maxOffset;
            TrackFirst = Add(new BoolKind("TrackFirst", true));
            DisplayUnit = Add(new EnumKind<Unit>("DisplayUnit", unit));
            Amplitude = Add(new LookupArrayKind<DoubleKind, IDoubleKind_ReadWrite>("AmplArray", channelCount,
                (n, i) => new DoubleKind(n, unit, defaultLevel, DisplayUnit, minLevel, maxLevel)));
            if (withEq)
                GenEqSettings = Add(new GenEqSettingsKind(unit, defaultLevel));
            OffsetDisplayUnit = Add(new EnumKind<Unit>("OffsetDisplayUnit", offsetUnit));
            Offset = Add(new LookupArrayKind<DoubleKind, IDoubleKind_ReadWrite>("OffsetArray", channelCount,
                (n, i) => new DoubleKind(n, offsetUnit, 0, OffsetDisplayUnit, -maxOffset, maxOffset)));
            ForceClipProposal = AddTransient(new BoolKind("ForceClipProposal"));
            ClippingAmplitude = AddTransient(new DoubleKind("ClippingAmplitude", unit, defaultLevel, DisplayUnit));
            ClippingOffset = AddTransient(new DoubleKind("ClippingOffset", offsetUnit, 0, OffsetDisplayUnit));
            AnyClipped = AddTransient(new IntKind("AnyClipped", 0, 0));
            LevelControlActive = AddTransient(new BoolKind("LevelControlActive", true));
            OffsetControlActive = AddTransient(new BoolKind("OffsetControlActive", true));
            OffsetActive = AddTransient(new BoolKind("OffsetActive", true));

            ClippingAmplitude.ValueChanged += (s, e) => SetHeld(Amplitude[0], ClippingAmplitude.Value, MinLevel, MaxLevel, true);
            ClippingOffset.ValueChanged += (s, e) => SetHeld(Offset[0], ClippingOffset.Value, -MaxOffset, MaxOffset, false);
            Amplitude[0].ValueChanged += (s, e) => Mirror(ClippingAmplitude, Amplitude[0].Value);
            Offset[0].ValueChanged += (s, e) => Mirror(ClippingOffset, Offset[0].Value);
        }

        /// <summary>The EQ the levels are played through (an AmplEq), or null for a generator without one.</summary>
        public GenEqSettingsKind GenEqSettings { get; }

        /// <summary>A generator's levels with an EQ are written as AmplEq.</summary>
        public override string XmlTag
        {
            get { return GenEqSettings != null ? "AmplEq" : base.XmlTag; }
        }

        public double MinLevel { get; }

        public double MaxLevel { get; }

        public double MaxOffset { get; }

        public BoolKind TrackFirst { get; }

        public EnumKind<Unit> DisplayUnit { get; }

        public LookupArrayKind<DoubleKind, IDoubleKind_ReadWrite> Amplitude { get; }

        public EnumKind<Unit> OffsetDisplayUnit { get; }

        public LookupArrayKind<DoubleKind, IDoubleKind_ReadWrite> Offset { get; }

        /// <summary>Set with a level that is to be held to the range rather than refused; cleared once it is applied.</summary>
        public BoolKind ForceClipProposal { get; }

        /// <summary>Sets Ch1's amplitude, held to the range.</summary>
        public DoubleKind ClippingAmplitude { get; }

        /// <summary>Sets Ch1's offset, held to the range.</summary>
        public DoubleKind ClippingOffset { get; }

        /// <summary>1 while Ch1's amplitude is the edge of the range that a larger or smaller setting was held to, else 0.</summary>
        public IntKind AnyClipped { get; }

        /// <summary>Whether the levels can be set; the generator that owns them keeps it.</summary>
        public BoolKind LevelControlActive { get; }

        /// <summary>Whether the offsets can be set; the generator that owns them keeps it.</summary>
        public BoolKind OffsetControlActive { get; }

        /// <summary>Whether the output plays the offsets; the generator that owns them keeps it.</summary>
        public BoolKind OffsetActive { get; }

        /// <summary>The level that channel <paramref name="ch"/> plays: Ch1's while it is tracked.</summary>
        public double LevelOf(int ch)
        {
            return TrackFirst.Value ? Amplitude[0].Value : Amplitude[ch].Value;
        }

        /// <summary>The DC offset that channel <paramref name="ch"/> plays: Ch1's while it is tracked; none while the output plays no offsets.</summary>
        public double OffsetOf(int ch)
        {
            return !OffsetActive.Value ? 0 : TrackFirst.Value ? Offset[0].Value : Offset[ch].Value;
        }

        private void SetHeld(DoubleKind target, double value, double min, double max, bool isLevel)
        {
            if (target.Value == value)
                return;
            double held = Math.Max(min, Math.Min(max, value));
            var changes = new List<StatebaseChange> { new ScalarChange(target, held), new ScalarChange(ForceClipProposal, false) };
            if (isLevel)
            {
                _levelHeld = held != value;
                changes.Add(new ScalarChange(AnyClipped, _levelHeld ? 1 : 0));
            }
            ChangeBatch.Commit(changes);
        }

        private void Mirror(DoubleKind mirror, double value)
        {
            var changes = new List<StatebaseChange>();
            if (mirror.Value != value)
                changes.Add(new ScalarChange(mirror, value));
            if (mirror == ClippingAmplitude && _levelHeld && value != MinLevel && value != MaxLevel)
            {
                _levelHeld = false;
                changes.Add(new ScalarChange(AnyClipped, 0));
            }
            if (changes.Count > 0)
                ChangeBatch.Commit(changes);
        }
    }
}
