using System;
using System.Linq;
using System.Xml;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>
    /// The traces of a derived result, all of one config class, held as one array
    /// (<see cref="TraceConfigs"/>) that is replaced as a whole when a trace changes.
    /// </summary>
    public abstract class DataConfigCollectionKind<T> : ContainerKind, IDataConfigCollection
        where T : class, IDataConfig
    {
        protected DataConfigCollectionKind(string name, string itemElement, Action<T, XmlElement> write, Func<XmlElement, T> read, string newConfigBaseName)
            : base(name)
        {
            NewConfigBaseName = newConfigBaseName;
            TraceConfigs = Add(DataConfigXml.ArrayKind("TraceConfigs", itemElement, write, read));
            TraceConfigs.ValueChanged += (s, e) => ConfigArrayChanged?.Invoke(this, EventArgs.Empty);
        }

        public CustomKind<T[]> TraceConfigs { get; }

        public event EventHandler ConfigArrayChanged;

        /// <summary>What new traces are called, before their number.</summary>
        protected string NewConfigBaseName { get; }

        public T this[int index]
        {
            get { return TraceConfigs.Value[index]; }
        }

        public virtual IDataConfig[] GetConfigArray()
        {
            return TraceConfigs.Value.Cast<IDataConfig>().ToArray();
        }

        public void SetConfigArray(IDataConfig[] configs)
        {
            TraceConfigs.Value = configs.Cast<T>().ToArray();
        }

        public IDataConfig CreateNewConfig()
        {
            return CreateConfig(NewConfigName(TraceConfigs.Value.Select(c => c.Name), NewConfigBaseName));
        }

        /// <summary>A trace with the defaults, named <paramref name="name"/>.</summary>
        protected abstract T CreateConfig(string name);

        /// <summary>"Base n" with the smallest n from 1 that no trace is named.</summary>
        internal static string NewConfigName(System.Collections.Generic.IEnumerable<string> names, string baseName)
        {
            var taken = names.ToList();
            int n = 1;
            while (taken.Contains(baseName + " " + n))
                n++;
            return baseName + " " + n;
        }

        /// <summary>Every channel a result can have, all selected.</summary>
        internal static bool[] AllChannelFlags()
        {
            return Enumerable.Repeat(true, MeterChannelsKind.MaxChannels).ToArray();
        }
    }
}
