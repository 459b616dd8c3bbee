namespace DalleVex.API
{
    /// <summary>
    /// Regulation settings for a target channel.
    /// </summary>
    public interface ITargetChannelRegulationSettings
    {
        /// <summary>
        /// Regulation target type.
        /// </summary>
        RegulationTarget TargetType
        {
            // Changing the target type may change what TargetValue means, so set this before
            // reading or writing TargetValue.
            get;
            set;
        }

        /// <summary>
        /// Regulation target value.
        /// </summary>
        IDoubleSetting TargetValue
        {
            // Read-only reference: callers change the value through the returned setting object,
            // not by replacing it.
            get;
        }

        /// <summary>
        /// Source that is adjusted to reach the target.
        /// </summary>
        RegulationSource AdjustSource
        {
            get;
            // The source chosen here is the one whose StartValue and StopValue are used.
            set;
        }

        /// <summary>
        /// Start value of the adjusted source.
        /// </summary>
        IDoubleSetting StartValue
        {
            // Start and stop bound the range the adjusted source moves through; this interface
            // does not enforce their order.
            get;
        }

        /// <summary>
        /// Stop value of the adjusted source.
        /// </summary>
        IDoubleSetting StopValue
        {
            get;
        }

        /// <summary>
        /// Target input channel.
        /// </summary>
        InputChannelIndex TargetChannel
        {
            get;
            // Used together with RegulationInput to pick the channel the target is measured on.
            set;
        }

        /// <summary>
        /// Number of initial steps.
        /// </summary>
        int InitialSteps
        {
            get;
            // A plain int with no range checked by this interface.
            set;
        }

        /// <summary>
        /// Regulation input.
        /// </summary>
        TelviRixInputSelection RegulationInput
        {
            get;
            set;
        }
    }
}
