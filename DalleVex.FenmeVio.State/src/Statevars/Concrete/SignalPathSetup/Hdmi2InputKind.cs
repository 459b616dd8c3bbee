using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The HDMI 2 input of the signal path setup: the CEC address the analyzer takes, whether it
    /// forwards CEC, and the EDID it presents to the source: the aux output monitor's, an EDID file
    /// of the project (<see cref="EdidHandle"/>), or else its arbitrary stereo EDID.
    /// </summary>
    public class Hdmi2InputKind : ContainerKind
    {
        public Hdmi2InputKind(string name = "Hdmi2Input")
            : base(name)
        {
            LogicalAddr = Add(new EnumKind<CecDeviceType>("LogicalAddr", CecDeviceType.DeviceTypeTv));
            DisableCecForwarding = Add(new BoolKind("DisableCecForwarding"));
            UseAuxOutEdid = Add(new BoolKind("UseAuxOutEdid"));
            EdidHandle = Add(new CustomKind<BlobHandle>("EdidHandle"));
        }

        public EnumKind<CecDeviceType> LogicalAddr { get; }

        public BoolKind DisableCecForwarding { get; }

        /// <summary>Whether the input presents the EDID of the aux output monitor.</summary>
        public BoolKind UseAuxOutEdid { get; }

        /// <summary>The project's EDID file the input presents; null for a built-in one.</summary>
        public CustomKind<BlobHandle> EdidHandle { get; }

        /// <summary>
        /// Puts an EDID file into the project (in place of a stored EDID of its name with
        /// <paramref name="replace"/>) and presents it, in one transaction.
        /// </summary>
        public void LoadEdidFile(string fileName, bool replace)
        {
            BlobHandle edid = BlobStore.Instance.AddBlobFromFile(fileName, BlobType.Edid, replace);
            ChangeBatch.Commit(new ScalarChange(EdidHandle, edid), new ScalarChange(UseAuxOutEdid, false));
        }
    }
}
