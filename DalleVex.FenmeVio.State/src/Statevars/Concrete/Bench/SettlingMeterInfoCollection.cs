using System.Collections.Generic;
using System.Linq;
using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The meters a settled reading is asked of, by input, in the order they were added.</summary>
    public class SettlingMeterInfoCollection
    {
        private readonly List<KeyValuePair<int, SettlingMeterType>> _meters = new List<KeyValuePair<int, SettlingMeterType>>();

        public void Add(int inputIndex, SettlingMeterType meterType)
        {
            _meters.Add(new KeyValuePair<int, SettlingMeterType>(inputIndex, meterType));
        }

        public bool Contains(int inputIndex, SettlingMeterType meterType)
        {
            return _meters.Contains(new KeyValuePair<int, SettlingMeterType>(inputIndex, meterType));
        }

        /// <summary>The inputs that meters are asked of, ascending.</summary>
        public IEnumerable<int> Inputs => _meters.Select(m => m.Key).Distinct().OrderBy(i => i);

        /// <summary>The meters asked of an input, in the order they were added.</summary>
        public SettlingMeterType[] MetersByInput(int inputIndex)
        {
            return _meters.Where(m => m.Key == inputIndex).Select(m => m.Value).ToArray();
        }
    }
}
