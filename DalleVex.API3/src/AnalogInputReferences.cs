using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// AutoDual COM wrapper for the dB reference settings. Every reference is returned as a fresh
    /// DoubleSetting wrapper on each read.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class AnalogInputReferences
    {
        internal DalleVex.API.IAnalogInputReferences Instance { get; }

        internal AnalogInputReferences(DalleVex.API.IAnalogInputReferences instance)
        {
            Instance = instance;
        }

        // Property Get/Let handlers for: dBrA
        public DoubleSetting dBrA
        {
            get { return new DoubleSetting(Instance.dBrA); }
        }
        // Property Get/Let handlers for: dBrAOffset
        public DoubleSetting dBrAOffset
        {
            get { return new DoubleSetting(Instance.dBrAOffset); }
        }
        // Property Get/Let handlers for: dBrB
        public DoubleSetting dBrB
        {
            get { return new DoubleSetting(Instance.dBrB); }
        }
        // Property Get/Let handlers for: dBrBOffset
        public DoubleSetting dBrBOffset
        {
            get { return new DoubleSetting(Instance.dBrBOffset); }
        }
        // Property Get/Let handlers for: dBSpl1
        public DoubleSetting dBSpl1
        {
            get { return new DoubleSetting(Instance.dBSpl1); }
        }
        // Property Get/Let handlers for: dBSpl1CalibratorLevel
        public DoubleSetting dBSpl1CalibratorLevel
        {
            get { return new DoubleSetting(Instance.dBSpl1CalibratorLevel); }
        }
        // Property Get/Let handlers for: dBSpl2
        public DoubleSetting dBSpl2
        {
            get { return new DoubleSetting(Instance.dBSpl2); }
        }
        // Property Get/Let handlers for: dBSpl2CalibratorLevel
        public DoubleSetting dBSpl2CalibratorLevel
        {
            get { return new DoubleSetting(Instance.dBSpl2CalibratorLevel); }
        }
        // Property Get/Let handlers for: dBm
        public DoubleSetting dBm
        {
            get { return new DoubleSetting(Instance.dBm); }
        }
        // Property Get/Let handlers for: Watts
        public DoubleSetting Watts
        {
            get { return new DoubleSetting(Instance.Watts); }
        }
        // Function Call handler for: SetReferenceFromInput
        public void SetReferenceFromInput(DbReferenceType dbReference, int channel)
        {
            Instance.SetReferenceFromInput((DalleVex.API.DbReferenceType)dbReference, channel);
        }
    }

}
