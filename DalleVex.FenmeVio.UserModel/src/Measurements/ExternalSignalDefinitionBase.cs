/*
 * Base for user-defined signal definitions that can be written to spreadsheet or CSV files and
 * pushed back into stored blobs. Subclasses supply the name and the sheet data, and
 * CreateExportSpreadSheet wraps that sheet in a one-sheet workbook that ExportExcel and ExportCSV
 * write out. UpdateBlobHandle exports to a temporary file and replaces the given blob with it.
 * LoadSignalFile runs a loader and resolves name or content clashes with existing blobs. Saving
 * goes through a callback set from outside and is skipped while the project is locked.
 */
using System;
using System.Linq;
using System.IO;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Core;
using DalleVex.Core.Services;


namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public abstract class ExternalSignalDefinitionBase : MarshalByRefObject
    {
        private Action saveFn;
        public abstract string Name { get;}
        public abstract void Export(string fileName);
        
        protected abstract FakeSpreadsheet.SheetView GetExportData();
        
        public abstract bool CanReplaceBlobType(BlobType blobType);
        
        private FakeSpreadsheet CreateExportSpreadSheet()
        {
            FakeSpreadsheet fakeSpreadsheet = new FakeSpreadsheet();
            var sheetView = GetExportData();
            sheetView.Tag = ExportSheetType.XyData;
            fakeSpreadsheet.Sheets.Add(sheetView);
            return fakeSpreadsheet;
        }
        
        protected void ExportExcel(string fileName)
        {
            // The workbook is disposed once writing ends; an extension is added only when the name
            // has none, so "trace" becomes "trace.xlsx" while "trace.txt" keeps its name.
            using (var fakeSpread = CreateExportSpreadSheet())
            {
                if (String.IsNullOrEmpty(Path.GetExtension(fileName)))
                {
                    fileName += ".xlsx";
                }

                OpenXmlSpread.SaveSpread(fakeSpread.Sheets, fileName, false);
            }
        }
        
        protected void ExportCSV(string fileName)
        {
            using (var fakeSpread = CreateExportSpreadSheet())
            {
                if (String.IsNullOrEmpty(Path.GetExtension(fileName)))
                {
                    fileName += ".csv";
                }

                CsvExporter.CsvExportData(fileName, fakeSpread.Sheets, false);
            }
        }

        /// <summary>
        /// True once SetSaveFunction has been given a non-null action; passing null turns it false
        /// again.
        /// </summary>
        public bool CanEdit => saveFn != null;

        public virtual void SetSaveFunction(Action save)
        {
            saveFn = save;
        }

        public void Save()
        {
            // Does nothing while the project is locked or when no save callback is set.
            if (!OmManager.Instance.Statebase.ProjectLocked.Value)
                saveFn?.Invoke();
        }

        internal void UpdateBlobHandle(BlobHandle blobHandle)
        {
            // The temp path is Name inside the application-data Temp folder; for an Excel blob
            // "Sweep" becomes "Sweep.xls", and because ExportExcel then finds an extension it adds
            // no ".xlsx".
            var tempFilePath = Path.Combine(FilePath.GetApplicationDataPath("Temp"),
                Name);
            var extension = Path.GetExtension(tempFilePath);
            try
            {
                if (blobHandle.IsExcel())
                {
                    if (String.IsNullOrEmpty(extension))
                    {
                        tempFilePath += ".xls";
                    }
                    ExportExcel(tempFilePath);
                }
                else
                {
                    if (String.IsNullOrEmpty(extension))
                    {
                        tempFilePath += ".csv";
                    }
                    ExportCSV(tempFilePath);
                }

                OmManager.Instance.ReplaceBlobs(new[] { blobHandle }, tempFilePath);
            }
            catch (BlobHandleExistsException ex)
            {
                // The temp file still exists here because the finally block runs only after this
                // handler, so the handler can use it.
                ex.HandleBlobExistsExceptionAndDoReplaceIfRequested(tempFilePath);
            }
            catch (APException)
            {
                // API errors pass through unchanged; any other failure is wrapped as
                // FailedToLoadFileAsExternalSignalDefinition.
                throw;
            }
            catch (Exception e)
            {
                throw APError.FailedToLoadFileAsExternalSignalDefinition.MakeException(e);
            }
            finally
            {
                if (File.Exists(tempFilePath))
                    File.Delete(tempFilePath);
            }
        }

        internal static void LoadSignalFile(string fileName, bool fromAPI, bool replaceIfExists, Action<string> loadFile,
            params BlobType[] allowableBlobTypes)
        {
            try
            {
                loadFile(fileName);
            }
            catch (BlobHandleExistsException ex)
            {
                // A name clash with a blob whose type is not among the allowable types cannot be
                // overridden; with no allowable types given, every name clash ends here.
                if (ex.MatchesByName && ex.BlobHandleMatchesByName.Any(
                    bh => allowableBlobTypes.All(blobType => bh.Type != blobType)))
                    throw APError.CannotOverrideFile.MakeException();

                if (fromAPI)
                {
                    if (replaceIfExists)
                    {
                        OmManager.Instance.ReplaceBlobs(ex.BlobHandleMatchesByName.Concat(ex.BlobHandleMatchesByContent),
                            fileName);
                    }
                    else
                    {
                        if (ex.MatchesByName)
                            throw APError.UserDefinedSignalNameAlreadyExists.MakeException();
                        if (ex.MatchesByContent)
                            throw APError.UserDefinedSignalContentAlreadyExists.MakeException();
                    }
                }
                else
                {
                    // Calls not from the API rethrow the original exception unchanged, leaving the
                    // clash to the caller.
                    throw;
                }
            }
        }
    }
}
