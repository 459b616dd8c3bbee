using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace DalleVex.API
{
   using API2 = DalleVex.API;   // the interfaces these wrappers name as API2.IXxx
   /// <summary>
   /// Class repesenting the a statistics graph data trace.
   /// </summary>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
   public sealed class StatisticsMeterDataTrace
   {
      internal readonly API2.IStatisticsMeterDataTrace Instance;

      internal StatisticsMeterDataTrace(API2.IStatisticsMeterDataTrace instance)
      {
         this.Instance = instance;
      }

      /// <summary>
      /// Gets or sets a value indicating whether this trace is selected for all channels.
      /// Returns true if it is selected for all channels, and false if it is not selected for any channel. If true,
      /// SelectChannel() calls will not change the state of the trace.
      /// If set to true, all channels in the trace will be selected. If set ot false, all channels will be restored
      /// to their prior state.
      /// </summary>
      public bool AllChannels
      {
         get
         {
            return ((API2.IMeterDataFromXyTrace)this.Instance).AllChannels;
         }
         set
         {
            ((API2.IMeterDataFromXyTrace)this.Instance).AllChannels = value;
         }
      }

      /// <summary>
      /// Selects the specified channel to be added in new traces based on this trace.
      /// </summary>
      public void SelectChannel(InputChannelIndex ch, bool selected)
      {
         ((API2.IMeterDataFromXyTrace)this.Instance).SelectChannel(ch, selected);
      }

      /// <summary>
      /// Selects the specified channel to be added in new traces based on this trace.
      /// </summary>
      public void SelectChannel(int ch, bool selected)
      {
         ((API2.IMeterDataFromXyTrace)this.Instance).SelectChannel(ch, selected);
      }

      /// <summary>
      /// Gets whether or not the specified channel is selected for use in new traces based on this trace.
      /// </summary>
      public bool IsChannelSelected(InputChannelIndex ch)
      {
         return ((API2.IMeterDataFromXyTrace)this.Instance).IsChannelSelected(ch);
      }

      /// <summary>
      /// Gets whether or not the specified channel is selected for use in new traces based on this trace.
      /// </summary>
      public bool IsChannelSelected(int ch)
      {
         return ((API2.IMeterDataFromXyTrace)this.Instance).IsChannelSelected(ch);
      }

      /// <summary>
      /// Sets or gets the Name of the Trace.
      /// </summary>
      public System.String Name
      {
         get
         {
            return ((API2.IDerivedDataTrace)this.Instance).Name;
         }
         set
         {
            ((API2.IDerivedDataTrace)this.Instance).Name = value;
         }
      }

      /// <summary>
      /// Deletes the referenced trace
      /// </summary>
      public void Delete()
      {
         ((API2.IDerivedDataTrace)this.Instance).Delete();
      }
   }
}
