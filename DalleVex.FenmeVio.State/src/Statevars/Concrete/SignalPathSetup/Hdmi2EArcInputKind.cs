using DalleVex.Core;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The HDMI 2 eARC input of the signal path setup: the capability data structure it reports
    /// to the transmitter, a file of the project (<see cref="CapabilityDataStructHandle"/>), or
    /// its built-in one while none is chosen.
    /// </summary>
    public class Hdmi2EArcInputKind : ContainerKind
    {
        public Hdmi2EArcInputKind(string name = "Hdmi2EArcInput")
            : base(name)
        {
            CapabilityDataStructHandle = Add(new CustomKind<BlobHandle>("CapabilityDataStructHandle"));
        }

        /// <summary>The project's capability data structure file the input reports; null for the built-in one.</summary>
        public CustomKind<BlobHandle> CapabilityDataStructHandle { get; }

        /// <summary>Puts a capability data structure file into the project (in place of one of its name with <paramref name="replace"/>) and reports it.</summary>
        public void LoadCdsFile(string fileName, bool replace)
        {
            BlobHandle cds = BlobStore.Instance.AddBlobFromFile(fileName, BlobType.CapabilityDataStruct, replace);
            ChangeBatch.Commit(new ScalarChange(CapabilityDataStructHandle, cds));
        }
    }
}
