/*
 * Keeps an editable copy of a set of auxiliary control bits, holding one on/off/inactive setting
 * per bit and one hex byte setting, and keeps the two views in step. A change to any bit setting
 * rebuilds the hex value, and a change to the hex value, while it is active, pushes its bits back
 * into the bit settings. GetStateChanges compares the copies with the source object and returns a
 * ScalarChange for each bit that differs, leaving the commit to its caller. Reset commits the
 * source object's own reset changes, and Dispose detaches the handlers hooked up in the
 * constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Input;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Core;
using DalleVex.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.Dialogs
{
    class DialogAuxControlSettings : IInternalAuxControl
    {
        /// <summary>
        /// One entry per element of the source, so list index i is bit i of the hex value.
        /// </summary>
        private readonly List<SetAuxEnumSetting> settings;
        private readonly SetAuxIntSetting hexSetting;
        /// <summary>
        /// Source object: it supplies the initial values, is the reference in GetStateChanges and
        /// is the target of Reset.
        /// </summary>
        private readonly AuxControlKind actualAuxControl;

        public DialogAuxControlSettings(AuxControlKind auxVars)
        {
            settings = new List<SetAuxEnumSetting>();
            this.actualAuxControl = auxVars;

            for (int i = 0; i < auxVars.Length; i++)
            {
                SetAuxEnumSetting setting = new SetAuxEnumSetting(auxVars[i].Value);
                // The handler is attached only after the setting is built with its initial value,
                // so filling the list raises no events.
                setting.ValueChanged += setting_ValueChanged;
                settings.Add(setting);
            }

            // The hex setting starts from the source's own hex value and active flag, not from the
            // bit settings.
            this.hexSetting = new SetAuxIntSetting(auxVars.HexValue.Value, ((IScalarKind)auxVars.HexValue).IsActive(ActiveRuleType.Combined));
            this.hexSetting.ValueChanged += hexSetting_ValueChanged;
        }


        private void hexSetting_ValueChanged(object sender, EventArgs e)
        {
            // An inactive hex value must not drive the bits; setting_ValueChanged relies on this
            // when it zeroes the value after deactivating it.
            if (!this.hexSetting.Active) return;
            // The value is cut to one byte, giving eight bits with bit 0 as the least significant,
            // so settings must hold at least eight entries. For example, 0x05 turns bits 0 and 2
            // On and the rest Off.
            BitArray bits = new BitArray(new byte[] { (byte)this.hexSetting.Value });
            for (int i = 0; i < bits.Length; i++)
            {
                // Each real change re-enters through setting_ValueChanged, which can write an
                // intermediate hex value (1, then 5, for 0x05). The loop still finishes correctly
                // because the BitArray was captured before it started.
                this.settings[i].Value = bits[i]
                    ? AuxControlState.On
                    : AuxControlState.Off;
            }
        }

        private void setting_ValueChanged(object sender, EventArgs e)
        {
            int result = 0;
            for (int i = 0; i < this.settings.Count; i++)
            {
                // One Inactive bit makes the whole byte undefined. Active is cleared before Value
                // is written, so the resulting ValueChanged returns early in
                // hexSetting_ValueChanged and leaves the bits alone.
                if (this.settings[i].Value == AuxControlState.Inactive)
                {
                    this.hexSetting.Active = false;
                    this.hexSetting.Value = 0;
                    return;
                }
                int hexValueBit = this.settings[i].Value == AuxControlState.On ? 1 : 0;
                // Bit i lands at position i; On, Off, On gives 1 | 4 = 5.
                result |= hexValueBit << i;
            }
            // Active is set before Value, so the round trip through hexSetting_ValueChanged writes
            // back the same bits and raises no further bit events.
            this.hexSetting.Active = true;
            this.hexSetting.Value = result;
        }


        /// <summary>
        /// The enum is used as an index with no range check; an out-of-range value fails in the
        /// list indexer.
        /// </summary>
        public AuxControlState GetState(AuxControlBit bit)
        {
            return settings[(int)bit].Value;
        }

        public AuxControlState GetState(int bit)
        {
            // Valid indexes are 0 to Count - 1; anything else raises DigitalIOValueError.
            if (bit < 0 || bit > this.settings.Count - 1)
                throw APError.DigitalIOValueError.MakeException();

            return this.settings[bit].Value;
        }

        /// <summary>
        /// Writing through the setting's Value makes the hex value follow through
        /// setting_ValueChanged.
        /// </summary>
        public void SetState(AuxControlBit bit, AuxControlState state)
        {
            this.settings[(int)bit].Value = state;
        }

        public void SetState(int bit, AuxControlState state)
        {
            if (bit < 0 || bit > this.settings.Count - 1)
                throw APError.DigitalIOValueError.MakeException();

            this.settings[bit].Value = state;
        }

        /// <summary>
        /// The getter returns only the low eight bits. The setter goes through the hex Value, so
        /// the bits change only while the hex setting is active.
        /// </summary>
        public byte ByteValue
        {
            get
            {
                return (byte)this.hexSetting.Value;
            }
            set
            {
                this.hexSetting.Value = value;
            }
        }

        public void Reset()
        {
            // Only the source object is reset and committed, inside InvokeServices.DoInvoke; the
            // local copies are not touched here.
            InvokeServices.DoInvoke(() => OmManager.Instance.CommitMultipleChanges(this.actualAuxControl.Reset()));
        }

        public IIntSetting HexSetting
        {
            get { return this.hexSetting; }
        }

        public IEnumSetting<AuxControlState> this[int index]
        {
            get { return this.settings[index]; }
        }

        /// <summary>
        /// Compares references, with the object casts keeping any overloaded equality out of play;
        /// returns -1 for anything that is not a bit setting, including the hex setting.
        /// </summary>
        public int IndexOf(DalleVex.API.ISetting setting)
        {
            for (int i = 0; i < this.settings.Count; i++)
            {
                if ((object)settings[i] == (object)setting) return i;
            }
            return -1;
        }

        public IEnumerable<StatebaseChange> GetStateChanges()
        {
            List<StatebaseChange> changes = new List<StatebaseChange>();
            for (int i = 0; i < this.settings.Count; i++)
            {
                // A change is produced only for bits that differ. The hex value is never emitted,
                // because it mirrors the bits.
                if(actualAuxControl[i].Value != settings[i].Value)
                    changes.Add(new ScalarChange(actualAuxControl[i], settings[i].Value));
            }

            return changes;
        }

        #region IDisposable Members

        /// <summary>
        /// Removes only the handlers this class added; other subscribers to the inner settings stay
        /// attached.
        /// </summary>
        public void Dispose()
        {
            for (int i = 0; i < this.settings.Count; i++)
            {
                this.settings[i].ValueChanged -= setting_ValueChanged;
            }
            this.hexSetting.ValueChanged -= hexSetting_ValueChanged;
        }

        #endregion

        /// <summary>
        /// Local holder for one bit's state that raises events only when the state actually
        /// changes.
        /// </summary>
        private class SetAuxEnumSetting : IEnumSetting<AuxControlState>
        {
            AuxControlState state;
            public SetAuxEnumSetting(AuxControlState initialVal)
            {
                this.state = initialVal;
            }
            public string Text
            {
                get
                {
                    return ResourceService.GetString(state);
                }
                set
                {
                    // Maps display text back to a state by a case-insensitive comparison against
                    // each value's resource string. The first match wins, and text with no match
                    // raises EnumStringNotFound.
                    foreach (AuxControlState decibel in Enum.GetValues(typeof(AuxControlState)))
                    {
                        if (string.Compare(ResourceService.GetString(decibel), value, true) == 0)
                        {
                            this.Value = decibel;
                            return;
                        }
                    }
                    throw APError.EnumStringNotFound.MakeException();
                }
            }

            public event EventHandler TextChanged;
            public event EventHandler ValueChanged;

            /// <summary>
            /// Display strings come in the order Enum.GetValues returns the states.
            /// </summary>
            public string[] Values
            {
                get
                {
                    List<string> result = new List<string>();
                    foreach (AuxControlState decibel in Enum.GetValues(typeof(AuxControlState)))
                    {
                        result.Add(ResourceService.GetString(decibel));
                    }
                    return result.ToArray();
                }
            }

            public AuxControlState Value
            {
                get
                {
                    return this.state;
                }
                set
                {
                    AuxControlState oldState = this.state;
                    this.state = value;

                    // Staying silent on an unchanged value is what ends the event loop between the
                    // bits and the hex setting.
                    if (state != oldState)
                    {
                        lock (this)
                        {
                            if (ValueChanged != null)
                                ValueChanged(this, EventArgs.Empty);

                            if (TextChanged != null)
                                TextChanged(this, EventArgs.Empty);

                            // Active depends only on whether the state is Inactive, so
                            // ActiveChanged fires only when the state moves into or out of
                            // Inactive.
                            if (this.state == AuxControlState.Inactive ||
                                oldState == AuxControlState.Inactive)
                            {
                                if (ActiveChanged != null)
                                    ActiveChanged(this, EventArgs.Empty);
                            }
                        }
                    }
                }
            }

            #region ISetting Members

            public bool Active
            {
                get
                {
                    return this.state != AuxControlState.Inactive;
                }
            }

            #endregion

            #region IBaseSetting Members

            public bool IsEnabled
            {
                get { return this.Active; }
            }

            #endregion

            #region ISetting Members

            public event EventHandler ActiveChanged;

            #endregion
        }

        /// <summary>
        /// Local holder for the combined hex value and its active flag.
        /// </summary>
        private class SetAuxIntSetting : IIntSetting
        {
            int intVal;
            bool active;
            public SetAuxIntSetting(int initalValue, bool isActive)
            {
                this.intVal = initalValue;
                this.active = isActive;
            }

            public string Text
            {
                get
                {
                    // Two-digit uppercase hex, for example 10 gives "0A", while Values below shows
                    // the same number in decimal.
                    return this.intVal.ToString("X2");
                }
                set
                {
                    // Setting Text goes through Value, so ValueChanged fires and the bits follow
                    // the typed text.
                    this.Value = IntSetting.ParseString(value, true, null);
                }
            }

            public ICommand IncrementCommand { get; }

            public ICommand DecrementCommand { get; }

            public event EventHandler TextChanged;
            public event EventHandler ValueChanged;

            public string[] Values
            {
                get { return new string[] { this.intVal.ToString() }; }
            }

            public string FieldType
            {
                get { return string.Empty; }                
            }

            public int Value
            {
                get
                {
                    return this.intVal;
                }
                set
                {
                    // Unlike the bit settings, events fire on every assignment, even an unchanged
                    // one. The stored int is not range-checked here.
                    this.intVal = value;

                    lock (this)
                    {
                        if (ValueChanged != null)
                            ValueChanged(this, EventArgs.Empty);
                        if (TextChanged != null)
                            TextChanged(this, EventArgs.Empty);
                    }
                }
            }

            public bool Active
            {
                get
                {
                    return this.active;
                }
                set
                {
                    // ActiveChanged is raised only when the flag actually flips.
                    if (this.active != value)
                    {
                        this.active = value;
                        lock (this)
                        {
                            if (ActiveChanged != null)
                                ActiveChanged(this, EventArgs.Empty);
                        }                        
                    }
                }
            }

            #region IBaseSetting Members

            public bool IsEnabled
            {
                get { return this.Active; }
            }

            #endregion

            #region IIntSetting Members

            public event EventHandler ActiveChanged;

            #endregion                    
        }
    }
}
