using System.Collections.Generic;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Axis;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The graph an EQ curve is edited on: frequency (20 Hz to 20 kHz, logarithmic) against level
    /// (dB), and the extents of the curve shown (running state).
    /// </summary>
    public class EqGraphKind : ContainerKind
    {
        public EqGraphKind(string name = "EqGraph")
            : base(name)
        {
            XAxis = Add(new AxisConfigKind("XAxis", true, null, Unit.Hertz, 20, 20000, true));
            LeftAxis = Add(new AxisConfigKind("LeftAxis", false, null, Unit.dB, 0, 0));
            MinMaxX = AddTransient(new CustomKind<MinMaxAccum>("MinMaxX", MinMaxAccum.Empty));
            MinMaxY = AddTransient(new CustomKind<MinMaxAccum>("MinMaxY", MinMaxAccum.Empty));
        }

        public AxisConfigKind XAxis { get; }

        public AxisConfigKind LeftAxis { get; }

        /// <summary>The frequencies the curve shown spans, in hertz.</summary>
        public CustomKind<MinMaxAccum> MinMaxX { get; }

        /// <summary>The levels the curve shown spans.</summary>
        public CustomKind<MinMaxAccum> MinMaxY { get; }

        /// <summary>Gives the frequency axis the unit, range and scale of another graph's x axis, in one transaction.</summary>
        public void TakeXAxis(AxisConfigKind axis)
        {
            ChangeBatch.Commit(new List<StatebaseChange>
            {
                new ScalarChange(XAxis.DisplayUnit, axis.DisplayUnit.Value),
                new ScalarChange(XAxis.Minimum, axis.Minimum.Value),
                new ScalarChange(XAxis.Maximum, axis.Maximum.Value),
                new ScalarChange(XAxis.IsLog, axis.IsLog.Value),
            });
        }
    }
}
