namespace DalleVex.CustomProcessing
{
    /// <summary>
    /// Information for custom result axis settings.
    /// </summary>
    public sealed class TelviRixCustomResultAxisSettings
    {
        public TelviRixCustomResultAxisSettings(string title, string unit, bool isLog, bool canSetLog, double min, double max, bool autoScale)
        {
            Title = title;
            Unit = unit;
            IsLog = isLog;
            // A logarithmic axis always reports CanSetLog as true, whatever canSetLog says.
            CanSetLog = canSetLog || isLog;
            Min = min;
            Max = max;
            AutoScale = autoScale;
        }

        public string Title { get; private set; }

        public string Unit { get; private set; }

        /// <summary>
        /// If axis is logarithmic.
        /// </summary>
        public bool IsLog { get; private set; }

        /// <summary>
        /// If the log scaling can be changed.
        /// </summary>
        public bool CanSetLog { get; private set; }

        /// <summary>
        /// Min and Max are stored as given; nothing checks that Min is below Max.
        /// </summary>
        public double Min { get; private set; }

        public double Max { get; private set; }

        /// <summary>
        /// If scale should automatically adapt to data.
        /// </summary>
        public bool AutoScale { get; private set; }
    }
}
