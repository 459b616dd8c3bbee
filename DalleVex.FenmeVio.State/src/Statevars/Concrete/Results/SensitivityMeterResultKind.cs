using System;
using System.Linq;
using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>A derived meter: the sensitivity of channels of its source against channels of a target result (<see cref="TargetResultGuid"/>).</summary>
    public class SensitivityMeterResultKind : MeterKind, IDataConfigCollection
    {
        public SensitivityMeterResultKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            TargetResultGuid = Add(new StringKind("TargetResultGuid"));
            TraceConfigs = Add(DataConfigXml.ArrayKind<SensitivityMeterDataConfig>("TraceConfigs", "SensitivityMeterDataConfig", (c, e) => c.WriteTo(e), SensitivityMeterDataConfig.ReadFrom));
            TraceConfigs.ValueChanged += (s, e) => ConfigArrayChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The GUID of the result the source is held against.</summary>
        public StringKind TargetResultGuid { get; }

        public CustomKind<SensitivityMeterDataConfig[]> TraceConfigs { get; }

        public event EventHandler ConfigArrayChanged;

        public IDataConfig[] GetConfigArray()
        {
            return TraceConfigs.Value.Cast<IDataConfig>().ToArray();
        }

        public void SetConfigArray(IDataConfig[] configs)
        {
            TraceConfigs.Value = configs.Cast<SensitivityMeterDataConfig>().ToArray();
        }

        /// <summary>The first channel of the source against the first channel of the target.</summary>
        public IDataConfig CreateNewConfig()
        {
            return new SensitivityMeterDataConfig(DataConfigCollectionKind<SensitivityMeterDataConfig>.NewConfigName(TraceConfigs.Value.Select(c => c.Name), "Meter"), 0, 0);
        }
    }
}
