using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace DalleVex.API
{
   using API2 = DalleVex.API;   // the interfaces these wrappers name as API2.IXxx
   /// <summary>
   /// Class representing a collection of Start Analog Sine Wave Generator sequence steps.
   /// </summary>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
   public sealed class StartAnalogSineWaveGeneratorStepCollection : System.Collections.IEnumerable
   {
      internal readonly API2.IStartAnalogSineWaveGeneratorStepCollection Instance;

      internal StartAnalogSineWaveGeneratorStepCollection(API2.IStartAnalogSineWaveGeneratorStepCollection instance)
      {
         this.Instance = instance;
      }

      /// <summary>
      /// Gets a count of the sequence steps in this collection.
      /// </summary>
      public int Count
      {
         get
         {
            return this.Instance.Count;
         }
      }

      /// <summary>
      /// Looks up a sequence step by its index in the collection.
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", MessageId="object")]
      [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="object")]
      public StartAnalogSineWaveGeneratorStep this[int index]
      {
         get
         {
            return new StartAnalogSineWaveGeneratorStep(this.Instance[index]);
         }
      }

      /// <summary>
      /// Adds a new sequence step of this type to the sequence.
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      public StartAnalogSineWaveGeneratorStep Add()
      {
         return new StartAnalogSineWaveGeneratorStep(this.Instance.Add());
      }

      /// <summary>
      /// Returns an IEnumerator that can be used to iterate through this StartAnalogSineWaveGeneratorStepCollection collection.
      /// </summary>
      public System.Collections.IEnumerator GetEnumerator()
      {
         for (int i = 0; i < Count; i++)
             yield return this[i];
      }
   }
}
