namespace DalleVex.API3
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///A start analog sine wave generator step.
    ///</summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class StartAnalogSineWaveGeneratorStep
    {

        /// <summary>
        /// The wrapped COM step object; all members forward to it.
        /// </summary>
        internal DalleVex.API.IStartAnalogSineWaveGeneratorStep Instance { get; }
        internal StartAnalogSineWaveGeneratorStep(DalleVex.API.IStartAnalogSineWaveGeneratorStep instance)
        {
            // Stored once; no null check.
            this.Instance = instance;
        }

        /// <summary>
        ///Data that specifies whether a step is executed. 
        ///</summary>
        public bool Enabled
        {
            get
            {
                // Controls whether the step runs at all, which is separate from On.
                return this.Instance.Enabled;
            }
            set
            {
                this.Instance.Enabled = value;
            }
        }
        
        /// <summary>
        ///Specifies whether the generator output parameters are enabled or disabled.
        ///</summary>
        public bool On
        {
            get
            {
                // Generator output state, independent of the step's Enabled flag.
                return this.Instance.On;
            }
            set
            {
                this.Instance.On = value;
            }
        }

        /// <summary>
        ///Gets or sets the name of a sequence step. 
        ///</summary>
        public string Name
        {
            get
            {
                // Name, StepType, CanDelete, StepIndex, Delete, CopyToClipboard and MoveTo cast to
                // ISequenceStep.
                return ((DalleVex.API.ISequenceStep)this.Instance).Name;
            }
            set
            {
                ((DalleVex.API.ISequenceStep)this.Instance).Name = value;
            }
        }
        
        /// <summary>
        ///Gets the type of a sequence step. 
        ///</summary>
        public SequenceStepType StepType
        {
            get
            {
                return (SequenceStepType)((DalleVex.API.ISequenceStep)this.Instance).StepType;
            }
        }
        
        /// <summary>
        ///Indicates whether a step can be deleted by the user
        ///Required:True,Set:False. 
        ///</summary>
        public bool CanDelete
        {
            get
            {
                return ((DalleVex.API.ISequenceStep)this.Instance).CanDelete;
            }
        }
        
        /// <summary>
        ///Gets the 0-based index of a sequence step. 
        ///</summary>
        public int StepIndex
        {
            get
            {
                // 0-based, and read live, so it changes after MoveTo or after other steps are
                // deleted.
                return ((DalleVex.API.ISequenceStep)this.Instance).StepIndex;
            }
        }
        
        /// <summary>
        ///Deletes the step.
        ///Required:True,Set:False. 
        ///</summary>
        public void Delete()
        {
            ((DalleVex.API.ISequenceStep)this.Instance).Delete();
        }
        
        /// <summary>
        ///Copy to clipboard the sequence step.
        ///Required:True,Set:False. 
        ///</summary>
        public bool CopyToClipboard()
        {
            // The success flag comes back from the interface unchanged.
            return ((DalleVex.API.ISequenceStep)this.Instance).CopyToClipboard();
        }
        
        /// <summary>
        ///Move a step to a new location in the sequence. 
        ///</summary>
        /// <param name="index">
        ///Index of the new position of the sequence step in the sequence of steps. 
        ///</param>
        public void MoveTo(int index)
        {
            ((DalleVex.API.ISequenceStep)this.Instance).MoveTo(index);
        }
        
        /// <summary>
        ///Specifies the analog outputs to monitor: Output 1, Output 2, or Balanced Output. 
        ///</summary>
        public OutputConnectorType Connector
        {
            get
            {
                // The monitor settings below cast to IAnalogOutputMonitorSettings.
                return (OutputConnectorType)((DalleVex.API.IAnalogOutputMonitorSettings)this.Instance).Connector;
            }
            set
            {
                ((DalleVex.API.IAnalogOutputMonitorSettings)this.Instance).Connector = (DalleVex.API.OutputConnectorType)value;
            }
        }
        
        /// <summary>
        ///Specifies the frequency value of the monitor (i.e. the frequency specified in the 
        ///settings). 
        ///</summary>
        /// <returns>Returns an object of type DoubleSetting.</returns>
        public DoubleSetting Frequency
        {
            get
            {
                // A new DoubleSetting wrapper is made on each read.
                return new DoubleSetting(((DalleVex.API.IAnalogOutputMonitorSettings)this.Instance).Frequency);
            }
        }
        
        /// <summary>
        ///True - The selected pair is Output 1 and 2 
        ///or Balanced Output 1 and 2FalseThe selected pair is Output 1 and 2 or Balanced 
        ///Output 3 and 4.A generator that analog outs is viewed as having two physical connectors 
        ///each of which can be Output 1, 2 or Balanced Output 1, 2, 3 or 4 
        ///</summary>
        public bool TrackFirstChannel
        {
            get
            {
                return ((DalleVex.API.IAnalogOutputMonitorSettings)this.Instance).TrackFirstChannel;
            }
            set
            {
                ((DalleVex.API.IAnalogOutputMonitorSettings)this.Instance).TrackFirstChannel = value;
            }
        }
        
        /// <summary>
        ///The number of physical channels supported by the generator that analog outs. This 
        ///is typically 1 for mono systems or 2 for stereo systems. 
        ///</summary>
        public int ChannelCount
        {
            get
            {
                // Read-only.
                return ((DalleVex.API.IAnalogOutputMonitorSettings)this.Instance).ChannelCount;
            }
        }
        
        /// <summary>
        ///The units to be used for SetLevel and GetLevel functions. 
        ///</summary>
        public string Unit
        {
            get
            {
                // Sets the unit used by SetLevel(ch, double) and GetLevel(ch).
                return ((DalleVex.API.IAnalogOutputMonitorSettings)this.Instance).Unit;
            }
            set
            {
                ((DalleVex.API.IAnalogOutputMonitorSettings)this.Instance).Unit = value;
            }
        }
        
        /// <summary>
        ///The list of available units. 
        ///</summary>
        public string[] UnitList
        {
            get
            {
                // The valid values for Unit; the setter does not check against this list.
                return ((DalleVex.API.IAnalogOutputMonitorSettings)this.Instance).UnitList;
            }
        }

        /// <summary>
        ///This property sets the balanced analog source impedance of an analog generator output.Specifies 
        ///an open load, allows the analyzer to automatically assign an appropriate balanced 
        ///analog source impedance, or allows you to specify a valid sour... 
        ///</summary>
        public AnalogBalancedSourceImpedance BalancedSourceImpedance
        {
            get
            {
                return (AnalogBalancedSourceImpedance)((DalleVex.API.IAnalogOutputMonitorSettings)this.Instance).BalancedSourceImpedance;
            }
            set
            {
                ((DalleVex.API.IAnalogOutputMonitorSettings)this.Instance).BalancedSourceImpedance = (DalleVex.API.AnalogBalancedSourceImpedance)value;
            }
        }
        
        /// <summary>
        ///This property sets the unbalanced analog source impedance of an analog generator 
        ///output.Specifies an open load, allows the analyzer to automatically assign an appropriate 
        ///unbalanced analog source impedance, or allows you to specify a valid source impedance 
        ///value when your load must be low impedance. 
        ///</summary>
        public AnalogUnbalancedSourceImpedance UnbalancedSourceImpedance
        {
            get
            {
                return (AnalogUnbalancedSourceImpedance)((DalleVex.API.IAnalogOutputMonitorSettings)this.Instance).UnbalancedSourceImpedance;
            }
            set
            {
                ((DalleVex.API.IAnalogOutputMonitorSettings)this.Instance).UnbalancedSourceImpedance = (DalleVex.API.AnalogUnbalancedSourceImpedance)value;
            }
        }
        
        /// <summary>
        ///The ADC Test object. This object determines whether to add additional property 
        ///to run ADC test between each output level change. 
        ///</summary>
        /// <returns>Returns an object of type AdcTestSettings.</returns>
        public AdcTestSettings AdcTest
        {
            get
            {
                // A new wrapper is made on each read.
                return new AdcTestSettings(((DalleVex.API.IAnalogOutputMonitorSettings)this.Instance).AdcTest);
            }
        }
        
        /// <summary>
        ///The advanced analog output object. Settings here will be used to fine tune the behaviors 
        ///of the analog output settings. 
        ///</summary>
        /// <returns>Returns an object of type AdvancedAnalogOutputSettings.</returns>
        public AdvancedAnalogOutputSettings AdvancedAnalogOutput
        {
            get
            {
                // A new wrapper is made on each read.
                return new AdvancedAnalogOutputSettings(((DalleVex.API.IAnalogOutputMonitorSettings)this.Instance).AdvancedAnalogOutput);
            }
        }
        
        /// <summary>
        ///Specifies whether to enable the switch to precision mode. 
        ///</summary>
        public bool PrecisionTune
        {
            get
            {
                return ((DalleVex.API.IAnalogOutputMonitorSettings)this.Instance).PrecisionTune;
            }
            set
            {
                ((DalleVex.API.IAnalogOutputMonitorSettings)this.Instance).PrecisionTune = value;
            }
        }
        
        /// <summary>
        ///True for enabled and false for disabled. This enables and disables Output 1. 
        ///
        ///
        ///Changing this property will cause TelviRix to disable the TelviRix-GUI->API Mirroring feature. 
        ///</summary>
        public bool Ch1Enabled
        {
            get
            {
                // Per the summary, setting this turns off GUI-to-API mirroring as a side effect.
                return ((DalleVex.API.IAnalogOutputMonitorSettings)this.Instance).Ch1Enabled;
            }
            set
            {
                ((DalleVex.API.IAnalogOutputMonitorSettings)this.Instance).Ch1Enabled = value;
            }
        }
        
        /// <summary>
        ///True for enabled and false for disabled. This enables and disables Output 2. 
        ///
        ///
        ///Changing this property will cause TelviRix to disable the TelviRix-GUI->API Mirroring feature. 
        ///</summary>
        public bool Ch2Enabled
        {
            get
            {
                // Same mirroring side effect as Ch1Enabled.
                return ((DalleVex.API.IAnalogOutputMonitorSettings)this.Instance).Ch2Enabled;
            }
            set
            {
                ((DalleVex.API.IAnalogOutputMonitorSettings)this.Instance).Ch2Enabled = value;
            }
        }
        
        /// <summary>
        ///Sets the level which is displayed in the settings. 
        ///</summary>
        /// <param name="ch">
        ///. 
        ///</param>
        /// <param name="level">
        ///. 
        ///</param>
        public void SetLevel(OutputChannelIndex ch, double level)
        {
            ((DalleVex.API.IAnalogOutputMonitorSettings)this.Instance).SetLevel((DalleVex.API.OutputChannelIndex)ch, level);
        }
        
        /// <summary>
        ///Sets the level in a given unit. Channel can be Ch1 or Ch2, and unit can be V, dBV, 
        ///W, dBW, or dBr. 
        ///</summary>
        /// <param name="ch">
        ///. 
        ///</param>
        /// <param name="level">
        ///. 
        ///</param>
        public void SetLevel(OutputChannelIndex ch, string level)
        {
            ((DalleVex.API.IAnalogOutputMonitorSettings)this.Instance).SetLevel((DalleVex.API.OutputChannelIndex)ch, level);
        }
        
        /// <summary>
        ///Gets the level in the specified unit. (Channel can be Ch1 or Ch2 and unit can be 
        ///V, dBV, W, dBW, or dBr.) 
        ///</summary>
        /// <param name="ch">
        ///. 
        ///</param>
        /// <param name="unit">
        ///. 
        ///</param>
        /// <returns>
        ///Returns a Double defining the level in the specified unit.
        ///</returns>
        public double GetLevel(OutputChannelIndex ch, string unit)
        {
            // The unit passed here is used for this call; the overload without one uses Unit.
            return ((DalleVex.API.IAnalogOutputMonitorSettings)this.Instance).GetLevel((DalleVex.API.OutputChannelIndex)ch, unit);
        }
        
        /// <summary>
        ///Gets the level in the specified unit. (Channel can be Ch1 or Ch2 and unit can be 
        ///V, dBV, W, dBW, or dBr.) 
        ///</summary>
        /// <param name="ch">
        ///. 
        ///</param>
        /// <returns>
        ///Returns a Double defining the level in the specified unit.
        ///</returns>
        public double GetLevel(OutputChannelIndex ch)
        {
            // Uses the current Unit property.
            return ((DalleVex.API.IAnalogOutputMonitorSettings)this.Instance).GetLevel((DalleVex.API.OutputChannelIndex)ch);
        }
        
        /// <summary>
        ///Gets the level which is displayed in the settings. (For a specific channel Ch1 or 
        ///Ch2) 
        ///</summary>
        /// <param name="ch">
        ///. 
        ///</param>
        /// <param name="unit">
        ///. 
        ///</param>
        /// <returns>
        ///Returns a String showing the level text in the settings.
        ///</returns>
        public string GetText(OutputChannelIndex ch, string unit)
        {
            // Returns the display text rather than a number.
            return ((DalleVex.API.IAnalogOutputMonitorSettings)this.Instance).GetText((DalleVex.API.OutputChannelIndex)ch, unit);
        }
        
        /// <summary>
        ///Gets the level which is displayed in the settings. (For a specific channel Ch1 or 
        ///Ch2) 
        ///</summary>
        /// <param name="ch">
        ///. 
        ///</param>
        /// <returns>
        ///Returns a String showing the level text in the settings.
        ///</returns>
        public string GetText(OutputChannelIndex ch)
        {
            // Uses the current Unit property.
            return ((DalleVex.API.IAnalogOutputMonitorSettings)this.Instance).GetText((DalleVex.API.OutputChannelIndex)ch);
        }
    }
}
