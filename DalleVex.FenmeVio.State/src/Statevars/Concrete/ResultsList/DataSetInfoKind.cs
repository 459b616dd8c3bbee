using System;
using System.Linq;
using System.Xml;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// One data set of a measurement's results (a run, an import): whether its traces are shown,
    /// whether it is the set the last run measured into, the user's notes and when it was taken.
    /// </summary>
    public class DataSetInfoKind : ContainerKind
    {
        private readonly CustomKind<DataSet> _dataSet;

        public DataSetInfoKind(string name = "DataSetInfo")
            : this(name, DataSet.Default, DateTime.Now)
        {
        }

        public DataSetInfoKind(string name, DataSet dataSet, DateTime timestamp)
            : base(name)
        {
            _dataSet = Add(new CustomKind<DataSet>("DataSet", dataSet)
            {
                Writer = (element, value) =>
                {
                    element.SetAttribute("DataType", value.DataType.ToString());
                    element.SetAttribute("DataIndex", XmlConvert.ToString(value.DataIndex));
                },
                Reader = element => element.HasAttribute("DataType")
                    ? new DataSet((DataType)Enum.Parse(typeof(DataType), element.GetAttribute("DataType")), XmlConvert.ToInt32(element.GetAttribute("DataIndex")))
                    : DataSet.Default,
            });
            Enabled = Add(new BoolKind("Enabled", true));
            Notes = Add(new StringKind("Notes"));
            Timestamp = Add(new CustomKind<DateTime>("Timestamp", timestamp));
            Active = AddTransient(new BoolKind("Active"));
        }

        public DataSet DataSet
        {
            get { return _dataSet.Value; }
        }

        /// <summary>Whether the graphs show the set's traces.</summary>
        public BoolKind Enabled { get; }

        /// <summary>Whether this is the set the measurement's last run measured into.</summary>
        public BoolKind Active { get; }

        public StringKind Notes { get; }

        public CustomKind<DateTime> Timestamp { get; }
    }

    /// <summary>
    /// The data sets of a measurement's results, in the order they were taken. Raises
    /// <see cref="InfoChanged"/> when a set's notes, shown state or active state change and
    /// <see cref="EnabledChanged"/> when a set is shown or hidden. <see cref="CanEdit"/> is active
    /// (HideDisable) while the sets may be edited: not while the measurement runs.
    /// </summary>
    public class DataSetInfoListKind : ListKind<DataSetInfoKind>
    {
        public DataSetInfoListKind(string name = "DataSetInfos")
            : base(name, n => new DataSetInfoKind(n))
        {
            Running = new BoolKind("Running");
            CanEdit = new BoolKind("CanEdit", true);
            CanEdit.SetActiveRule(DalleVex.Om.Common.ActiveRuleType.HideDisable, () => !Running.Value, Running);
            ItemInserted += (index, item) => Watch(item);
            ItemsAdded += items => { foreach (DataSetInfoKind item in items) Watch(item); };
            MultipleItemsInserted += items => { foreach (var item in items) Watch(item.Item2); };
        }

        public event EventHandler InfoChanged;

        public event EventHandler EnabledChanged;

        /// <summary>Whether the sets may be edited (cleared, renamed, noted): asked with ActiveRuleType.HideDisable.</summary>
        public BoolKind CanEdit { get; }

        /// <summary>Whether the measurement is running; the sets are not edited meanwhile.</summary>
        internal BoolKind Running { get; }

        /// <summary>The info of a data set, or null when the list holds none for it.</summary>
        public DataSetInfoKind this[DataSet dataSet]
        {
            get { return dataSet == null ? null : Items.FirstOrDefault(i => i.DataSet.Equals(dataSet)); }
        }

        protected override DataSetInfoKind CreateNew(string name)
        {
            return new DataSetInfoKind(name);
        }

        private void Watch(DataSetInfoKind item)
        {
            item.Notes.ValueChanged += (s, e) => InfoChanged?.Invoke(item, EventArgs.Empty);
            item.Active.ValueChanged += (s, e) => InfoChanged?.Invoke(item, EventArgs.Empty);
            item.Enabled.ValueChanged += (s, e) =>
            {
                InfoChanged?.Invoke(item, EventArgs.Empty);
                EnabledChanged?.Invoke(item, EventArgs.Empty);
            };
        }
    }
}
