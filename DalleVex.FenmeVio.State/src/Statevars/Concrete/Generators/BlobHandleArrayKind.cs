using System.Linq;
using System.Xml;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>A list of the project's blobs (waveform files played or chosen), written as one BlobHandle element each.</summary>
    public class BlobHandleArrayKind : CustomKind<BlobHandle[]>
    {
        public BlobHandleArrayKind(string name)
            : base(name, new BlobHandle[0])
        {
            Writer = (element, handles) =>
            {
                foreach (BlobHandle handle in handles)
                    element.AppendChild(handle.SerializeToXml(new XmlProtectedDocument(element.OwnerDocument)));
            };
            Reader = element => element.ChildNodes.OfType<XmlElement>().Select(BlobHandle.DeserializeFromXml).ToArray();
        }
    }
}
