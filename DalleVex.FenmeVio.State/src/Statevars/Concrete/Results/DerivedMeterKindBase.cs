using System;
using System.Linq;
using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>
    /// A meter derived from another result: from the readings of a source meter, or from the data
    /// of an XY source (one data set, one trace). Its readings are described by
    /// <see cref="TraceConfigs"/>.
    /// </summary>
    public class DerivedMeterKindBase : MeterKind, IDataConfigCollection
    {
        public DerivedMeterKindBase(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            TraceConfigs = Add(DataConfigXml.ArrayKind<MeterDataConfig>("TraceConfigs", "MeterDataConfig", (c, e) => c.WriteTo(e), MeterDataConfig.ReadFrom));
            TraceConfigs.ValueChanged += (s, e) => ConfigArrayChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The readings of the meter, one config each.</summary>
        public CustomKind<MeterDataConfig[]> TraceConfigs { get; }

        public event EventHandler ConfigArrayChanged;

        /// <summary>Whether the source is a meter (every reading it has is listed), rather than XY data.</summary>
        public bool IsSourceMeter
        {
            get { return Sources?.FirstOrDefault() is MeterKind; }
        }

        /// <summary>Whether the meter picks a data set and trace of an XY source.</summary>
        public override bool HasDataSelector
        {
            get { return !IsSourceMeter; }
        }

        public IDataConfig[] GetConfigArray()
        {
            return TraceConfigs.Value.Cast<IDataConfig>().ToArray();
        }

        public void SetConfigArray(IDataConfig[] configs)
        {
            TraceConfigs.Value = configs.Cast<MeterDataConfig>().ToArray();
        }

        /// <summary>A reading of every channel of the source's most recent data.</summary>
        public IDataConfig CreateNewConfig()
        {
            string name = DataConfigCollectionKind<MeterDataConfig>.NewConfigName(TraceConfigs.Value.Select(c => c.Name), "Meter");
            return MeterDataConfig.MostRecent(name, true, DataConfigCollectionKind<MeterDataConfig>.AllChannelFlags(), IsSourceMeter ? -1 : 0);
        }
    }
}
