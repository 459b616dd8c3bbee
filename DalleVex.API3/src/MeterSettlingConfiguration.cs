/*
 * Wraps an IMeterSettlingConfiguration for COM as a list of input and settling-meter-type pairs.
 * Pairs can be added, checked and read back by index, with both enums cast by numeric value in
 * each direction.
 */
using DalleVex.API;
using System;
using System.Runtime.InteropServices;
namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class MeterSettlingConfiguration
    {
        internal IMeterSettlingConfiguration Instance { get; }
        internal MeterSettlingConfiguration(IMeterSettlingConfiguration instance)
        {
            Instance = instance;
        }

        public int Count { get { return Instance.Count; } }

        public void Add(TelviRixInputSelection input, SettlingMeterType meterType) { Instance.Add((DalleVex.API.TelviRixInputSelection)input, (DalleVex.API.SettlingMeterType)meterType); }

        public bool Contains(TelviRixInputSelection input, SettlingMeterType meterType) { return Instance.Contains((DalleVex.API.TelviRixInputSelection)input, (DalleVex.API.SettlingMeterType)meterType); }

        /// <summary>
        /// Each pair is read in two calls, GetInput and GetMeterType, both taking the index; Count
        /// comes from the inner object.
        /// </summary>
        public TelviRixInputSelection GetInput(int index) { return (TelviRixInputSelection)Instance.GetInput(index); }

        public SettlingMeterType GetMeterType(int index) { return (SettlingMeterType)Instance.GetMeterType(index); }
    }

}
