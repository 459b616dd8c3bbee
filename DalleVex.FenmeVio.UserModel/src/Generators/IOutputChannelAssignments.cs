/*
 * Maps each output channel to an assignment through get and set calls and a list of enum settings,
 * and resets the mapping from an OutputChannelAssignments value. One event signals changes to the
 * mapping and another signals changes to whether assignments are active.
 */
namespace DalleVex.FenmeVio.UserModel.Generators
{
    using System;
    using System.Collections.Generic;
    using API;
    using Core;

    public interface IOutputChannelAssignments
    {
        string ColumnHeaderName { get; }
        bool OutputChannelAssignmentsActive { get; }
        event EventHandler OutputChannelAssignmentsActiveChanged;
        OutputChannelAssignment GetOutputChannelAssignment(OutputChannelIndex ch);

        void SetOutputChannelAssignment(OutputChannelIndex ch, OutputChannelAssignment assignment);

        void ResetChannelAssignments(OutputChannelAssignments setting);
        event EventHandler AssignmentsChanged;
        List<EnumSetting<OutputChannelAssignment>> ChannelMap { get; }
    }
}
