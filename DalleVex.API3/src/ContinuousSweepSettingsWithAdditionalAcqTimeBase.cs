/*
 * Wraps a continuous sweep settings object that also has an extra acquisition time, and passes
 * every read and write through to it. The nested settings objects are wrapped fresh on each read,
 * while booleans and strings are forwarded unchanged.
 */
using DalleVex.API;
using System.Runtime.InteropServices;
namespace DalleVex.API3
{
    [ComVisible(true)]	
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class ContinuousSweepSettingsWithAdditionalAcqTimeBase
    {
        internal IContinuousSweepSettingsWithAdditionalAcqTimeBase Instance { get; }
        internal ContinuousSweepSettingsWithAdditionalAcqTimeBase(IContinuousSweepSettingsWithAdditionalAcqTimeBase instance)
        {
            this.Instance = instance;
        }
        public DoubleSetting AdditionalAcquisitionTime
        {
            get
            {
                return new DoubleSetting(this.Instance.AdditionalAcquisitionTime);
            }
        }
        public TriggerSettings TriggerSettings
        {
            get
            {
                return new TriggerSettings(this.Instance.TriggerSettings);
            }
        }
        public ContinuousSweepGenerator Generator
        {
            get
            {
                return new ContinuousSweepGenerator(this.Instance.Generator);
            }
        }
        /// <summary>
        /// Both the getter and the setter go straight to the wrapped settings, so a change is
        /// visible at once to any other wrapper around the same object.
        /// </summary>
        public bool OpenLoop
        {
            get
            {
                return this.Instance.OpenLoop;
            }
            set
            {
                this.Instance.OpenLoop = value;
            }
        }
        public bool FrequencyCorrectionEnabled
        {
            get
            {
                return this.Instance.FrequencyCorrectionEnabled;
            }
            set
            {
                this.Instance.FrequencyCorrectionEnabled = value;
            }
        }
        /// <summary>
        /// HasWarnings and Warnings are read again on every call, so they reflect the wrapped
        /// settings at the time of the read, including after OpenLoop or FrequencyCorrectionEnabled
        /// change.
        /// </summary>
        public bool HasWarnings
        {
            get
            {
                return this.Instance.HasWarnings;
            }
        }
        public string Warnings
        {
            get
            {
                return this.Instance.Warnings;
            }
        }
    }
}
