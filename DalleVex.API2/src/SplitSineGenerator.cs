using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace DalleVex.API
{
   using API2 = DalleVex.API;   // the interfaces these wrappers name as API2.IXxx
   /// <summary>
   /// Split Sine generator
   /// </summary>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
   public sealed class SplitSineGenerator
   {
      internal readonly API2.ISplitSineGenerator Instance;

      internal SplitSineGenerator(API2.ISplitSineGenerator instance)
      {
         this.Instance = instance;
      }

      /// <summary>
      /// Phase setting
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      public SineDualGenerator SineDual
      {
         get
         {
            return new SineDualGenerator(this.Instance.SineDual);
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
            return new SineVarPhaseGenerator(this.Instance.SineVarPhase);
         }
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
   }
}
