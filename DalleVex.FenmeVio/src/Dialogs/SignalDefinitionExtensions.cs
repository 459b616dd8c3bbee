/*
 * Exports the signal definition to a CSV file in the application data "Temp" folder, loads that
 * file through the selector, and then deletes it. If loading throws a blob handle exists
 * exception, the save is rejected when any same-named handle has a type this signal cannot
 * replace. Otherwise the exception's handler decides whether to replace, and after a replacement
 * the handle with the file's name is selected. The finally block removes the temporary file on
 * every path.
 */
using System;
using System.IO;
using System.Linq;

using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace DalleVex.FenmeVio.Dialogs
{

    /// <summary>
    /// A static class containing dialog utility extension methods
    /// </summary>
    static class SignalDefinitionExtensions
    {
        public static void SaveNewDefinition(this ExternalSignalDefinitionBase signal, ISignalSelector selector, bool selectIntoGenerator)
        {
            string filename = signal.Name;

            if (!FilePath.IsValidFilename(filename))
            {
                throw ApiExtensions.MakeException(APError.InvalidFilename);
            }

            // The check ignores case, so "Sig.CSV" keeps its name while "Sig" becomes "Sig.csv".
            if (!filename.ToUpper().EndsWith(".CSV"))
            {
                filename += ".csv";
            }

            string path = Path.Combine(FilePath.GetApplicationDataPath("Temp"), filename);

            try
            {
                signal.Export(path);
                selector.LoadSignalFile(path, selectIntoGenerator, false);
            }
            catch (BlobHandleExistsException ex)
            {
                if (ex.MatchesByName && ex.BlobHandleMatchesByName.Any(bh => !signal.CanReplaceBlobType(bh.Type)))
                {
                    throw ApiExtensions.MakeException(APError.InvalidBlobType);
                }

                if (ex.HandleBlobExistsExceptionAndDoReplaceIfRequested(path))
                {
                    string fileName = Path.GetFileName(path);
                    // The handler returns only a bool, so the handle is looked up by file name and
                    // the first match is selected.
                    foreach (BlobHandle handle in BlobStore.Instance.GetAllBlobHandles())
                    {
                        if (handle.Name == fileName)
                        {
                            selector.SelectSignalHandle(handle, selectIntoGenerator);
                            break;
                        }
                    }
                }
                // Returning here ends the save without rethrowing, whether or not a replacement
                // happened.
                return;
            }
            finally
            {
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
        }
    }
}
