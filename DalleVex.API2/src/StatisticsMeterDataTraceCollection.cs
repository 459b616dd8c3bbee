using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace DalleVex.API
{
   using API2 = DalleVex.API;   // the interfaces these wrappers name as API2.IXxx
   /// <summary>
   /// Collection of Statistics graph's data traces.
   /// </summary>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
   [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
   public sealed class StatisticsMeterDataTraceCollection : System.Collections.IEnumerable
   {
      internal readonly API2.IStatisticsMeterDataTraceCollection Instance;

      internal StatisticsMeterDataTraceCollection(API2.IStatisticsMeterDataTraceCollection instance)
      {
         this.Instance = instance;
      }

      /// <summary>
      /// Trace element at index
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", MessageId="object")]
      [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="object")]
      public StatisticsMeterDataTrace this[int index]
      {
         get
         {
            return new StatisticsMeterDataTrace(this.Instance[index]);
         }
      }

      /// <summary>
      /// Creates and returns a new trace with the default name;
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      public StatisticsMeterDataTrace Add()
      {
         return new StatisticsMeterDataTrace(this.Instance.Add());
      }

      /// <summary>
      /// Count of traces in the collection
      /// </summary>
      public int Count
      {
         get
         {
            return ((API2.IDerivedDataTraceCollection)this.Instance).Count;
         }
      }

      /// <summary>
      /// Removes the trace at the specified index
      /// </summary>
      public void Remove(int index)
      {
         ((API2.IDerivedDataTraceCollection)this.Instance).Remove(index);
      }

      /// <summary>
      /// Returns an IEnumerator that can be used to iterate through this StatisticsMeterDataTraceCollection collection.
      /// </summary>
      public System.Collections.IEnumerator GetEnumerator()
      {
         for (int i = 0; i < Count; i++)
             yield return this[i];
      }
   }
}
