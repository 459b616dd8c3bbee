using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using DalleVex.Om.Wave;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The reference files an averaged PESQ or POLQA measurement scores one after another.</summary>
    public class PerceptualAverageSettingsKind : ContainerKind
    {
        public PerceptualAverageSettingsKind(string name = "AverageSettings")
            : base(name)
        {
            ReferenceWaveformHandles = Add(new BlobHandleArrayKind("ReferenceWaveformHandles"));
            BitExactVisible = AddTransient(new BoolKind("BitExactVisible", true));
        }

        public BlobHandleArrayKind ReferenceWaveformHandles { get; }

        /// <summary>Whether the files can be played bit for bit; the generator keeps it.</summary>
        public BoolKind BitExactVisible { get; }

        /// <summary>The sample rate of reference file <paramref name="fileIndex"/>, read from the project's blobs.</summary>
        public double GetSampleRate(int fileIndex)
        {
            return WfmUtil.GetWaveformFileInfoFromBlob(ReferenceWaveformHandles.Value[fileIndex]).WfmFileInfo.GetCarrierSampleRate();
        }
    }
}
