using System;
using DalleVex.CustomProcessing;

namespace RegisterCustomProcessingLibrary
{
    /// <summary>
    /// A custom measurement that a custom processing plug-in brings: the name and group the Add
    /// Measurement dialog lists it under, and the plug-in class that a measurement of it is made
    /// from.
    /// </summary>
    public sealed class CustomMeasurementInfo
    {
        internal CustomMeasurementInfo(Type measurementClass, string measurementName, string groupName)
        {
            MeasurementClass = measurementClass;
            MeasurementName = measurementName;
            GroupName = groupName ?? string.Empty;
        }

        /// <summary>The measurement's name (<see cref="TelviRixCustomMeasurement.Name"/>).</summary>
        public string MeasurementName { get; }

        /// <summary>
        /// The tab (or tabs, separated by '|') the measurement is listed under; empty for the
        /// default custom tab (<see cref="TelviRixCustomMeasurement.MeasurementGroupName"/>).
        /// </summary>
        public string GroupName { get; }

        /// <summary>The plug-in's class derived from <see cref="TelviRixCustomMeasurement"/>, which a measurement of it is made from.</summary>
        public Type MeasurementClass { get; }
    }
}
