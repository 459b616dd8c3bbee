/*
 * Wraps an engine crosstalk continuous-sweep settings object for COM scripts by holding the one
 * reference passed to the internal constructor and forwarding each property to it. Crosstalk
 * members are read directly on the stored interface type, while the remaining groups cast that
 * same reference to the acquisition-time, ThdN and fast frequency response interfaces. Enum
 * properties convert between this assembly's enums and the engine's by numeric value. Properties
 * whose type is a settings object return a freshly built wrapper around the engine's sub-object on
 * each read.
 */
using DalleVex.API;
using System.Runtime.InteropServices;
namespace DalleVex.API3
{
    /// <summary>
    /// COM-visible crosstalk sweep settings. COM scripts cannot reach the engine's inherited
    /// interfaces, so the base members are exposed again on this class and each one forwards
    /// through an explicit cast.
    /// </summary>
    [ComVisible(true)]	
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class ContinuousSweepSettingsWithCrosstalk
    {
        /// <summary>
        /// Stored as the crosstalk interface. Each cast below assumes the engine object also
        /// implements that interface, and a cast fails with InvalidCastException if it does not.
        /// </summary>
        internal IContinuousSweepSettingsWithCrosstalk Instance { get; }
        /// <summary>
        /// Internal, so only code in this assembly creates the wrapper. The instance is stored
        /// without a null check, so a null reference surfaces as NullReferenceException at the
        /// first member access, not here.
        /// </summary>
        internal ContinuousSweepSettingsWithCrosstalk(IContinuousSweepSettingsWithCrosstalk instance)
        {
            this.Instance = instance;
        }
        //IContinuousSweepSettingsWithCrosstalk:
        public ChirpCrosstalkType CrosstalkType
        {
            get
            {
                // The explicit enum cast maps by underlying number, not by member name, so the
                // API3 and engine enums must keep matching numeric values. A value with no
                // matching member passes through unchanged.
                return (ChirpCrosstalkType)this.Instance.CrosstalkType;
            }
            set
            {
                // The same numeric conversion runs in the other direction, and whatever value a
                // script assigns reaches the engine without a check here.
                this.Instance.CrosstalkType = (DalleVex.API.ChirpCrosstalkType)value;
            }
        }
        public DoubleSetting ChannelDelay
        {
            get
            {
                // This is read through the stored interface type itself, so unlike the cast
                // members below it cannot throw InvalidCastException. A new DoubleSetting is built
                // on each read, so two reads give different wrapper objects around the same engine
                // setting.
                return new DoubleSetting(this.Instance.ChannelDelay);
            }
        }
        //IContinuousSweepSettingsWithAdditionalAcqTimeBase:
        public DoubleSetting AdditionalAcquisitionTime
        {
            get
            {
                // This property and the sub-object properties that follow share one pattern: the
                // cast runs first, and a failed cast throws before any wrapper is created.
                return new DoubleSetting(((IContinuousSweepSettingsWithAdditionalAcqTimeBase)this.Instance).AdditionalAcquisitionTime);
            }
        }
        public TriggerSettings TriggerSettings
        {
            get
            {
                return new TriggerSettings(((IContinuousSweepSettingsWithAdditionalAcqTimeBase)this.Instance).TriggerSettings);
            }
        }
        public ContinuousSweepGenerator Generator
        {
            get
            {
                return new ContinuousSweepGenerator(((IContinuousSweepSettingsWithAdditionalAcqTimeBase)this.Instance).Generator);
            }
        }
        public bool OpenLoop
        {
            get
            {
                return ((IContinuousSweepSettingsWithAdditionalAcqTimeBase)this.Instance).OpenLoop;
            }
            set
            {
                ((IContinuousSweepSettingsWithAdditionalAcqTimeBase)this.Instance).OpenLoop = value;
            }
        }
        public bool FrequencyCorrectionEnabled
        {
            get
            {
                return ((IContinuousSweepSettingsWithAdditionalAcqTimeBase)this.Instance).FrequencyCorrectionEnabled;
            }
            set
            {
                ((IContinuousSweepSettingsWithAdditionalAcqTimeBase)this.Instance).FrequencyCorrectionEnabled = value;
            }
        }
        public bool HasWarnings
        {
            get
            {
                return ((IContinuousSweepSettingsWithAdditionalAcqTimeBase)this.Instance).HasWarnings;
            }
        }
        public string Warnings
        {
            get
            {
                // The warnings text is passed back exactly as the engine returns it, and nothing
                // here ties it to HasWarnings.
                return ((IContinuousSweepSettingsWithAdditionalAcqTimeBase)this.Instance).Warnings;
            }
        }
        //IFastFrequencyThdNSettings
        public bool MeasureThdN
        {
            get
            {
                return ((IFastFrequencyThdNSettings)this.Instance).MeasureThdN;
            }
            set
            {
                ((IFastFrequencyThdNSettings)this.Instance).MeasureThdN = value;
            }
        }
        //IFastFrequencyResponseSettings
        public FastFrequencyResponseSweepType SweepType
        {
            get
            {
                // Converts by numeric value, as CrosstalkType does above.
                return (FastFrequencyResponseSweepType)((IFastFrequencyResponseSettings)this.Instance).SweepType;
            }
            set
            {
                ((IFastFrequencyResponseSettings)this.Instance).SweepType = (DalleVex.API.FastFrequencyResponseSweepType)value;
            }
        }
        public FrequencySweepParameters FastSweepGeneratorSettings
        {
            get
            {
                return new FrequencySweepParameters(((IFastFrequencyResponseSettings)this.Instance).FastSweepGeneratorSettings);
            }
        }
        public bool AutoDelayCompensation
        {
            get
            {
                return ((IFastFrequencyResponseSettings)this.Instance).AutoDelayCompensation;
            }
            set
            {
                ((IFastFrequencyResponseSettings)this.Instance).AutoDelayCompensation = value;
            }
        }
        /// <summary>
        /// The discard, transition and measure distributions each return a new TimingDistribution
        /// wrapper on every read.
        /// </summary>
        public TimingDistribution DiscardDistribution
        {
            get
            {
                return new TimingDistribution(((IFastFrequencyResponseSettings)this.Instance).DiscardDistribution);
            }
        }
        public TimingDistribution TransitionDistribution
        {
            get
            {
                return new TimingDistribution(((IFastFrequencyResponseSettings)this.Instance).TransitionDistribution);
            }
        }
        public TimingDistribution MeasureDistribution
        {
            get
            {
                return new TimingDistribution(((IFastFrequencyResponseSettings)this.Instance).MeasureDistribution);
            }
        }
        public bool FastSweepAutoDuration
        {
            get
            {
                return ((IFastFrequencyResponseSettings)this.Instance).FastSweepAutoDuration;
            }
            // Setters in this group write straight to the engine and the wrapper keeps no copy, so
            // a later read shows whatever the engine holds.
            set
            {
                ((IFastFrequencyResponseSettings)this.Instance).FastSweepAutoDuration = value;
            }
        }
    }
}
