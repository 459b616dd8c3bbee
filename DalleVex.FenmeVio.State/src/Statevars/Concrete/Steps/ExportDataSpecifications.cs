using System.Linq;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The export specs of the project that data along an x unit can be exported by.</summary>
    public static class ExportDataSpecifications
    {
        /// <summary>The names of the project's export specs that give their points in the family of <paramref name="xUnit"/>.</summary>
        public static string[] GetExportDataSpecifications(this Unit xUnit)
        {
            if (BlobStore.Instance == null)
                return new string[0];
            return BlobStore.Instance.GetBlobsOfType(BlobType.ExportSpec)
                .Where(handle => ExportXyDataSpec.FromBlobHandle(handle).XUnit.IsInSameFamily(xUnit))
                .Select(handle => handle.Name)
                .ToArray();
        }
    }
}
