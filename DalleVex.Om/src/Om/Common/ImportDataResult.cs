using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.Core;

namespace DalleVex.Om.Common
{
    /// <summary>
    /// One result read from a data file: its name, notes and shape, its traces, and the titles and
    /// unit texts of its axes as the file gives them.
    /// </summary>
    public class ImportDataResult
    {
        public string Name { get; set; }

        public string Notes { get; set; }

        public ImportResultType ResultType { get; set; }

        /// <summary>The traces, one per channel.</summary>
        public IEnumerable<OmDataArray> Data { get; set; } = new OmDataArray[0];

        public string[] ChannelNames { get; set; }

        public string XUnitTitle { get; set; }

        public string YUnitTitle { get; set; }

        /// <summary>The x unit as the file writes it.</summary>
        public string XUnit { get; set; }

        /// <summary>The y unit as the file writes it.</summary>
        public string YUnit { get; set; }

        /// <summary>Whether the file marks the x axis logarithmic; null when it does not say.</summary>
        public bool? IsXLog { get; set; }

        public bool? IsYLog { get; set; }

        /// <summary>The pilot tone frequency of an imported sweep, NaN when there is none.</summary>
        public double sweepPilotTone { get; set; } = double.NaN;

        /// <summary>The pilot tone duration of an imported sweep, NaN when there is none.</summary>
        public double sweepPilotToneDuration { get; set; } = double.NaN;

        /// <summary>The traces as a collection (one trace per channel) in the given units, as imported data (XYSpectrum).</summary>
        public OmDataChannelCollection GetDataCollection(Unit xUnit, Unit yUnit)
        {
            return new OmDataChannelCollection(ChannelNames, 1, (Data ?? Enumerable.Empty<OmDataArray>()).ToArray(), xUnit, yUnit, DataType.XYSpectrum, DateTime.Now);
        }
    }
}
