/*
 * Adds the message text and image members shared by prompt step kinds to BaseSequenceStep. The
 * message is stored once, as RTF in Step.Message, and Text and RTF are two views of it converted
 * through UserModelServices. The image is a blob handle in Step.ImageHandle. It is set either by
 * loading a file into BlobStore or by choosing an already stored binary blob by name.
 */
using System;
using DalleVex.Core;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel
{
    internal class PromptStepBase<TPromptStepType> : BaseSequenceStep<TPromptStepType> where TPromptStepType : PromptStepKindBase
    {
        protected PromptStepBase(TPromptStepType prompt, SequenceStepCollectionKind stepCollection)
            : base(prompt, stepCollection)
        {
        }
        public string Text
        {
            get { return InvokeServices.DoInvoke(() => UserModelServices.GetRtfAsText(Step.Message.Value, true)); }
            // Text is converted to RTF before storage and read back as plain text, while the RTF
            // getter returns the stored value unchanged; the two setters differ only in the first
            // flag passed to GetTextAsRtf.
            set { InvokeServices.DoInvoke(() => Step.Message.Value = UserModelServices.GetTextAsRtf(value, false, true)); }
        }
        public string RTF
        {
            get { return InvokeServices.DoInvoke(() => Step.Message.Value); }
            set { InvokeServices.DoInvoke(() => Step.Message.Value = UserModelServices.GetTextAsRtf(value, true, true)); }
        }
        public void LoadImageFile(string fileName, bool replaceIfExists)
        {
            InvokeServices.DoInvoke(() =>
            {
                try {
                    // A null or empty file name clears the image instead of reading a file.
                    Step.ImageHandle.Value = string.IsNullOrEmpty(fileName) ? null : BlobStore.Instance.AddBlobFromFile(fileName, BlobType.Binary, false, null);
                }
                catch (BlobHandleExistsException e)
                {
                    if (replaceIfExists)
                    {
                        // The stored image of the file's name takes its content, for every setting
                        // that shows it, and the step shows the file (or the stored image of its content).
                        OmManager.Instance.ReplaceBlob(Step.ImageHandle, fileName, e);
                    }
                    else
                    {
                        // Exceptions thrown inside this catch, including this one and any from
                        // ReplaceBlob, are not caught by the catch (Exception) below, so they
                        // reach the caller as they are.
                        throw ApiExtensions.MakeException(APError.DuplicateImageFile);
                    }
                }
                catch (Exception)
                {
                    // Every other failure while adding the file is reported as ImageFileReadError
                    // in place of the original exception.
                    throw ApiExtensions.MakeException(APError.ImageFileReadError);
                }
            });
        }
        public string SelectedImage
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    var imageHandle = Step.ImageHandle.Value;
                    // No image reads as an empty string, which the setter treats as clearing, so
                    // reading the value and writing it back leaves the step unchanged.
                    return imageHandle == null ? string.Empty : imageHandle.Name;
                });
            }
            set
            {

                InvokeServices.DoInvoke(() =>
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        Step.ImageHandle.Value = null;
                        return;
                    }
                    else
                    {
                        foreach (var blob in BlobStore.Instance.GetBlobsOfType(BlobType.Binary))
                        {
                            // The first binary blob whose name matches, ignoring case under the
                            // invariant culture, is selected; if none matches, the loop falls
                            // through to the ImageNotFound exception.
                            if (string.Compare(blob.Name, value, StringComparison.InvariantCultureIgnoreCase) == 0)
                            {
                                Step.ImageHandle.Value = blob;
                                return;
                            }
                        }
                    }
                    throw ApiExtensions.MakeException(APError.ImageNotFound);
                });
            }
        }
    }
}
