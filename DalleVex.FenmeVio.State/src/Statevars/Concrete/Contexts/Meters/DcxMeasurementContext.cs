/*
 * Gives every DCX meter context the same pair: a new square-wave generator and a new
 * DcxMeasurementSettingsKind. Only subclasses can construct it.
 */
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>What the DCX meters share.</summary>
    public abstract class DcxMeasurementContext : MeasurementContextKind<SquareGeneratorKind, DcxMeasurementSettingsKind>
    {
        protected DcxMeasurementContext()
            : base(new SquareGeneratorKind(), new DcxMeasurementSettingsKind())
        {
        }
    }
}
