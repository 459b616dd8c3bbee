/*
 * Wraps the DalleVex.API digital input references for COM clients. Each reference level and its
 * offset or calibrator level comes back as a new DoubleSetting around the API's setting.
 * SetReferenceFromInput casts the reference type by number and forwards the channel to the API
 * object.
 */
using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)] // Lets methods called be viewable in COM object's property and method list
    public sealed class DigitalInputReferences
    {
        internal IDigitalInputReferences Instance { get; private set; }
        internal DigitalInputReferences(IDigitalInputReferences instance) { Instance = instance; }
        public DoubleSetting dBrA { get { return new DoubleSetting(Instance.dBrA); } }
        public DoubleSetting dBrAOffset { get { return new DoubleSetting(Instance.dBrAOffset); } }
        public DoubleSetting dBrB { get { return new DoubleSetting(Instance.dBrB); } }
        public DoubleSetting dBrBOffset { get { return new DoubleSetting(Instance.dBrBOffset); } }
        public DoubleSetting dBSpl1 { get { return new DoubleSetting(Instance.dBSpl1); } }
        public DoubleSetting dBSpl1CalibratorLevel { get { return new DoubleSetting(Instance.dBSpl1CalibratorLevel); } }
        public DoubleSetting dBSpl2 { get { return new DoubleSetting(Instance.dBSpl2); } }
        public DoubleSetting dBSpl2CalibratorLevel { get { return new DoubleSetting(Instance.dBSpl2CalibratorLevel); } }
        /// <summary>
        /// The channel is a plain int passed on without range checks, and the reference type is
        /// cast by number to the API enum.
        /// </summary>
        public void SetReferenceFromInput(DbReferenceType dbReference, int channel) { Instance.SetReferenceFromInput((DalleVex.API.DbReferenceType)dbReference, channel); }
    }
}
