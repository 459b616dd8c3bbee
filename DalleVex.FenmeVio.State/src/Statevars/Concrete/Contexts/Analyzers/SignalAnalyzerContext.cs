/*
 * Binds the signal analyzer measurement type to a square-wave generator and
 * SignalAnalyzerSettingsKind.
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
    /// <summary>The context of a signal analyzer.</summary>
    [MeasurementContext(MeasurementType.SignalAnalyzer)]
    public class SignalAnalyzerContext : MeasurementContextKind<SquareGeneratorKind, SignalAnalyzerSettingsKind>
    {
        public SignalAnalyzerContext()
            : base(new SquareGeneratorKind(), new SignalAnalyzerSettingsKind())
        {
        }

        /// <summary>
        /// Forwards to the settings kind, so the context and its settings expose the same nested
        /// sweep object.
        /// </summary>
        public override NestedSweepSettingsKind NestedSweepSettings
        {
            get { return Settings.NestedSweepSettings; }
        }
    }
}
