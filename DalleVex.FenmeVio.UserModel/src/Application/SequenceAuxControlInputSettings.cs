/*
 * Groups the four aux-control inputs of a sequence's properties: OK/pass, cancel/abort, retry and
 * fail/ignore. Each input is an enable flag held in a BoolSetting plus an AuxControlSettings, and
 * all of them are created in the constructor from the given SequencePropertiesKind. The public
 * Enabled properties forward to the BoolSettings, and the Button properties return the matching
 * AuxControlSettings as IAuxControl. Dispose releases all eight objects and nulls the properties.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel.Application
{
    public class SequenceAuxControlInputSettings : MarshalByRefObject, ISequenceAuxControlInputSettings, IDisposable
    {
        /// <summary>
        /// Each Enabled setting wraps the Enabled state variable of the same aux control that is
        /// passed to its AuxControlSettings partner below.
        /// </summary>
        public BoolSetting AuxControlForOkEnabledSetting { get; private set; }
        public AuxControlSettings AuxControlForOk { get; private set; }
        public BoolSetting AuxControlForCancelEnabledSetting { get; private set; }
        public AuxControlSettings AuxControlForCancel { get; private set; }
        public BoolSetting AuxControlForRetryEnabledSetting { get; private set; }
        public AuxControlSettings AuxControlForRetry { get; private set; }
        public BoolSetting AuxControlForIgnoreEnabledSetting { get; private set; }
        public AuxControlSettings AuxControlForIgnore { get; private set; }

        /// <summary>
        /// Names map onto the sequence properties as follows: Ok uses AuxControlForOkPass, Cancel
        /// uses AuxControlForCancelAbort, Retry uses AuxControlForRetry, and Ignore uses
        /// AuxControlForFailIgnore.
        /// </summary>
        internal SequenceAuxControlInputSettings(SequencePropertiesKind sequenceProperties)
        {
            AuxControlForOkEnabledSetting =
                new BoolSetting(sequenceProperties.AuxControlForOkPass.Enabled);
            AuxControlForOk =
                new AuxControlSettings(sequenceProperties.AuxControlForOkPass);
            AuxControlForCancelEnabledSetting =
                new BoolSetting(sequenceProperties.AuxControlForCancelAbort.Enabled);
            AuxControlForCancel =
                new AuxControlSettings(sequenceProperties.AuxControlForCancelAbort);
            AuxControlForRetryEnabledSetting =
                new BoolSetting(sequenceProperties.AuxControlForRetry.Enabled);
            AuxControlForRetry =
                new AuxControlSettings(sequenceProperties.AuxControlForRetry);
            AuxControlForIgnoreEnabledSetting =
                new BoolSetting(sequenceProperties.AuxControlForFailIgnore.Enabled);
            AuxControlForIgnore =
                new AuxControlSettings(sequenceProperties.AuxControlForFailIgnore);
        }

        /// <summary>
        /// Reads and writes go straight to the BoolSetting's Value, with no change list or
        /// comparison involved.
        /// </summary>
        public bool AuxControlInForOkPassEnabled
        {
            get { return AuxControlForOkEnabledSetting.Value; }
            set { AuxControlForOkEnabledSetting.Value = value; }
        }

        /// <summary>
        /// Returns the settings object itself typed as IAuxControl, so callers work on the same
        /// instance that Dispose later releases.
        /// </summary>
        public IAuxControl AuxControlInForOkPassButton => AuxControlForOk;

        public bool AuxControlInForCancelAbortEnabled
        {
            get { return AuxControlForCancelEnabledSetting.Value; }
            set { AuxControlForCancelEnabledSetting.Value = value; }
        }

        public IAuxControl AuxControlInForCancelAbortButton => AuxControlForCancel;

        public bool AuxControlInForRetryEnabled
        {
            get { return AuxControlForRetryEnabledSetting.Value; }
            set { AuxControlForRetryEnabledSetting.Value = value; }
        }

        public IAuxControl AuxControlInForRetryButton => AuxControlForRetry;

        public bool AuxControlInForFailIgnoreEnabled
        {
            get { return AuxControlForIgnoreEnabledSetting.Value; }
            set { AuxControlForIgnoreEnabledSetting.Value = value; }
        }

        public IAuxControl AuxControlInForFailIgnoreButton => AuxControlForIgnore;

        /// <summary>
        /// Intended to run once. Each property is nulled after disposal, so the Enabled properties,
        /// and a second Dispose call, would then dereference null.
        /// </summary>
        public void Dispose()
        {
            AuxControlForOkEnabledSetting.Dispose();
            AuxControlForOkEnabledSetting = null;
            AuxControlForOk.Dispose();
            AuxControlForOk = null;
            AuxControlForCancelEnabledSetting.Dispose();
            AuxControlForCancelEnabledSetting = null;
            AuxControlForCancel.Dispose();
            AuxControlForCancel = null;
            AuxControlForRetryEnabledSetting.Dispose();
            AuxControlForRetryEnabledSetting = null;
            AuxControlForRetry.Dispose();
            AuxControlForRetry = null;
            AuxControlForIgnoreEnabledSetting.Dispose();
            AuxControlForIgnoreEnabledSetting = null;
            AuxControlForIgnore.Dispose();
            AuxControlForIgnore = null;
        }
    }
}
