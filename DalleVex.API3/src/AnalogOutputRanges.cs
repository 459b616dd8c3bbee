using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Represents the analog output ranges/values and commands for a device.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class AnalogOutputRanges
    {
        /// <summary>
        /// Set once by the constructor and never replaced. Every member below forwards to it, so a
        /// null passed in shows up only later, as a NullReferenceException on the first member
        /// call.
        /// </summary>
        internal DalleVex.API.IAnalogOutputRanges Instance { get; }

        /// <summary>
        /// Internal so that only this assembly creates these wrappers; scripts reach them through
        /// properties such as AnalogOutputSettings.OutputRanges.
        /// </summary>
        internal AnalogOutputRanges(DalleVex.API.IAnalogOutputRanges instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Sets the absolute value of the device's analog output in the current range to the specified absolute value. 
        /// For example, set the value to 1 (V) to select 1 V output in the current analog output range.
        /// Note: To obtain valid input values, call the GetUnitList method to obtain all units supported by the device.
        /// For certain units, such as dBu, the reference impedance can be specified by using the SetValue(ch, level, refImpedance) method.
        /// Alternatively, you can create a suffix to any unit using the %
        /// character to directly set a reference impedance.
        /// (e.g., dBu%600)
        /// </summary>
        /// <param name="ch">OutputChannelIndex value representing the target output channel.</param>
        /// <param name="level">Double value representing the new analog output value in the current range.</param>
        public void SetValue(OutputChannelIndex ch, double level)
        {
            // Forwards the number unchanged. Per the summary, the unit comes from the current
            // range, so the same number means different levels after Unit changes.
            Instance.SetValue((DalleVex.API.OutputChannelIndex)ch, level);
        }

        /// <summary>
        /// Sets the absolute value of the device's analog output in the current range to the specified absolute value. 
        /// For example, set the value to 1 (V) to select 1 V output in the current analog output range.
        /// Note: To obtain valid input values, call the GetUnitList method to obtain all units supported by the device.
        /// For certain units, such as dBu, the reference impedance can be specified by using the SetValue(ch, level, refImpedance) method.
        /// Alternatively, you can create a suffix to any unit using the %
        /// character to directly set a reference impedance.
        /// (e.g., dBu%600)
        /// </summary>
        /// <param name="ch">OutputChannelIndex value representing the target output channel.</param>
        /// <param name="level">String value representing the unit name
        ///  ('dBV', 'dBu', 'dBrA', 'dBm', 'V', 'VpRatio',... ) and new value (e.g., setValue(ch, '1.5dBu')</param>
        public void SetValue(OutputChannelIndex ch, string level)
        {
            // The string overload carries the unit inside the text, as in '1.5dBu'. Parsing and
            // rejecting the text is left entirely to the underlying object.
            Instance.SetValue((DalleVex.API.OutputChannelIndex)ch, level);
        }

        /// <summary>
        /// Queries the current analog output value in the requested units.
        /// </summary>
        /// <param name="ch">OutputChannelIndex value representing the target output channel.</param>
        /// <param name="unit">String representing the unit name ('dBV', 'dBu', 'dBrA', 'dBm', 'V', 'VpRatio',...)</param>
        public double GetValue(OutputChannelIndex ch, string unit)
        {
            // Returns whatever the underlying object reports for the unit text; an unknown unit is
            // not checked here.
            return Instance.GetValue((DalleVex.API.OutputChannelIndex)ch, unit);
        }

        /// <summary>
        /// Queries the current analog output value in the units of the current 
        /// analog output range.
        /// </summary>
        /// <param name="ch">OutputChannelIndex value representing the target output channel.</param>
        public double GetValue(OutputChannelIndex ch)
        {
            return Instance.GetValue((DalleVex.API.OutputChannelIndex)ch);
        }

        /// <summary>
        /// Queries the absolute value of the device's analog output in the current range in the requested unit. 
        /// You can use this command to get the current range output when max output is in use.
        /// </summary>
        /// <param name="ch">OutputChannelIndex value representing the target output channel.</param>
        /// <param name="unit">String representing the unit name ('dBV', 'dBu', 'dBrA', 'dBm', 'V', 'VpRatio').</param>
        public string GetText(OutputChannelIndex ch, string unit)
        {
            return Instance.GetText((DalleVex.API.OutputChannelIndex)ch, unit);
        }

        /// <summary>
        /// Queries the absolute value of the device's analog output in the current
        /// range. You can use this command to get the current range output when
        /// max output is in use.
        /// </summary>
        /// <param name="ch">OutputChannelIndex value representing the target output channel.</param>
        public string GetText(OutputChannelIndex ch)
        {
            return Instance.GetText((DalleVex.API.OutputChannelIndex)ch);
        }

        /// <summary>
        /// Queries the maximum settable value the specified output channel of the device will accept. 
        /// It is the maximum output voltage of the device.
        /// </summary>
        /// <param name="ch">OutputChannelIndex value representing the target output channel.</param>
        public double GetMaxValue(OutputChannelIndex ch)
        {
            return Instance.GetMaxValue((DalleVex.API.OutputChannelIndex)ch);
        }

        /// <summary>
        /// Queries the maximum settable value the specified output channel of the device will accept. 
        /// It is the maximum output voltage of the device.
        /// </summary>
        /// <param name="ch">OutputChannelIndex value representing the target output channel.</param>
        public string GetMaxText(OutputChannelIndex ch)
        {
            return Instance.GetMaxText((DalleVex.API.OutputChannelIndex)ch);
        }

        /// <summary>
        /// Queries the maximum settable value the specified output channel of the device will accept. 
        /// It is the maximum output voltage of the device.
        /// </summary>
        /// <param name="ch">OutputChannelIndex value representing the target output channel.</param>
        /// <param name="unit">String representing the unit name ('dBV', 'dBu', 'dBrA', 'dBm', 'V', 'VpRatio').</param>
        public string GetMaxText(OutputChannelIndex ch, string unit)
        {
            return Instance.GetMaxText((DalleVex.API.OutputChannelIndex)ch, unit);
        }

        /// <summary>
        /// Control whether the device automatically selects the appropriate analog output range. 
        /// Setting True enables Autoranging. Setting False disables autoranging.
        /// </summary>
        public bool AutoRange
        {
            get
            {
                // The held object is typed IAnalogOutputRanges, but this member is read through
                // IAnalogRanges. The cast is checked at run time, so an object that does not also
                // implement IAnalogRanges throws InvalidCastException here, not when the wrapper
                // is built.
                return ((DalleVex.API.IAnalogRanges)Instance).AutoRange;
            }
            // Uses the same run-time cast as the getter. The value goes through without any check
            // in this wrapper.
            set
            {
                ((DalleVex.API.IAnalogRanges)Instance).AutoRange = value;
            }
        }

        /// <summary>
        /// Control whether the second channel range tracks the first channel. 
        /// Setting True sets channel two to track channel one. Setting False unlocks them.
        /// </summary>
        public bool TrackFirstChannel
        {
            get
            {
                // Also read through IAnalogRanges, so it depends on the same cast as AutoRange.
                return ((DalleVex.API.IAnalogRanges)Instance).TrackFirstChannel;
            }
            set
            {
                ((DalleVex.API.IAnalogRanges)Instance).TrackFirstChannel = value;
            }
        }

        /// <summary>
        /// Control the default output unit of the device.
        /// </summary>
        public string Unit
        {
            get
            {
                // Unit, UnitList and Count all depend on the IAnalogRanges cast. A failed cast
                // throws on each access; nothing is cached.
                return ((DalleVex.API.IAnalogRanges)Instance).Unit;
            }
            set
            {
                ((DalleVex.API.IAnalogRanges)Instance).Unit = value;
            }
        }

        /// <summary>
        /// Contains the units that the device can generate.
        /// </summary>
        public string[] UnitList
        {
            get
            {
                // The array comes straight from the underlying object; this wrapper neither copies
                // nor filters it.
                return ((DalleVex.API.IAnalogRanges)Instance).UnitList;
            }
        }

        /// <summary>
        /// Queries the total number of analog output ranges available on the device.
        /// </summary>
        public int Count
        {
            get
            {
                return ((DalleVex.API.IAnalogRanges)Instance).Count;
            }
        }
    }

    /// <summary>
    /// Represents the analog output references and commands for a device.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class AnalogOutputReferences
    {
        /// <summary>
        /// Set once and forwarded to, like the other wrappers in this file.
        /// </summary>
        internal DalleVex.API.IAnalogOutputReferences Instance { get; }

        internal AnalogOutputReferences(DalleVex.API.IAnalogOutputReferences instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Contains the dBrG output reference according to ITU-T P.540.
        /// </summary>
        public DoubleSetting dBrG
        {
            get
            {
                // A new DoubleSetting wrapper is built on every read. Two reads give distinct
                // wrapper objects, so compare the settings they wrap, not the wrapper references.
                return new DoubleSetting(Instance.dBrG);
            }
        }

        /// <summary>
        /// Contains the dBm output reference.
        /// </summary>
        public DoubleSetting dBm
        {
            get
            {
                // Builds a fresh wrapper per read, like dBrG.
                return new DoubleSetting(Instance.dBm);
            }
        }

        /// <summary>
        /// Contains the power reference for watt-based signal levels.
        /// </summary>
        public DoubleSetting Watts
        {
            get
            {
                // Builds a fresh wrapper per read, like dBrG.
                return new DoubleSetting(Instance.Watts);
            }
        }
    }

    /// <summary>
    /// Represents the settings commands for the analog outputs on a device.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class AnalogOutputSettings
    {
        /// <summary>
        /// Set once by the constructor; all settings below read and write through it with no local
        /// state.
        /// </summary>
        internal DalleVex.API.IAnalogOutputSettings Instance { get; }

        internal AnalogOutputSettings(DalleVex.API.IAnalogOutputSettings instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Controls the number of analog output channels on the device.
        /// </summary>
        public int ChannelCount
        {
            get
            {
                return Instance.ChannelCount;
            }
            set
            {
                // Forwarded as is. Any limit on the channel count is enforced, if at all, by the
                // underlying object.
                Instance.ChannelCount = value;
            }
        }

        /// <summary>
        /// Controls the source impedance setting for balanced output.
        /// </summary>
        public AnalogBalancedSourceImpedance BalancedSourceImpedance
        {
            get
            {
                return (AnalogBalancedSourceImpedance)Instance.BalancedSourceImpedance;
            }
            set
            {
                Instance.BalancedSourceImpedance = (DalleVex.API.AnalogBalancedSourceImpedance)value;
            }
        }

        /// <summary>
        /// Controls the source impedance setting for unbalanced output.
        /// </summary>
        public AnalogUnbalancedSourceImpedance UnbalancedSourceImpedance
        {
            get
            {
                return (AnalogUnbalancedSourceImpedance)Instance.UnbalancedSourceImpedance;
            }
            set
            {
                Instance.UnbalancedSourceImpedance = (DalleVex.API.AnalogUnbalancedSourceImpedance)value;
            }
        }

        /// <summary>
        /// Controls the active Common Mode configuration setting.
        /// </summary>
        public AnalogBalancedOutputConfigurationType CommonModeConfiguration
        {
            get
            {
                return (AnalogBalancedOutputConfigurationType)Instance.CommonModeConfiguration;
            }
            set
            {
                Instance.CommonModeConfiguration = (DalleVex.API.AnalogBalancedOutputConfigurationType)value;
            }
        }

        /// <summary>
        /// Queries the output ranges defined in this output settings object.
        /// </summary>
        public double[] AnalogOutputRanges
        {
            get
            {
                // Returns the array from the underlying object as given. This wrapper makes no
                // copy, so callers should not count on this property to protect the source.
                return Instance.AnalogOutputRanges;
            }
        }

        /// <summary>
        /// Contains the advanced analog output settings controlled by this analog output settings object.
        /// </summary>
        public AdvancedAnalogOutputSettings AdvancedAnalogOutput
        {
            get
            {
                // Each read creates a new AdvancedAnalogOutputSettings around the current
                // underlying object; no wrapper is cached.
                return new AdvancedAnalogOutputSettings(Instance.AdvancedAnalogOutput);
            }
        }

        /// <summary>
        /// Contains the output ranges defined in this output settings object.
        /// </summary>
        public AnalogOutputRanges OutputRanges
        {
            get
            {
                // Each read builds a new AnalogOutputRanges wrapper. Its members then depend on
                // the IAnalogRanges cast described in that class.
                return new AnalogOutputRanges(Instance.OutputRanges);
            }
        }
    }

    /// <summary>
    /// Represents the analog ranges and commands for a device.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class AnalogRanges
    {
        /// <summary>
        /// Set once by the constructor. Unlike AnalogOutputRanges, this type implements
        /// IAnalogRanges directly, so no cast is needed.
        /// </summary>
        internal DalleVex.API.IAnalogRanges Instance { get; }

        internal AnalogRanges(DalleVex.API.IAnalogRanges instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Control whether the device automatically selects the appropriate incoming analog range. 
        /// Setting True enables Autoranging. Setting False disables autoranging.
        /// </summary>
        public bool AutoRange
        {
            get
            {
                return Instance.AutoRange;
            }
            set
            {
                Instance.AutoRange = value;
            }
        }

        /// <summary>
        /// Control whether the second channel range tracks the first channel. 
        /// Setting True sets channel two to track channel one. Setting False unlocks them.
        /// </summary>
        public bool TrackFirstChannel
        {
            get
            {
                return Instance.TrackFirstChannel;
            }
            set
            {
                Instance.TrackFirstChannel = value;
            }
        }

        /// <summary>
        /// Control the default gain unit of the device.
        /// </summary>
        public string Unit
        {
            get
            {
                return Instance.Unit;
            }
            set
            {
                Instance.Unit = value;
            }
        }

        /// <summary>
        /// Queries for the units that are supported by the device.
        /// </summary>
        public string[] UnitList
        {
            get
            {
                return Instance.UnitList;
            }
        }

        /// <summary>
        /// Queries the total number of analog ranges available on the device.
        /// </summary>
        public int Count
        {
            get
            {
                return Instance.Count;
            }
        }
    }

    /// <summary>
    /// Specifies the type of channel to be controlled by the regulation subsystem.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class AnalyzerRegulationSettings
    {
        /// <summary>
        /// Set once by the constructor. The properties below reach it through IRegulationSettings
        /// or ITargetChannelRegulationSettings, so it must implement both.
        /// </summary>
        internal DalleVex.API.IAnalyzerRegulationSettings Instance { get; }

        internal AnalyzerRegulationSettings(DalleVex.API.IAnalyzerRegulationSettings instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Starts the regulation with its current settings.
        /// </summary>
        /// <returns>Returns a double indicating the amount of gain or attenuation</returns>
        public double Start()
        {
            // Runs synchronously through the underlying object and returns its gain or attenuation
            // result unchanged.
            return Instance.Start();
        }

        /// <summary>
        /// Sets or queries the type of channel to be controlled by the regulation subsystem.
        /// </summary>
        public RegulationTargetChannel TargetChannelType
        {
            get
            {
                // Run-time cast to IRegulationSettings; an object without that interface throws
                // InvalidCastException on each access.
                return (RegulationTargetChannel)((DalleVex.API.IRegulationSettings)Instance).TargetChannelType;
            }
            set
            {
                ((DalleVex.API.IRegulationSettings)Instance).TargetChannelType = (DalleVex.API.RegulationTargetChannel)value;
            }
        }

        /// <summary>
        /// Sets or queries the type of value to be controlled by the regulation subsystem.
        /// </summary>
        public RegulationTargetValueType TargetValueType
        {
            get
            {
                return (RegulationTargetValueType)((DalleVex.API.IRegulationSettings)Instance).TargetValueType;
            }
            set
            {
                ((DalleVex.API.IRegulationSettings)Instance).TargetValueType = (DalleVex.API.RegulationTargetValueType)value;
            }
        }

        /// <summary>
        /// Defines the type of regulation target to control.
        /// </summary>
        public RegulationTarget TargetType
        {
            get
            {
                // Run-time cast to ITargetChannelRegulationSettings. This member and every one
                // after it fail the same way if the interface is absent.
                return (RegulationTarget)((DalleVex.API.ITargetChannelRegulationSettings)Instance).TargetType;
            }
            set
            {
                ((DalleVex.API.ITargetChannelRegulationSettings)Instance).TargetType = (DalleVex.API.RegulationTarget)value;
            }
        }

        /// <summary>
        /// A double value that indicates the target value to control.
        /// </summary>
        public DoubleSetting TargetValue
        {
            get
            {
                // Builds a new DoubleSetting per read, like the reference settings.
                return new DoubleSetting(((DalleVex.API.ITargetChannelRegulationSettings)Instance).TargetValue);
            }
        }

        /// <summary>
        /// A RegulationSource enum that indicates the parameter to adjust to control the target value.
        /// </summary>
        public RegulationSource AdjustSource
        {
            get
            {
                return (RegulationSource)((DalleVex.API.ITargetChannelRegulationSettings)Instance).AdjustSource;
            }
            set
            {
                ((DalleVex.API.ITargetChannelRegulationSettings)Instance).AdjustSource = (DalleVex.API.RegulationSource)value;
            }
        }

        /// <summary>
        /// A double value representing the start value of a range-based regulation target.
        /// </summary>
        public DoubleSetting StartValue
        {
            get
            {
                // StartValue and StopValue each build a new wrapper per read. This wrapper does
                // not keep start below stop.
                return new DoubleSetting(((DalleVex.API.ITargetChannelRegulationSettings)Instance).StartValue);
            }
        }

        /// <summary>
        /// A double value representing the stop or end value of a range-based regulation target.
        /// </summary>
        public DoubleSetting StopValue
        {
            get
            {
                return new DoubleSetting(((DalleVex.API.ITargetChannelRegulationSettings)Instance).StopValue);
            }
        }

        /// <summary>
        /// An InputChannelIndex defining the analyzer input channel to control.
        /// </summary>
        public InputChannelIndex TargetChannel
        {
            get
            {
                return (InputChannelIndex)((DalleVex.API.ITargetChannelRegulationSettings)Instance).TargetChannel;
            }
            set
            {
                ((DalleVex.API.ITargetChannelRegulationSettings)Instance).TargetChannel = (DalleVex.API.InputChannelIndex)value;
            }
        }

        /// <summary>
        /// Forwarded through ITargetChannelRegulationSettings with no range check in this wrapper.
        /// </summary>
        public int InitialSteps
        {
            get
            {
                return ((DalleVex.API.ITargetChannelRegulationSettings)Instance).InitialSteps;
            }
            set
            {
                ((DalleVex.API.ITargetChannelRegulationSettings)Instance).InitialSteps = value;
            }
        }

        /// <summary>
        /// Forwarded through the same cast as InitialSteps.
        /// </summary>
        public TelviRixInputSelection RegulationInput
        {
            get
            {
                return (TelviRixInputSelection)((DalleVex.API.ITargetChannelRegulationSettings)Instance).RegulationInput;
            }
            set
            {
                ((DalleVex.API.ITargetChannelRegulationSettings)Instance).RegulationInput = (DalleVex.API.TelviRixInputSelection)value;
            }
        }
    }
}
