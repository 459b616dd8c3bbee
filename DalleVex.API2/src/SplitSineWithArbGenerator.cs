using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace DalleVex.API
{
   using API2 = DalleVex.API;   // the interfaces these wrappers name as API2.IXxx
   /// <summary>
   /// Generator settings
   /// </summary>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
   public sealed class SplitSineWithArbGenerator
   {
      internal readonly API2.ISplitSineWithArbGenerator Instance;

      internal SplitSineWithArbGenerator(API2.ISplitSineWithArbGenerator instance)
      {
         this.Instance = instance;
      }

      /// <summary>
      /// The type of split sine with files generator type.
      /// </summary>
      public SplitSineWithFileGeneratorType Type
      {
         get
         {
            return this.Instance.Type;
         }
      }

      /// <summary>
      /// Frequency setting
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      public DoubleSetting Frequency
      {
         get
         {
            return new DoubleSetting(((API2.ISineGenerator)this.Instance).Frequency);
         }
      }

      /// <summary>
      /// Whether the generator is on or off. Available in all versions of the software.
      /// </summary>
      public bool On
      {
         get
         {
            return ((API2.ISineGenerator)this.Instance).On;
         }
         set
         {
            ((API2.ISineGenerator)this.Instance).On = value;
         }
      }

      /// <summary>
      /// Sets whether the analog sine generator uses analog or digital mode. This requires the appropriate hardware. If the specified
      /// mode is not supported, an exception will be thrown. Configurations that have this capability will operate in digital mode
      /// unless analog mode is explicitly specified using this property.
      /// </summary>
      public AnalogSineGeneratorMode AnalogSineMode
      {
         get
         {
            return ((API2.ISineGenerator)this.Instance).AnalogSineMode;
         }
         set
         {
            ((API2.ISineGenerator)this.Instance).AnalogSineMode = value;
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
            return ((API2.ISineGenerator)this.Instance).PrecisionTune;
         }
         set
         {
            ((API2.ISineGenerator)this.Instance).PrecisionTune = value;
         }
      }

      /// <summary>
      /// Level setting storage object.
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      public GeneratorLevels Levels
      {
         get
         {
            return new GeneratorLevels(((API2.IGenerator)this.Instance).Levels);
         }
      }

      /// <summary>
      /// Sets a value specifying which output channels are enabled
      /// </summary>
      /// <param name="ch">The desired channel pair. If the hardware does not have multiple channels, then this command will always indicate output channel CH1. </param>
      public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
      {
         ((API2.IGenerator)this.Instance).SetChannelEnabled(ch, enabled);
      }

      /// <summary>
      /// Sets a value specifying which output channels are enabled
      /// </summary>
      /// <param name="ch">The desired channel pair. If the hardware does not have multiple channels, then this command will always indicate output channel 0</param>
      public void SetChannelEnabled(int ch, bool enabled)
      {
         ((API2.IGenerator)this.Instance).SetChannelEnabled(ch, enabled);
      }

      /// <summary>
      /// Gets a value specifying which output channels are enabled
      /// </summary>
      /// <param name="ch">The desired channel pair. If the hardware does not have multiple channels, then this command will always indicate output channel CH1. </param>
      public bool GetChannelEnabled(OutputChannelIndex ch)
      {
         return ((API2.IGenerator)this.Instance).GetChannelEnabled(ch);
      }

      /// <summary>
      /// Gets a value specifying which output channels are enabled
      /// </summary>
      /// <param name="ch">The desired channel pair. If the hardware does not have multiple channels, then this command will always indicate output channel 0</param>
      public bool GetChannelEnabled(int ch)
      {
         return ((API2.IGenerator)this.Instance).GetChannelEnabled(ch);
      }

      /// <summary>
      /// Represents the settings for loading custom waveforms for playback/analysis.
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", MessageId="object")]
      public WaveformFileSettings WaveformFileSettings
      {
         get
         {
            return new WaveformFileSettings(((API2.IArbitraryGenerator)this.Instance).WaveformFileSettings);
         }
      }

      /// <summary>
      /// Loads a waveform file, if that waveform does not already exist in the waveform list for this generator.
      /// </summary>
      public void LoadWaveformFile(System.String fileName)
      {
         ((API2.IArbitraryGenerator)this.Instance).LoadWaveformFile(fileName);
      }

      /// <summary>
      /// Loads a waveform file.
      /// </summary>
      public void LoadWaveformFile(System.String fileName, bool replaceIfExists)
      {
         ((API2.IArbitraryGenerator)this.Instance).LoadWaveformFile(fileName, replaceIfExists);
      }

      /// <summary>
      /// Represents the currently selected waveform. 
      /// </summary>
      public System.String Waveform
      {
         get
         {
            return ((API2.IWaveformGenerator)this.Instance).Waveform;
         }
         set
         {
            ((API2.IWaveformGenerator)this.Instance).Waveform = value;
         }
      }

      /// <summary>
      /// Read-only string array of all array object names.
      /// </summary>
      public System.String[] WaveformNames
      {
         get
         {
            return ((API2.IWaveformGenerator)this.Instance).WaveformNames;
         }
      }

      /// <summary>
      /// Phase setting
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      public SineDualGenerator SineDual
      {
         get
         {
            return new SineDualGenerator(((API2.ISplitSineGenerator)this.Instance).SineDual);
         }
      }

      /// <summary>
      /// SineVarPhase generator
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      public SineVarPhaseGenerator SineVarPhase
      {
         get
         {
            return new SineVarPhaseGenerator(((API2.ISplitSineGenerator)this.Instance).SineVarPhase);
         }
      }
   }
}
