using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// AutoDual COM wrapper for input ranges. Every accessor comes in an enum-channel overload and
    /// a string-channel overload.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class AnalogInputRanges
    {
        internal DalleVex.API.IAnalogInputRanges Instance { get; }

        internal AnalogInputRanges(DalleVex.API.IAnalogInputRanges instance)
        {
            Instance = instance;
        }
        
        // Function Call handler for: SetValue
        public void SetValue(InputChannelIndex ch, double level)
        {
            Instance.SetValue((DalleVex.API.InputChannelIndex)ch, level);
        }                              
        
        // Function Call handler for: SetValue
        public void SetValue(InputChannelIndex ch, string level)
        {
            Instance.SetValue((DalleVex.API.InputChannelIndex)ch, level);
        }
        
        // Function Call handler for: GetValue
        public double GetValue(InputChannelIndex ch, string unit)
        {
            return Instance.GetValue((DalleVex.API.InputChannelIndex)ch, unit);
        }
        
        // Function Call handler for: GetValue
        public double GetValue(InputChannelIndex ch)
        {
            return Instance.GetValue((DalleVex.API.InputChannelIndex)ch);
        }
        
        // Function Call handler for: GetText
        public string GetText(InputChannelIndex ch, string unit)
        {
            return Instance.GetText((DalleVex.API.InputChannelIndex)ch, unit);
        }
        
        // Function Call handler for: GetText
        public string GetText(InputChannelIndex ch)
        {
            return Instance.GetText((DalleVex.API.InputChannelIndex)ch);
        }
                               
        // Function Call handler for: SetValue
        public void SetValue(string ch, double level)
        {
            Instance.SetValue(ch, level);
        }                              
        
        // Function Call handler for: SetValue
        public void SetValue(string ch, string level)
        {
            Instance.SetValue(ch, level);
        }
        
        // Function Call handler for: GetValue
        public double GetValue(string ch, string unit)
        {
            return Instance.GetValue(ch, unit);
        }
        
        // Function Call handler for: GetValue
        public double GetValue(string ch)
        {
            return Instance.GetValue(ch);
        }
        
        // Function Call handler for: GetText
        public string GetText(string ch, string unit)
        {
            return Instance.GetText(ch, unit);
        }
        
        // Function Call handler for: GetText
        public string GetText(string ch)
        {
            return Instance.GetText(ch);
        }
        
        // Property Get/Let handlers for: AutoRange
        public bool AutoRange
        {
            get { return Instance.AutoRange; }
            set { Instance.AutoRange = value; }
        }
        // Property Get/Let handlers for: TrackFirstChannel
        public bool TrackFirstChannel
        {
            get { return Instance.TrackFirstChannel; }
            set { Instance.TrackFirstChannel = value; }
        }
        // Property Get/Let handlers for: Unit
        public string Unit
        {
            get { return Instance.Unit; }
            set { Instance.Unit = value; }
        }
        // Property Get/Let handlers for: UnitList
        public string[] UnitList
        {
            get { return Instance.UnitList; }
        }
        // Property Get/Let handlers for: Count
        public int Count
        {
            // Read-only channel count, with no setter here.
            get { return Instance.Count; }
        }
    }

}
