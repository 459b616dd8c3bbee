using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of a device delay measurement; what it acquires can be recorded to a file.</summary>
    [MeasurementContext(MeasurementType.DutDelay)]
    public class DelayContext : MeasurementContextKind<DelaySettingsKind>
    {
        public DelayContext()
            : base(new DelaySettingsKind())
        {
            // A recording cannot hold an encoded stream: the delay is measured on PCM.
            AddRecordFileSettings(false);
        }

        /// <summary>The settings' sequence, played and measured against.</summary>
        protected override double[] DelayStimulus
        {
            get { return Settings.Stimulus(RunRate); }
        }

        protected override GeneratorKind RunGenerator
        {
            get { return Settings.Generator; }
        }
    }
}
