/*
 * Wraps a per-channel output assignment state so that each channel can be read, written and reset
 * through InvokeServices.DoInvoke. It also exposes one EnumSetting per channel for bound use.
 * Reads and writes go straight to the wrapped state rather than through ChannelMap. Both events
 * attach handlers directly to the state's own events. Dispose releases every per-channel setting
 * and empties the list, so derived classes call it last from their own Dispose.
 */
using DalleVex.API;
using System;
using System.Collections.Generic;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel.Generators
{
    public class OutputChannelMappingsGenerator : MarshalByRefObject, IOutputChannelAssignments, IDisposable
    {
        private readonly IOutputChannelMappingsKind _outputChannelMappings;

        public List<EnumSetting<OutputChannelAssignment>> ChannelMap { get; }

        protected OutputChannelMappingsGenerator(IOutputChannelMappingsKind outputChannelMappings)
        {
            this._outputChannelMappings = outputChannelMappings;
            ChannelMap = new List<EnumSetting<OutputChannelAssignment>>();



            // ChannelMap is sized once, from the state's length at construction; entry n wraps
            // mappings[n], so GetSetting(n) and a channel index whose numeric value is n see the
            // same state.
            for (int ch = 0; ch < outputChannelMappings.Length; ch++)
            {
                ChannelMap.Add(new EnumSetting<OutputChannelAssignment>(outputChannelMappings[ch]));
            }
        }

        public string ColumnHeaderName
        {
            get
            {
                return Properties.UserModelResources.ColumnHeader_Sine;
            }
        }


        public bool OutputChannelAssignmentsActive
        {
            get { return _outputChannelMappings.Active.Value; }
        }

        public event EventHandler OutputChannelAssignmentsActiveChanged
        {
            // Handlers are attached to the state variable itself and are not stored in this
            // object.
            add { _outputChannelMappings.Active.ValueChanged += value; }
            remove { _outputChannelMappings.Active.ValueChanged -= value; }
        }



        #region IGeneratorChannelAssignments
        /// <summary>
        /// Indexes ChannelMap directly; an index outside the list throws, and so does any call
        /// after Dispose has cleared it.
        /// </summary>
        internal FenmeVio.UserModelServices.IEnumSetting<OutputChannelAssignment> GetSetting(int ch)
        {
            return ChannelMap[ch];
        }

        /// <summary>
        /// The enum's numeric value is used as the index into the mappings, and the read runs
        /// inside DoInvoke.
        /// </summary>
        public OutputChannelAssignment GetOutputChannelAssignment(OutputChannelIndex ch)
        {
            return InvokeServices.DoInvoke(() => _outputChannelMappings[(int)ch].Value);
        }

        public void SetOutputChannelAssignment(OutputChannelIndex ch, OutputChannelAssignment assignment)
        {
            InvokeServices.DoInvoke(() => _outputChannelMappings[(int)ch].Value = assignment);
        }

        public void ResetChannelAssignments(OutputChannelAssignments setting)
        {
            InvokeServices.DoInvoke(() => _outputChannelMappings.ResetChannelAssignments(setting));
        }

        public event EventHandler AssignmentsChanged 
        {
            add { _outputChannelMappings.MappingsChanged += value; }
            remove { _outputChannelMappings.MappingsChanged -= value; }
        }

        #endregion

        public virtual void Dispose()
        {
            foreach (var setting in ChannelMap)
            {
                setting.Dispose();
            }
            ChannelMap.Clear();
        }
    }
}
