/*
 * Exposes the sequencer's production-test message and banner image to API callers by reading and
 * writing sequencer state variables, mostly inside `DoInvoke`. The message is stored as RTF:
 * `MessageText` converts between RTF and plain text, while `MessageRTF` returns the stored value
 * as is. The banner is a blob handle that is either loaded from a file into the blob store or
 * picked by name from the image blobs already stored.
 */
using AP = DalleVex;
using OFCommon = DalleVex.Om.Common;
using DalleVex.FenmeVio.State;
using CommonScripting = DalleVex.Common;
using AP_API = DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using System;
using System.Linq;

namespace DalleVex.FenmeVio.UserModel.Application
{
    /// <summary>
    /// Object exposed for auto sequencing settings
    /// </summary>
    public class ProductionTestSettings : MarshalByRefObject, AP_API.IProductionTestSettings
    {
        private readonly AP.FenmeVio.State.Statebase.Statevars.Concrete.SequencerKind _sequencer;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sequencer">sequencer</param>
        internal ProductionTestSettings(AP.FenmeVio.State.Statebase.Statevars.Concrete.SequencerKind sequencer)
        {
            _sequencer = sequencer;
        }
        public string MessageText
        {
            get
            {
                // Reading strips the stored RTF down to plain text, and writing wraps plain text
                // in RTF, so formatting set through `MessageRTF` does not survive a round trip
                // through this property.
                return CommonScripting.InvokeServices.DoInvoke(delegate
                    { return UserModelServices.GetRtfAsText(_sequencer.ProductionTestMessage.Value); });
            }
            set
            {
                CommonScripting.InvokeServices.DoInvoke(delegate
                    { return _sequencer.ProductionTestMessage.Value = UserModelServices.GetTextAsRtf(value); });
            }
        }

        public string MessageRTF
        {
            get
            {
                return CommonScripting.InvokeServices.DoInvoke(delegate
                    { return _sequencer.ProductionTestMessage.Value; });
            }
            set
            {
                CommonScripting.InvokeServices.DoInvoke(delegate
                {
                    try
                    {
                        // Any failure while converting or storing the value is reported as
                        // `InvalidUnicodeString`, with the original exception attached.
                        _sequencer.ProductionTestMessage.Value = UserModelServices.GetTextAsRtf(value, true);
                    }
                    catch (Exception ex)
                    {
                        throw AP_API.ApiExtensions.MakeException(AP_API.APError.InvalidUnicodeString, ex);
                    }
                });
            }
        }

        public Core.BlobHandle BannerImageHandle
        {
            get
            {
                // Read directly, not through `DoInvoke`, and may be null when no banner is set.
                return _sequencer.ProductionTestBannerImageHandle.Value;
            }
        }

        /// <summary>
        /// Loads image file to be sown as banner image
        /// </summary>
        /// <param name="fileName">file name</param>
        /// <param name="replaceIfExists">adds file to blob store and replaces existing image with the same name.</param>
        public void LoadBannerImageFile(string fileName, bool replaceIfExists)
        {
            CommonScripting.InvokeServices.DoInvoke(delegate
            {
                try
                {

                    // A null or empty file name clears the banner instead of loading anything.
                    _sequencer.ProductionTestBannerImageHandle.Value = !string.IsNullOrEmpty(fileName) ? Core.BlobStore.Instance.AddBlobFromFile(fileName) : null;
                }
                catch (Core.BlobHandleExistsException e)
                {
                    // A blob with the same name already exists: it is replaced through `OmManager`
                    // when allowed, or reported as `BlobHandleExists` otherwise. An exception
                    // thrown inside this catch is not caught again by the general catch below.
                    if (replaceIfExists)
                    {
                        OmManager.Instance.ReplaceBlob(_sequencer.ProductionTestBannerImageHandle, fileName, e);
                        return;
                    }
                    else
                    {
                        throw AP_API.ApiExtensions.MakeException(AP_API.APError.BlobHandleExists);
                    }
                }
                catch(Exception)
                {
                    // Any other failure becomes `CannotReadBlobFromFile`, and the original
                    // exception is not attached.
                    throw AP_API.ApiExtensions.MakeException(AP_API.APError.CannotReadBlobFromFile);
                }
            });
        }

        /// <summary>
        /// Sets banner image handle to selected file from the pool of banner images in blbo store. 
        /// </summary>
        public string SelectedBannerImage
        {
            get
            {
                return CommonScripting.InvokeServices.DoInvoke(delegate
                { 
                    Core.BlobHandle handle =  _sequencer.ProductionTestBannerImageHandle.Value;
                    // No banner reads as an empty string, which matches the setter, where an empty
                    // string clears the banner.
                    if(handle == null)
                    {
                        return string.Empty;
                    }
                    return handle.Name; });
            }
            set
            {
                CommonScripting.InvokeServices.DoInvoke(delegate
                {
                    if (String.IsNullOrEmpty(value))
                    {
                        _sequencer.ProductionTestBannerImageHandle.Value = null;
                        return;
                    }
                    else
                    {
                        var blobs = Core.BlobStore.Instance.GetBlobsOfType(Core.BlobType.Image);
                        foreach (var blob in blobs)
                        {
                            // Names are compared without regard to case, and the first matching
                            // image blob is used. For example, "Logo.PNG" selects a blob named
                            // "logo.png".
                            if (String.Compare(blob.Name, value, true) == 0)
                            {
                                _sequencer.ProductionTestBannerImageHandle.Value = blob;
                                return;
                            }
                        }
                    }

                    // Reached only when a non-empty name matches no stored image blob; the current
                    // banner is left unchanged.
                    throw AP_API.ApiExtensions.MakeException(AP_API.APError.CantSelectBannerImage);
                }
                    );
            }
        }
    }
}
