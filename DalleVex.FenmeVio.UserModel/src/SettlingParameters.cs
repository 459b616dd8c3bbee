/*
 * Wraps one block of settling state as a user-facing object. The constructor builds a setting
 * wrapper for each of the block's variables, and the public properties hand those wrappers out or
 * read and write their values. Enabled and Algorithm go through their settings, while Mode and
 * Reset call the state block through InvokeServices.DoInvoke. Tolerance picks the degree or
 * percent wrapper from the current Mode. Dispose releases every wrapper once, so nothing else
 * should be used after it.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using InvokeServices = DalleVex.Common.InvokeServices;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using System;

namespace DalleVex.FenmeVio.UserModel
{
    public class SettlingParameters : MarshalByRefObject, ISettlingParameters
    {
        private DoubleSetting _delayTimeSetting;
        private DoubleSetting _delayCyclesSetting;
        private DoubleSetting _settlingTimeSetting;
        private DoubleSetting _settlingCyclesSetting;
        private DoubleSetting _averagingTimeSetting;
        public DoubleSetting PercentToleranceSetting { get; private set; }
        public DoubleSetting DegreesOfToleranceSetting { get; private set; }
        public BoolSetting EnabledSetting { get; private set; }
        public EnumSetting<SettlingAlgorithm> AlgorithmSetting { get; private set; }

        /// <summary>
        /// Kept for the members that have no wrapper: events, IsActive, Mode and Reset.
        /// </summary>
        private readonly SettlingParamsKind _settling;
        internal SettlingParameters( SettlingParamsKind settling,
                                     SettlingParametersType type,
                                     ICustomKind_ReadOnly<ReferencedValues> unitReferences )
        {
            _settling = settling;
            // The name is looked up once from ResourceService by settling type, so it stays fixed
            // for the life of the object.
            Name = ResourceService.GetString(type);
            SettlingType = type;
            _delayTimeSetting = new DoubleSetting( settling.DelayTime, unitReferences );
            _delayCyclesSetting = new DoubleSetting( settling.DelayCycles, unitReferences );
            _settlingTimeSetting = new DoubleSetting( settling.SettlingTime, unitReferences );
            _settlingCyclesSetting = new DoubleSetting( settling.SettlingCycles, unitReferences );
            PercentToleranceSetting = new DoubleSetting( settling.PercentTolerance, unitReferences );
            DegreesOfToleranceSetting = new DoubleSetting( settling.DegreesTolerance, unitReferences );
            _averagingTimeSetting = new DoubleSetting( settling.AveragingTime, unitReferences );
            // Passes null where the other settings pass unit references, because an enum value
            // carries no units.
            AlgorithmSetting = new EnumSetting<SettlingAlgorithm>( settling.Algorithm, null );
            EnabledSetting = new BoolSetting( settling.Enabled );
        }

        /// <summary>
        /// Handlers are attached directly to the state variable's ValueChanged event, so the sender
        /// they receive is whatever that variable passes, not this SettlingParameters.
        /// </summary>
        public event EventHandler EnabledChanged
        {
            add { _settling.Enabled.ValueChanged += value; }
            remove { _settling.Enabled.ValueChanged -= value; }
        }

        public event EventHandler AlgorithmChanged
        {
            add { _settling.Algorithm.ValueChanged += value; }
            remove { _settling.Algorithm.ValueChanged -= value; }
        }

        public SettlingParametersType SettlingType { get; }

        /// <summary>
        /// Read directly from the state block without DoInvoke, unlike Mode.
        /// </summary>
        internal bool IsActive { get { return _settling.Active.Value; } }

        public string Name { get; }

        public bool Enabled
        {
            get { return EnabledSetting.Value; }
            set { EnabledSetting.Value = value; }
        }

        public SettlingMode Mode
        {
            get { return InvokeServices.DoInvoke( () => _settling.Mode ); }
        }

        public SettlingAlgorithm Algorithm
        {
            get { return AlgorithmSetting.Value; }
            set { AlgorithmSetting.Value = value; }
        }

        public IDoubleSetting DelayTime { get { return _delayTimeSetting; } }

        public IDoubleSetting DelayCycles { get { return _delayCyclesSetting; } }

        public IDoubleSetting SettlingTime { get { return _settlingTimeSetting; } }

        public IDoubleSetting SettlingCycles { get { return _settlingCyclesSetting; } }

        /// <summary>
        /// Mode is re-read on every call, so the returned setting can change when the mode changes:
        /// Degrees gives the degree tolerance, and any other mode gives the percent tolerance.
        /// </summary>
        public IDoubleSetting Tolerance { get { return Mode == SettlingMode.Degrees ? (IDoubleSetting) DegreesOfToleranceSetting : PercentToleranceSetting; } }

        public IDoubleSetting AveragingTime { get { return _averagingTimeSetting; } }

        public void Reset()
        {
            // Passes the state block's Reset method itself to DoInvoke, so the reset runs inside
            // that call.
            InvokeServices.DoInvoke( _settling.Reset );
        }

        /// <summary>
        /// Each wrapper is disposed and then set to null, so a second Dispose does nothing.
        /// Afterwards the setting properties return null.
        /// </summary>
        public void Dispose()
        {
            if( _delayTimeSetting != null ) { _delayTimeSetting.Dispose(); _delayTimeSetting = null; }
            if( _delayCyclesSetting != null ) { _delayCyclesSetting.Dispose(); _delayCyclesSetting = null; }
            if( _settlingTimeSetting != null ) { _settlingTimeSetting.Dispose(); _settlingTimeSetting = null; }
            if( _settlingCyclesSetting != null ) { _settlingCyclesSetting.Dispose(); _settlingCyclesSetting = null; }
            if( PercentToleranceSetting != null ) { PercentToleranceSetting.Dispose(); PercentToleranceSetting = null; }
            if( DegreesOfToleranceSetting != null ) { DegreesOfToleranceSetting.Dispose(); DegreesOfToleranceSetting = null; }
            if( _averagingTimeSetting != null ) { _averagingTimeSetting.Dispose(); _averagingTimeSetting = null; }
            if( EnabledSetting != null ) { EnabledSetting.Dispose(); EnabledSetting = null; }
            if( AlgorithmSetting != null ) { AlgorithmSetting.Dispose(); AlgorithmSetting = null; }
        }
    }
}
