using System.Diagnostics.CodeAnalysis;

namespace DalleVex.API
{
   using API2 = DalleVex.API;   // the interfaces these wrappers name as API2.IXxx
   /// <summary>
   /// Class representing a state change.
   /// </summary>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
   public sealed class StateChange
   {
      internal readonly API2.IStateChange Instance;

      internal StateChange(API2.IStateChange instance)
      {
         this.Instance = instance;
      }
   }
}
