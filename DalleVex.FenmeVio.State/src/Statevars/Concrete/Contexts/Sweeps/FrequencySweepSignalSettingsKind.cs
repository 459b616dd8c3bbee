using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Which stepped frequency sweep signal is played or expected: one of the standard sweeps, or a
    /// sweep definition file of the project (by blob).
    /// </summary>
    public class FrequencySweepSignalSettingsKind : ContainerKind
    {
        public FrequencySweepSignalSettingsKind(string name = "FrequencySweepSignalSettings")
            : base(name)
        {
            Signal = Add(new EnumKind<FrequencySweepSignalType>("Signal", FrequencySweepSignalType.Freq_sweep_31));
            SignalHandle = Add(new CustomKind<BlobHandle>("SignalHandle"));
        }

        public EnumKind<FrequencySweepSignalType> Signal { get; }

        /// <summary>The sweep definition file, or null for a standard sweep.</summary>
        public CustomKind<BlobHandle> SignalHandle { get; }

        /// <summary>Whether a sweep definition file is selected.</summary>
        public bool IsExternal
        {
            get { return Signal.Value == FrequencySweepSignalType.ExternalTable && SignalHandle.Value != null; }
        }

        /// <summary>The steps of the selected sweep: the definition file's table, or the standard sweep's.</summary>
        public ExternalSweepDefinition.SweepDefinition Definition
        {
            get { return IsExternal ? ExternalSweepDefinition.SweepDefinition.ParseDefinitionInBlobHandle(SignalHandle.Value) : ExternalSweepDefinition.Lookup(Signal.Value); }
        }
    }
}
