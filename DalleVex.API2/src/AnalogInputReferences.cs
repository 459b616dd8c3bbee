namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class AnalogInputReferences
    {
        internal readonly IAnalogInputReferences Instance;

        internal AnalogInputReferences(IAnalogInputReferences instance)
        {
            Instance = instance;
        }

        public DoubleSetting dBrA
        {
            get { return new DoubleSetting(Instance.dBrA); }
        }


        public DoubleSetting dBrAOffset
        {
            get { return new DoubleSetting(Instance.dBrAOffset); }
        }


        public DoubleSetting dBrB
        {
            get { return new DoubleSetting(Instance.dBrB); }
        }


        public DoubleSetting dBrBOffset
        {
            get { return new DoubleSetting(Instance.dBrBOffset); }
        }


        public DoubleSetting dBSpl1
        {
            get { return new DoubleSetting(Instance.dBSpl1); }
        }


        public DoubleSetting dBSpl1CalibratorLevel
        {
            get { return new DoubleSetting(Instance.dBSpl1CalibratorLevel); }
        }


        public DoubleSetting dBSpl2
        {
            get { return new DoubleSetting(Instance.dBSpl2); }
        }


        public DoubleSetting dBSpl2CalibratorLevel
        {
            get { return new DoubleSetting(Instance.dBSpl2CalibratorLevel); }
        }


        public DoubleSetting dBm
        {
            get { return new DoubleSetting(Instance.dBm); }
        }


        public DoubleSetting Watts
        {
            get { return new DoubleSetting(Instance.Watts); }
        }


        public void SetReferenceFromInput(DbReferenceType dbReference, int channel)
        {
            Instance.SetReferenceFromInput(dbReference, channel);
        }
    }
}
