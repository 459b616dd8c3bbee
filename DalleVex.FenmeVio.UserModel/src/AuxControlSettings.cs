using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// The eight aux control lines of one aux control setting (a sequence's start, end and prompt
    /// lines, a DCX port) as settings: one per line, and the byte they make as a hex setting.
    /// Reads and writes go to the live AuxControlKind.
    /// </summary>
    public class AuxControlSettings : MarshalByRefObject, IInternalAuxControl, IAuxControlState, IDisposable
    {
        private readonly List<EnumSetting<AuxControlState>> _lines = new List<EnumSetting<AuxControlState>>();

        public AuxControlSettings(AuxControlKind auxControl)
        {
            AuxControl = auxControl;
            for (int i = 0; i < auxControl.Length; i++)
                _lines.Add(new EnumSetting<AuxControlState>(auxControl[i]));
            HexSetting = new IntSetting(auxControl.HexValue, true);
        }

        public AuxControlKind AuxControl { get; }

        public IIntSetting HexSetting { get; private set; }

        public IEnumSetting<AuxControlState> this[int index] => _lines[index];

        public int IndexOf(ISetting setting) => _lines.FindIndex(s => ReferenceEquals(s, setting));

        public AuxControlState GetState(AuxControlBit bit) => GetState((int)bit);

        public AuxControlState GetState(int bit) => InvokeServices.DoInvoke(() => AuxControl[bit].Value);

        public void SetState(AuxControlBit bit, AuxControlState state) => SetState((int)bit, state);

        public void SetState(int bit, AuxControlState state) => _lines[bit].Value = state;

        public byte ByteValue
        {
            get { return (byte)HexSetting.Value; }
            set { HexSetting.Value = value; }
        }

        public void Reset()
        {
            InvokeServices.DoInvoke(() => OmManager.Instance.CommitMultipleChanges(AuxControl.Reset()));
        }

        /// <summary>
        /// Calls action when the aux control input reading gpiValue matches these lines: each line
        /// that is On reads high and each that is Off reads low; the others are not looked at.
        /// Returns whether it was called.
        /// </summary>
        public bool CallFunctionOnGpiReading(Action action, byte gpiValue)
        {
            if (InvokeServices.DoInvoke(() => AuxControl.ApplyTo(gpiValue)) != gpiValue)
                return false;
            action();
            return true;
        }

        public void Dispose()
        {
            foreach (var line in _lines)
                line.Dispose();
            _lines.Clear();
            (HexSetting as IDisposable)?.Dispose();
            HexSetting = null;
        }
    }
}
