/*
 * Describes an internal meter bound to an input index: it gives its values in base form or
 * converted to a named unit, offers the unit names it accepts, and raises events when the display
 * unit or its values change.
 */
using System;
using System.Drawing;

using DalleVex.Common;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Results
{
    public interface IInternalMeter
    {
        int InputIndex { get; }

        event EventHandler DisplayUnitChanged;
        event EventHandler ValuesChangedInternal;

        System.Drawing.Color GetTraceColor(DataChannelInfo ch);

        string Unit { get; set; }

        DalleVex.Core.Unit InternalUnit { get; }

        string[] UnitList { get; }

        double[] GetBaseValues();
        double[] GetValues(string unit);
    }
}
