using System.Linq;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The drivers of a multi-driver impedance measurement (one at first), each on its own pair of input channels.</summary>
    public class DriverChannelCollectionKind : ListKind<DriverChannelSettingsKind>
    {
        public DriverChannelCollectionKind(string name = "Drivers")
            : base(name, n => new DriverChannelSettingsKind(n))
        {
            Add(new DriverChannelSettingsKind(MakeNewItemName(), "Driver1", 0));
        }

        /// <summary>Adds a driver named <paramref name="driverName"/> on the next free pair of channels.</summary>
        public DriverChannelSettingsKind AddDriver(string driverName)
        {
            int channel = Items.Count == 0 ? 0 : Items.Max(d => System.Math.Max(d.VdrvrChannel.Value, d.VsenseChannel.Value)) + 1;
            var driver = new DriverChannelSettingsKind(MakeNewItemName(), driverName, channel);
            Add(driver);
            return driver;
        }

        /// <summary>Adds <paramref name="count"/> drivers, named Driver n after the last.</summary>
        public void AddDrivers(int count)
        {
            for (int i = 0; i < count; i++)
                AddDriver("Driver" + (Items.Count + 1));
        }

        /// <summary>Removes the last <paramref name="count"/> drivers.</summary>
        public void RemoveDrivers(int count)
        {
            RemoveRange(Items.Skip(System.Math.Max(0, Items.Count - count)).ToList());
        }

        public void Remove(int index)
        {
            RemoveAt(index);
        }
    }
}
