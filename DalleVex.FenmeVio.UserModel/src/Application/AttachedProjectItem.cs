/*
 * Wraps one blob from the blob store as a project item for the API. Most members run their work
 * through InvokeServices.DoInvoke and read the blob's name, type and length from BlobHandle,
 * BlobStore.Instance or OmManager.Instance. Whether the item is in use comes from the references
 * OmManager reports for the blob. Delete and IsUsedInProject both depend on that count, so
 * changing references changes how a later Delete removes the blob.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.IO;
using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel.Application
{
    public class AttachedProjectItem : MarshalByRefObject, IProjectItem
    {
        /// <summary>
        /// Fixed at construction; every member reads or acts on this one handle.
        /// </summary>
        public BlobHandle BlobHandle { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AttachedProjectItem"/> class.
        /// </summary>
        /// <param name="blobHandle">The blob handle.</param>
        internal AttachedProjectItem(BlobHandle blobHandle)
        {
            BlobHandle = blobHandle;
        }

        /// <summary>
        /// return Name (Name when display in table view)
        /// </summary>
        public string Name
        {
            get { return InvokeServices.DoInvoke(new InvokeServices.MethodInvoke<string>(delegate
                { return BlobHandle.Name; })); }
        }

        /// <summary>
        /// returns file extension in appropriate format. If the extension is not available we try to determine it from the type
        /// which might not me accurate. For example .csv could be interpreted as .txt
        /// </summary>
        public string FileExtension
        {
            get
            {
                // Path.GetExtension includes the leading dot, e.g. "data.txt" gives ".txt"; a name
                // that has an extension keeps it whatever the blob type is.
                var origExt = Path.GetExtension(BlobHandle.Name);
                // Only a missing extension falls back to the blob type: a blob named "report" of
                // type CsvTabSeparated gives ".csv", and both Excel types, Excel_2007 included,
                // give ".xls"; any other type keeps the empty value.
                if (string.IsNullOrEmpty(origExt))
                {
                    if (BlobHandle.Type == BlobType.CsvTabSeparated || BlobHandle.Type == BlobType.CsvCommaSeparated)
                        origExt = ".csv";
                    else if (BlobHandle.Type == BlobType.Excel || BlobHandle.Type == BlobType.Excel_2007)
                        origExt = ".xls";
                }

                return origExt;
            }
        }

        public ProjectItemType Type
        {
            get { return InvokeServices.DoInvoke(new InvokeServices.MethodInvoke<ProjectItemType>(delegate
                {return BlobHandle.Type.ToProjectItem();})); }
        }

        public long SizeInBytes
        {
            get { return InvokeServices.DoInvoke(new InvokeServices.MethodInvoke<long>(delegate
                {return BlobStore.Instance.GetBlobLength(BlobHandle);})); }
        }

        public bool IsUsedInProject
        {
            // True when OmManager reports at least one collection referencing this blob.
            get { return InvokeServices.DoInvoke(new InvokeServices.MethodInvoke<bool>(delegate
                {return GetReferences().Count > 0;})); }
        }
            
        /// <summary>Exports the item to an external file.</summary>
        public void Export(string fileName)
        {
           InvokeServices.DoInvoke(new InvokeServices.MethodInvoke2(delegate
           { BlobStore.Instance.SaveBlobToFile(BlobHandle, fileName, null); }));
        }

        public void Replace(string fileName)
        {
            InvokeServices.DoInvoke(new InvokeServices.MethodInvoke2(() =>
            {
                var toReplace = new List<BlobHandle> { BlobHandle };
                try
                {
                    // The first attempt replaces only this blob and passes true.
                    OmManager.Instance.ReplaceBlobs(toReplace, fileName, true);
                }
                catch (BlobHandleExistsException ex)
                {
                    // The exception lists other blobs that match the new file by name or by
                    // content; they are added so the retry below replaces them together with this
                    // blob, this time passing false.
                    toReplace.AddRange(ex.BlobHandleMatchesByName);
                    toReplace.AddRange(ex.BlobHandleMatchesByContent);
                    // An APException thrown by this retry is not caught by the sibling handler
                    // below and propagates out of the delegate.
                    OmManager.Instance.ReplaceBlobs(toReplace, fileName, false);
                }
                catch (APException ex)
                {
                    // Failures of the first replace are passed to ErrorService.ReportError instead
                    // of being rethrown here.
                    ErrorService.ReportError(ex, false);
                }
            }));
        }

        /// <summary>
        /// Removes an attachment and the references from the Project
        /// </summary>
        public void Delete()
        {
            InvokeServices.DoInvoke(new InvokeServices.MethodInvoke2(
                delegate
                {
                    // A referenced blob goes through OmManager so its references are removed too;
                    // an unreferenced one is removed from the blob store directly.
                    if (IsUsedInProject)
                        OmManager.Instance.RemoveReferencedBlob(BlobHandle);
                    else
                        BlobStore.Instance.RemoveBlob(BlobHandle);
                }));
        }

        /// <summary>
        /// Not wrapped in DoInvoke itself; IsUsedInProject calls it from inside its own delegate.
        /// </summary>
        public System.Collections.Generic.ICollection<CollectionKind> GetReferences()
        {
            return OmManager.Instance.GetBlobReferences(BlobHandle);
        }
    }
}
