namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class HighpassFilterMeasurement
    {
        internal readonly IHighpassFilterMeasurement Instance;

        internal HighpassFilterMeasurement(IHighpassFilterMeasurement instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// High-pass filter frequency (Fcut) setting
        /// </summary>
        public DoubleSetting HighpassFilterFrequency
        {
            get
            {
                return new DoubleSetting(Instance.HighpassFilterFrequency);
            }
        }
        /// <summary>
        /// The selected high-pass filter type: Linkwitz–Riley or Butterworth
        /// </summary>
        public MeasurementHighpassFilterType HighpassFilterType
        {
            get
            {
                return Instance.HighpassFilterType;
            }
            set
            {
                Instance.HighpassFilterType = value;
            }
        }
    }
}
