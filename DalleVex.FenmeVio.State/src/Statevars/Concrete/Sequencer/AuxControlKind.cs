using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The eight lines of the aux control port as one setting: each line's state, and the byte
    /// they make (<see cref="HexValue"/>, bit i for line i). The byte is inactive while a line is
    /// neither On nor Off. <see cref="Enabled"/> says whether the setting is used at all.
    /// </summary>
    public class AuxControlKind : ContainerKind, IArrayLookupKind<EnumKind<AuxControlState>>, IAuxControlState
    {
        public const int LineCount = 8;

        private readonly EnumKind<AuxControlState>[] _lines = new EnumKind<AuxControlState>[LineCount];

        public AuxControlKind(string name = "AuxControl", bool enabled = false, AuxControlState lineDefault = AuxControlState.DontCare)
            : base(name)
        {
            Enabled = Add(new BoolKind("Enabled", enabled));
            for (int i = 0; i < LineCount; i++)
                _lines[i] = Add(new EnumKind<AuxControlState>("Line" + i, lineDefault));
            HexValue = AddTransient(new IntKind("HexValue", ComputeHex(), 0, 255));
            HexValue.SetActiveRule(ActiveRuleType.Normal, () => _lines.All(l => IsLevel(l.Value)), _lines);
            foreach (EnumKind<AuxControlState> line in _lines)
                line.ValueChanged += (s, e) => SyncHex();
            HexValue.ValueChanged += (s, e) => ApplyHex();
        }

        public BoolKind Enabled { get; }

        /// <summary>The lines as a byte; setting it sets every line On or Off.</summary>
        public IntKind HexValue { get; }

        public int Length
        {
            get { return LineCount; }
        }

        public EnumKind<AuxControlState> this[int index]
        {
            get { return _lines[index]; }
        }

        /// <summary>The state of line <paramref name="bit"/>, as a GPI reading is matched against it.</summary>
        public AuxControlState GetState(int bit)
        {
            return _lines[bit].Value;
        }

        /// <summary>
        /// The byte <paramref name="current"/> with the lines this setting drives changed: a line
        /// that is On is set, one that is Off is cleared, and the others keep their level.
        /// </summary>
        public int ApplyTo(int current)
        {
            int value = current;
            for (int i = 0; i < LineCount; i++)
            {
                if (_lines[i].Value == AuxControlState.On)
                    value |= 1 << i;
                else if (_lines[i].Value == AuxControlState.Off)
                    value &= ~(1 << i);
            }
            return value & 0xFF;
        }

        /// <summary>The changes that set every line back to its default and the setting to its default use.</summary>
        public IEnumerable<StatebaseChange> Reset()
        {
            return MakeResetChanges();
        }

        private static bool IsLevel(AuxControlState state)
        {
            return state == AuxControlState.On || state == AuxControlState.Off;
        }

        private int ComputeHex()
        {
            int value = 0;
            for (int i = 0; i < LineCount; i++)
            {
                if (_lines[i]?.Value == AuxControlState.On)
                    value |= 1 << i;
            }
            return value;
        }

        private void SyncHex()
        {
            if (_lines.All(l => IsLevel(l.Value)))
                ChangeBatch.Commit(new ScalarChange(HexValue, ComputeHex()));
        }

        private void ApplyHex()
        {
            int value = HexValue.Value;
            var changes = new List<StatebaseChange>();
            for (int i = 0; i < LineCount; i++)
            {
                AuxControlState state = (value & (1 << i)) != 0 ? AuxControlState.On : AuxControlState.Off;
                if (_lines[i].Value != state)
                    changes.Add(new ScalarChange(_lines[i], state));
            }
            if (changes.Count > 0)
                ChangeBatch.Commit(changes);
        }
    }
}
