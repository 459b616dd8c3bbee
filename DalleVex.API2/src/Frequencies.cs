namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class Frequencies
    {
        internal readonly DalleVex.API.IFrequencies Instance;
        internal Frequencies(DalleVex.API.IFrequencies instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// The generator pilot frequency
        /// </summary>
        public DoubleSetting Pilot
        {
            get { return new DoubleSetting(Instance.Pilot); }
        }

        /// <summary>
        /// Starting frequency
        /// </summary>
        public DoubleSetting Start
        {
            get { return new DoubleSetting(Instance.Start); }
        }

        /// <summary>
        /// Stopping frequency
        /// </summary>
        public DoubleSetting Stop
        {
            get { return new DoubleSetting(Instance.Stop); }
        }
    }
}
