namespace DalleVex.API3
{
	/// <summary>
	/// Continuous Sweep measurement basic settings.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public sealed class ContinuousSweepMeasurementSettings
	{
		// ++++++++++++++++++++++++++++++++++++++++++++++++++
		// Non-Public Methods

		internal DalleVex.API.IContinuousSweepMeasurementSettings Instance { get; }

		/// <summary>
		/// This wrapper only groups the four sweep settings below. The instance is stored once and
		/// never checked for null.
		/// </summary>
		internal ContinuousSweepMeasurementSettings(DalleVex.API.IContinuousSweepMeasurementSettings instance)
		{
			Instance = instance;
		}
		// ++++++++++++++++++++++++++++++++++++++++++++++++++

		/// <summary>
		/// The start frequency of the continuous sweep.
        /// </summary>
        public DoubleSetting StartFrequency
        {
			// Each read wraps the underlying start frequency again. Changes made through the
			// wrapper apply right away.
			get { return new DoubleSetting(Instance.StartFrequency); }
		}

        /// <summary>
        /// The stop frequency of the continuous sweep.
        /// </summary>
        public DoubleSetting StopFrequency
        {
			// The code here does no check of the stop frequency against the start frequency. Any
			// ordering rule belongs to the underlying settings.
			get { return new DoubleSetting(Instance.StopFrequency); }
		}

        /// <summary>
        /// The duration of the continuous sweep.
        /// </summary>
        public DoubleSetting Duration
        {
			// The duration is passed through without being checked against the frequency range.
			get { return new DoubleSetting(Instance.Duration); }
		}

        /// <summary>
        /// The pre-measurement delay time.
        /// </summary>
        public DoubleSetting PreMeasurementDelay
        {
			// This delay is a separate setting from Duration and is not added to it here.
			get { return new DoubleSetting(Instance.PreMeasurementDelay); }
		}
    }
}
