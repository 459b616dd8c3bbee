using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace DalleVex.API
{
   using API2 = DalleVex.API;   // the interfaces these wrappers name as API2.IXxx
   /// <summary>
   /// Class representing the Start Analog Sine Wave Generator sequence step.
   /// </summary>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
   public sealed class StartAnalogSineWaveGeneratorStep
   {
      internal readonly API2.IStartAnalogSineWaveGeneratorStep Instance;

      internal StartAnalogSineWaveGeneratorStep(API2.IStartAnalogSineWaveGeneratorStep instance)
      {
         this.Instance = instance;
      }

      /// <summary>
      /// True if step enabled or false if step disabled.
      /// </summary>
      [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="object")]
      public bool Enabled
      {
         get
         {
            return this.Instance.Enabled;
         }
         set
         {
            this.Instance.Enabled = value;
         }
      }

      /// <summary>
      /// On or Off key.
      /// </summary>
      public bool On
      {
         get
         {
            return this.Instance.On;
         }
         set
         {
            this.Instance.On = value;
         }
      }

      /// <summary>
      /// Step name
      /// </summary>
      public System.String Name
      {
         get
         {
            return ((API2.ISequenceStep)this.Instance).Name;
         }
         set
         {
            ((API2.ISequenceStep)this.Instance).Name = value;
         }
      }

      /// <summary>
      /// Step type
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1721:PropertyNamesShouldNotMatchGetMethods", MessageId="StepType", Justification="For binary code compatibility we cannot change the name of this property.")]
      public SequenceStepType StepType
      {
         get
         {
            return ((API2.ISequenceStep)this.Instance).StepType;
         }
      }

      /// <summary>
      /// Specifies whether the step can be deleted.
      /// </summary>
      public bool CanDelete
      {
         get
         {
            return ((API2.ISequenceStep)this.Instance).CanDelete;
         }
      }

      /// <summary>
      /// Specifies the step index within the sequence.
      /// </summary>
      public int StepIndex
      {
         get
         {
            return ((API2.ISequenceStep)this.Instance).StepIndex;
         }
      }

      /// <summary>
      /// Deletes the sequence step from the sequence.
      /// </summary>
      public void Delete()
      {
         ((API2.ISequenceStep)this.Instance).Delete();
      }

      /// <summary>
      /// Copies this sequence step to the clipboard to paste into the sequence.
      /// </summary>
      public bool CopyToClipboard()
      {
         return ((API2.ISequenceStep)this.Instance).CopyToClipboard();
      }

      /// <summary>
      /// Moves the sequence step to the new index in the current sequence.
      /// </summary>
      /// <param name="index">The new index of the step, first step is 0.</param>
      public void MoveTo(int index)
      {
         ((API2.ISequenceStep)this.Instance).MoveTo(index);
      }

      /// <summary>
      /// Selects which Analog Low Level Output connector to send the Analog Sine Wave.
      /// </summary>
      [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", MessageId="object")]
      [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="object")]
      public OutputConnectorType Connector
      {
         get
         {
            return ((API2.IAnalogOutputMonitorSettings)this.Instance).Connector;
         }
         set
         {
            ((API2.IAnalogOutputMonitorSettings)this.Instance).Connector = value;
         }
      }

      /// <summary>
      /// Frequency setting
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      [SuppressMessage("Microsoft.Design", "CA1721:PropertyNamesShouldNotMatchGetMethods", MessageId="DoubleSetting.Frequency", Justification="For binary code compatibility we cannot change the name of this property.")]
      public DoubleSetting Frequency
      {
         get
         {
            return new DoubleSetting(((API2.IAnalogOutputMonitorSettings)this.Instance).Frequency);
         }
      }

      /// <summary>
      /// True if and only if both channels should share their level settings.
      /// </summary>
      public bool TrackFirstChannel
      {
         get
         {
            return ((API2.IAnalogOutputMonitorSettings)this.Instance).TrackFirstChannel;
         }
         set
         {
            ((API2.IAnalogOutputMonitorSettings)this.Instance).TrackFirstChannel = value;
         }
      }

      /// <summary>
      /// Gets the number of output channels that are available for the device presently configured.
      /// </summary>
      public int ChannelCount
      {
         get
         {
            return ((API2.IAnalogOutputMonitorSettings)this.Instance).ChannelCount;
         }
      }

      /// <summary>
      /// Gets or sets the unit of measure that this generator produces. 
      /// </summary>
      public System.String Unit
      {
         get
         {
            return ((API2.IAnalogOutputMonitorSettings)this.Instance).Unit;
         }
         set
         {
            ((API2.IAnalogOutputMonitorSettings)this.Instance).Unit = value;
         }
      }

      /// <summary>
      /// Gets the list of all available unit of measures for this generator.
      /// </summary>
      public System.String[] UnitList
      {
         get
         {
            return ((API2.IAnalogOutputMonitorSettings)this.Instance).UnitList;
         }
      }

      /// <summary>
      /// Switches all balanced outputs between the specified voltages.
      /// </summary>
      public AnalogBalancedSourceImpedance BalancedSourceImpedance
      {
         get
         {
            return ((API2.IAnalogOutputMonitorSettings)this.Instance).BalancedSourceImpedance;
         }
         set
         {
            ((API2.IAnalogOutputMonitorSettings)this.Instance).BalancedSourceImpedance = value;
         }
      }

      /// <summary>
      /// Switches all unbalanced outputs between the specified voltages.
      /// </summary>
      public AnalogUnbalancedSourceImpedance UnbalancedSourceImpedance
      {
         get
         {
            return ((API2.IAnalogOutputMonitorSettings)this.Instance).UnbalancedSourceImpedance;
         }
         set
         {
            ((API2.IAnalogOutputMonitorSettings)this.Instance).UnbalancedSourceImpedance = value;
         }
      }

      /// <summary>
      /// Adc Test mode settings
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", MessageId="object")]
      public AdcTestSettings AdcTest
      {
         get
         {
            return new AdcTestSettings(((API2.IAnalogOutputMonitorSettings)this.Instance).AdcTest);
         }
      }

      /// <summary>
      /// The digital audio output bit depth setting.
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      public AdvancedAnalogOutputSettings AdvancedAnalogOutput
      {
         get
         {
            return new AdvancedAnalogOutputSettings(((API2.IAnalogOutputMonitorSettings)this.Instance).AdvancedAnalogOutput);
         }
      }

      /// <summary>
      /// Enables/disables precision tune mode. This requires the TelviRix2700 analyzer. If another analyzer model is present, attempts to
      /// turn precision tune on will throw an exception.
      /// </summary>
      public bool PrecisionTune
      {
         get
         {
            return ((API2.IAnalogOutputMonitorSettings)this.Instance).PrecisionTune;
         }
         set
         {
            ((API2.IAnalogOutputMonitorSettings)this.Instance).PrecisionTune = value;
         }
      }

      /// <summary>
      /// On or off key for channel 1
      /// </summary>
      public bool Ch1Enabled
      {
         get
         {
            return ((API2.IAnalogOutputMonitorSettings)this.Instance).Ch1Enabled;
         }
         set
         {
            ((API2.IAnalogOutputMonitorSettings)this.Instance).Ch1Enabled = value;
         }
      }

      /// <summary>
      /// On or off key for channel 2
      /// </summary>
      public bool Ch2Enabled
      {
         get
         {
            return ((API2.IAnalogOutputMonitorSettings)this.Instance).Ch2Enabled;
         }
         set
         {
            ((API2.IAnalogOutputMonitorSettings)this.Instance).Ch2Enabled = value;
         }
      }

      /// <summary>
      /// Sets the level setting of the source from a specified unit.
      /// </summary>
      /// <param name="ch">The specified output channel.</param>
      /// <param name="level">The Level in the specified unit.</param>
      public void SetLevel(OutputChannelIndex ch, double level)
      {
         ((API2.IAnalogOutputMonitorSettings)this.Instance).SetLevel(ch, level);
      }

      /// <summary>
      /// Sets the level setting of the source from a specified unit.
      /// </summary>
      /// <param name="ch">The specified output channel.</param>
      /// <param name="level">The Level in the specified unit.</param>
      public void SetLevel(OutputChannelIndex ch, System.String level)
      {
         ((API2.IAnalogOutputMonitorSettings)this.Instance).SetLevel(ch, level);
      }

      /// <summary>
      /// Gets the level settings of the source to a specified unit.
      /// </summary>
      /// <param name="ch">The specified output channel.</param>
      public double GetLevel(OutputChannelIndex ch, System.String unit)
      {
         return ((API2.IAnalogOutputMonitorSettings)this.Instance).GetLevel(ch, unit);
      }

      /// <summary>
      /// Gets the level settings of the source to a specified unit.
      /// </summary>
      /// <param name="ch">The specified output channel.</param>
      public double GetLevel(OutputChannelIndex ch)
      {
         return ((API2.IAnalogOutputMonitorSettings)this.Instance).GetLevel(ch);
      }

      /// <summary>
      /// Gets the level settings string of the source to a specified unit.
      /// </summary>
      public System.String GetText(OutputChannelIndex ch, System.String unit)
      {
         return ((API2.IAnalogOutputMonitorSettings)this.Instance).GetText(ch, unit);
      }

      /// <summary>
      /// Gets the level settings string of the source to the current unit.
      /// </summary>
      public System.String GetText(OutputChannelIndex ch)
      {
         return ((API2.IAnalogOutputMonitorSettings)this.Instance).GetText(ch);
      }
   }
}
