using System;
using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// AutoDual COM wrapper for analog input settings. It repeats the channel count and DC coupling
    /// members of AnalogInputChannelSettings, and both forward to their own inner object.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class AnalogInputSettings
    {
        internal DalleVex.API.IAnalogInputSettings Instance { get; }

        internal AnalogInputSettings(DalleVex.API.IAnalogInputSettings instance)
        {
            Instance = instance;
        }

        // Property Get/Let handlers for: UseHighPerformanceSineAnalyzer
        public bool UseHighPerformanceSineAnalyzer
        {
            get { return Instance.UseHighPerformanceSineAnalyzer; }
            set { Instance.UseHighPerformanceSineAnalyzer = value; }
        }
        // Property Get/Let handlers for: ResidualOnly
        public bool ResidualOnly
        {
            get { return Instance.ResidualOnly; }
            set { Instance.ResidualOnly = value; }
        }
        // Property Get/Let handlers for: TedsCalibration
        public TedsCalibration TedsCalibration
        {
            // The TEDS children are wrapped anew on each read.
            get { return new TedsCalibration(Instance.TedsCalibration); }
        }
        // Property Get/Let handlers for: TedsSysCheck
        public TedsSysCheck TedsSysCheck
        {
            get { return new TedsSysCheck(Instance.TedsSysCheck); }
        }
        // Function Call handler for: IsLoopbackValid
        public Boolean IsLoopbackValid(InputChannelIndex ch)
        {
            return Instance.IsLoopbackValid((DalleVex.API.InputChannelIndex)ch);
        }
        // Function Call handler for: IsLoopbackValid
        public Boolean IsLoopbackValid(int ch)
        {
            return Instance.IsLoopbackValid(ch);
        }
        // Function Call handler for: GetConnectorType
        public AnalogConnectorType GetConnectorType(InputChannelIndex ch)
        {
            return (AnalogConnectorType)Instance.GetConnectorType((DalleVex.API.InputChannelIndex)ch);
        }
        // Function Call handler for: SetConnectorType
        public void SetConnectorType(InputChannelIndex ch, AnalogConnectorType connectorType)
        {
            Instance.SetConnectorType((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.AnalogConnectorType)connectorType);
        }
        // Function Call handler for: GetConnectorType
        public AnalogConnectorType GetConnectorType(int ch)
        {
            return (AnalogConnectorType)Instance.GetConnectorType(ch);
        }
        // Function Call handler for: SetConnectorType
        public void SetConnectorType(int ch, AnalogConnectorType connectorType)
        {
            Instance.SetConnectorType(ch, (DalleVex.API.AnalogConnectorType)connectorType);
        }
        // Function Call handler for: GetTermination
        public AnalogInputTermination GetTermination(InputChannelIndex ch)
        {
            return (AnalogInputTermination)Instance.GetTermination((DalleVex.API.InputChannelIndex)ch);
        }
        // Function Call handler for: SetTermination
        public void SetTermination(InputChannelIndex ch, AnalogInputTermination termination)
        {
            Instance.SetTermination((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.AnalogInputTermination)termination);
        }
        // Function Call handler for: GetTermination
        public AnalogInputTermination GetTermination(int ch)
        {
            return (AnalogInputTermination)Instance.GetTermination(ch);
        }
        // Function Call handler for: SetTermination
        public void SetTermination(int ch, AnalogInputTermination termination)
        {
            Instance.SetTermination(ch, (DalleVex.API.AnalogInputTermination)termination);
        }

        // Property Get/Let handlers for: ChannelCount
        public int ChannelCount
        {
            get { return Instance.ChannelCount; }
            set { Instance.ChannelCount = value; }
        }
        // Property Get/Let handlers for: SingleInputChannel
        public SingleInputChannelIndex SingleInputChannel
        {
            get { return (SingleInputChannelIndex)Instance.SingleInputChannel; }
            set { Instance.SingleInputChannel = (DalleVex.API.SingleInputChannelIndex)value; }
        }
        // Function Call handler for: GetDcCoupled
        public bool GetDcCoupled(InputChannelIndex ch)
        {
            return Instance.GetDcCoupled((DalleVex.API.InputChannelIndex)ch);
        }
        // Function Call handler for: SetDcCoupled
        public void SetDcCoupled(InputChannelIndex ch, bool dcCoupled)
        {
            Instance.SetDcCoupled((DalleVex.API.InputChannelIndex)ch, dcCoupled);
        }
        // Function Call handler for: GetDcCoupled
        public bool GetDcCoupled(int ch)
        {
            return Instance.GetDcCoupled(ch);
        }
        // Function Call handler for: SetDcCoupled
        public void SetDcCoupled(int ch, bool dcCoupled)
        {
            Instance.SetDcCoupled(ch, dcCoupled);
        }
    }

}
