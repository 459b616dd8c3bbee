using System;
using DalleVex.API;
using StateStatevarsConcrete = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel.Application
{
    /// <summary>
    /// Aux control settings related with sequence starts
    /// </summary>
    public class SequenceGroupAuxControlStartSettings : MarshalByRefObject, ISequenceStartAuxControlSettings, IDisposable
    {
        /// <summary>
        /// Switch the sequence group uses to determine whether to start on input state change on the digital AUX port.
        /// </summary>
        public BoolSetting StartSequenceOnAuxControlInSetting{ get; private set; }
        /// <summary>
        /// Specifies the AUX Control Settings which will be examined to determine whether to start the sequence group
        /// </summary>
        public AuxControlSettings AuxInSettings{ get; private set; }
        /// <summary>
        /// Specifies the outbound AUX Control Settings that will be output when a sequence starts.
        /// </summary>
        public AuxControlSettings AuxOutSettings{ get; private set; }
        /// <summary>
        /// Because of MarshalByRefObject, callers in another AppDomain get a proxy to this object,
        /// not a copy. Only this assembly can construct it.
        /// </summary>
        internal SequenceGroupAuxControlStartSettings(StateStatevarsConcrete.SequenceGroupKind groupKind)
        {
            // The switch and AuxInSettings both read from AuxControlInForStartingSequence. The
            // switch wraps only its Enabled value, and AuxInSettings wraps the whole object.
            this.StartSequenceOnAuxControlInSetting = new BoolSetting(groupKind.AuxControlInForStartingSequence.Enabled);
            this.AuxInSettings = new AuxControlSettings(groupKind.AuxControlInForStartingSequence);
            // What is output at sequence start comes from the group's AuxControlOutInitialState,
            // not from a separate start-output source.
            this.AuxOutSettings = new AuxControlSettings(groupKind.AuxControlOutInitialState);
        }
        /// <summary>
        /// Switch the sequence group uses to determine whether to start on input state change on the digital AUX port.
        /// </summary>
        /// <seealso cref="T:API.Core.ISequenceStartAuxControlSettings.StartSequenceOnAuxControlIn"/>
        public bool StartSequenceOnAuxControlIn
        { 
            // Reads and writes go straight through to StartSequenceOnAuxControlInSetting, so this
            // property and that setting always agree. It throws once the instance is disposed.
            get { return this.StartSequenceOnAuxControlInSetting.Value; }
            set { this.StartSequenceOnAuxControlInSetting.Value = value; }
        }
        /// <summary>
        /// Specifies the AUX Control Settings which will be examined to determine whether to start the sequence group
        /// </summary>
        /// <seealso cref="T:API.Core.ISequenceStartAuxControlSettings.AuxControlInSettingsForSequenceStart"/>
        public IAuxControl AuxControlInSettingsForSequenceStart
        {
             // Returns the same instance as AuxInSettings, not a copy. Changes made through the
             // interface view and through the concrete property are shared.
             get { return AuxInSettings; }
        }
        /// <summary>
        /// Specifies the outbound AUX Control Settings that will be output when a sequence starts.
        /// </summary>
        /// <seealso cref="T:API.Core.ISequenceStartAuxControlSettings.AuxControlOutSettingsForSequenceStart"/>
        public IAuxControl AuxControlOutSettingsForSequenceStart
        {
             // Returns the same instance as AuxOutSettings, so both views share one object.
             get { return AuxOutSettings; }
        }
        /// <summary>
        /// Releases all resources used by this <see cref="T:SequenceGroupAuxControlStartSettings"/>
        /// </summary>
        public void Dispose()
        {
            // Dispose can run only once. A second call throws a NullReferenceException because the
            // fields are set to null here. After disposal the AUX properties return null and
            // StartSequenceOnAuxControlIn throws.
            this.StartSequenceOnAuxControlInSetting.Dispose();
            this.StartSequenceOnAuxControlInSetting = null;
            this.AuxInSettings.Dispose();
            this.AuxInSettings = null;
            this.AuxOutSettings.Dispose();
            this.AuxOutSettings = null;
        }
    }
    /// <summary>
    /// Aux control settings related with sequence ends
    /// </summary>
    public class SequenceGroupAuxControlEndSettings : MarshalByRefObject, ISequenceEndAuxControlSettings, IDisposable
    {
        /// <summary>
        /// Specifies the AUX settings to use if all measurements pass
        /// </summary>
        public AuxControlSettings AuxPassedSettings{ get; private set; }
        /// <summary>
        /// Specifies the AUX settings to use if any measurements fail
        /// </summary>
        public AuxControlSettings AuxFailedSettings{ get; private set; }
        /// <summary>
        /// Specifies the AUX settings to use if the sequence is aborted early
        /// </summary>
        public AuxControlSettings AuxAbortedSettings{ get; private set; }
        internal SequenceGroupAuxControlEndSettings(StateStatevarsConcrete.SequenceGroupKind groupKind)
        {
            // The pass, fail and abort outputs each wrap their own source on the group kind. The
            // three results are independent of one another.
            this.AuxPassedSettings = new AuxControlSettings(groupKind.AuxControlForSequencePassed);
            this.AuxFailedSettings = new AuxControlSettings(groupKind.AuxControlForSequenceFailed);
            this.AuxAbortedSettings = new AuxControlSettings(groupKind.AuxControlForSequenceAborted);
        }
        /// <summary>
        /// Specifies the AUX settings to use if all measurements pass
        /// </summary>
        /// <seealso cref="T:API.Core.ISequenceEndAuxControlSettings.AuxControlOutSettingsForAllMeasurementsPassed"/>
        public IAuxControl AuxControlOutSettingsForAllMeasurementsPassed
        {
             // Returns the same instance as AuxPassedSettings, so both views share one object.
             get { return AuxPassedSettings; }
        }
        /// <summary>
        /// Specifies the AUX settings to use if any measurements fail
        /// </summary>
        /// <seealso cref="T:API.Core.ISequenceEndAuxControlSettings.AuxControlOutSettingsForAnyMeasurementFailed"/>
        public IAuxControl AuxControlOutSettingsForAnyMeasurementFailed
        {
             get { return AuxFailedSettings; }
        }
        /// <summary>
        /// Specifies the AUX settings to use if the sequence is aborted early
        /// </summary>
        /// <seealso cref="T:API.Core.ISequenceEndAuxControlSettings.AuxControlOutSettingsForSequenceCancelled"/>
        public IAuxControl AuxControlOutSettingsForSequenceCancelled
        {
             get { return AuxAbortedSettings; }
        }
        /// <summary>
        /// Releases all resources used by this <see cref="T:SequenceGroupAuxControlEndSettings"/>
        /// </summary>
        public void Dispose()
        {
            // Disposes in the reverse order of construction. A second call throws because each
            // field is already null.
            this.AuxAbortedSettings.Dispose();
            this.AuxAbortedSettings = null;
            this.AuxFailedSettings.Dispose();
            this.AuxFailedSettings = null;
            this.AuxPassedSettings.Dispose();
            this.AuxPassedSettings = null;
        }
    }
}
