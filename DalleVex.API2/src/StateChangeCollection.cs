using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace DalleVex.API
{
   using API2 = DalleVex.API;   // the interfaces these wrappers name as API2.IXxx
   /// <summary>
   /// Class representing a collection of state changes.
   /// </summary>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
   public sealed class StateChangeCollection : System.Collections.IEnumerable
   {
      internal readonly API2.IStateChangeCollection Instance;

      internal StateChangeCollection(API2.IStateChangeCollection instance)
      {
         this.Instance = instance;
      }

      /// <summary>
      /// Adds a StateChange to the collection.
      /// </summary>
      public void AddChange(StateChange change)
      {
         this.Instance.AddChange(change.Instance);
      }

      /// <summary>
      /// Tells the API that the state change commands are all provided. This allows the API to determine 
      /// which commands may actually affect the analyzer and to then send only those commands to the Analyzer.
      /// </summary>
      public void CommitChanges()
      {
         this.Instance.CommitChanges();
      }

      public System.Collections.IEnumerator GetEnumerator()
      {
         return ((System.Collections.IEnumerable)this.Instance).GetEnumerator();
      }
   }
}
