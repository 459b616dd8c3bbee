using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of a signal acquisition.</summary>
    [MeasurementContext(MeasurementType.SignalAcquisition)]
    public class SignalAcquisitionContext : MeasurementContextKind<SquareGeneratorKind, SignalAcquisitionSettingsKind>
    {
        public SignalAcquisitionContext()
            : this(new SignalAcquisitionSettingsKind())
        {
        }

        /// <summary>An acquisition with settings of its own (a custom measurement's, with its plug-in's properties).</summary>
        protected SignalAcquisitionContext(SignalAcquisitionSettingsKind settings)
            : base(new SquareGeneratorKind(), settings)
        {
        }

        public override NestedSweepSettingsKind NestedSweepSettings
        {
            get { return Settings.NestedSweepSettings; }
        }

        /// <summary>Whether the acquisition plays a signal: the generator is on.</summary>
        public bool HasGenerator
        {
            get { return Generator.On.Value; }
        }
    }
}
