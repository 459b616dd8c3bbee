/*
 * Reads and writes the settings file of a programmable serial receiver record, and imports older
 * serial receiver (DSIO) files into that same record. The SaveFile base class calls the overrides
 * for schema, root element, version transform and XML body. The import path runs on a blocking
 * progress action. It reads the DSIO file into XML and serializes the current record to fresh XML.
 * SerialToPsioFileConverter then rewrites that fresh XML from the DSIO values, and the result is
 * deserialized back into the record.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;
using static DalleVex.Common.InvokeServices;
using DalleVex.Core;
using DalleVex.Om.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace DalleVex.FenmeVio.UserModel.Serialization
{
    public class PsioRxFile : SaveFile
    {
        /// <summary>
        /// The receiver record that every save, load and DSIO import reads from or writes into; it
        /// is set once per instance.
        /// </summary>
        private readonly PsioRxKind _statebaseRecord;
        public PsioRxFile(PsioRxKind statebaseRecord)
            : base(UserModel.Instance.IsBeta)
        {
            _statebaseRecord = statebaseRecord;
        }

        /// <summary>
        /// Because this is 0, only an incoming version below 0 reaches the throw in
        /// TransformToLatestVersion; any other version returns the document unchanged.
        /// </summary>
        protected override int FileVersion => 0;

        protected override string SchemaName => @"DalleVex.FenmeVio.UserModel.Schema.ProgrammableSerialRxSchema.xsd";

        public override string FileExtension
        {
            get
            {
                return FilePath.GetFileExtension(FilePath.FileType.ProgrammableSerialRx);
            }
        }

        protected override string FileComment
        {
            get
            {
                return "DalleVex FenmeVio Programmable Serial Receiver Settings File";
            }
        }

        /// <summary>
        /// Looks up the envelope element that SerializeDetails writes and hands it to OmManager
        /// together with the file's version, so the record is filled from its children.
        /// </summary>
        protected override void DeserializeFromXml(State.Facade.OmManager.ProjectConversionLogMessageHandler logMsgHandler, XmlDocument projectDoc, int incomingFileVersion, Action<int> progressDel)
        {
            var psioTxNodes = projectDoc.SelectSingleNode(".//ProgrammableSerialEnvelope");
            State.Facade.OmManager.Instance.DeserializeFromXml(psioTxNodes, incomingFileVersion, _statebaseRecord);
        }

        /// <summary>
        /// Runs after the base handling and names the configuration after the file, so
        /// "BenchRx.ext" gives ConfigName "BenchRx".
        /// </summary>
        protected override void FileLoaded(string filename)
        {
            base.FileLoaded(filename);

            _statebaseRecord.ConfigName.Value = Path.GetFileNameWithoutExtension(filename);
        }

        protected override string RootElementName
        {
            get
            {
                return "ProgrammableSerialRx";
            }
        }

        /// <summary>
        /// The envelope is appended under the root before the record writes its own elements into
        /// it, so the record's XML always sits inside ProgrammableSerialEnvelope.
        /// </summary>
        protected override void SerializeDetails(XmlDocument projectDoc, XmlNode root)
        {
            var protectedDoc = new XmlProtectedDocument(projectDoc);

            var psioTxEnvelope = protectedDoc.CreateElement("ProgrammableSerialEnvelope");
            root.AppendChild(psioTxEnvelope);
            _statebaseRecord.SerializeToXml(psioTxEnvelope, protectedDoc);
        }

        protected override XmlDocument TransformToLatestVersion(int incomingFileVersion, XmlDocument validDocument, string telvirixBetaVersion, Action<int> progressDel, State.Facade.OmManager.ProjectConversionLogMessageHandler transformWarningDel)
        {
            while (incomingFileVersion < FileVersion)
            {
                // No transformations yet, but future versions might require them.
                // If this version doesn't have a transform implemented, throw here because
                // the rest of the file won't deserialize properly.
                throw new Exception("Unsupported file version");
            }

            return validDocument;
        }

        /// <summary>
        /// Loads a DSIO receiver file into the PSIO receiver record.
        /// If new TX or RX parameters are added to State.Statebase/Statevars/Concrete/PSIOKind.cs then the dictionary for 
        /// direct transfer should be updated to associate the previous parameter name with the new parameter name.
        /// If new forms of parameters are required in addition to logic changes from updates in the parameter enums,
        /// additional methods should be created and referenced in the if statements in SerialToPsioFileConverter.
        /// </summary>
        /// <param name="fileName">The DSIO file to load</param>
        public List<string> LoadDsioRxFile(string fileName)
        {
            List<string> messageList;

            // The waiting cursor covers the whole blocking load, including the error handling
            // below.
            using (new WaitingCursor())
            {
                messageList = new List<string>();

                // Conversion messages raised during the load are added to messageList, which is
                // returned to the caller after a successful load.
                var logMsgHandler = new State.Facade.OmManager.ProjectConversionLogMessageHandler(messageList.Add);
                try
                {
                    using (var action = BlockingActionFactory.CreateBlockingAction(progress => LoadSerialRxFileWithProgressReporting(fileName, logMsgHandler, progress), true))
                    {
                        action.ActionName = "LoadFileProgressDialog";
                        action.Start();
                        // The action keeps any exception from the load instead of throwing it, so
                        // it is rethrown here for the catch blocks below to sort.
                        if (action.Exception != null)
                        {
                            throw action.Exception;
                        }
                    }
                }
                catch (CancelException)
                {
                    // A cancellation passes through without LoadAborted being called.
                    throw;
                }
                catch (APException)
                {
                    // An APException calls LoadAborted before it is rethrown unchanged.
                    LoadAborted();
                    throw;
                }
                catch (Exception ex)
                {
                    // Any other failure is wrapped as CantOpenFile together with the file name.
                    throw ApiExtensions.MakeException(APError.CantOpenFile, ex, fileName);
                }
            }

            return messageList;
        }

        /// <summary>
        /// Runs inside the blocking action. The serialize, convert, deserialize order matters,
        /// because the converter only edits PSIO elements that already exist in the freshly
        /// serialized XML.
        /// </summary>
        private void LoadSerialRxFileWithProgressReporting(string filename, State.Facade.OmManager.ProjectConversionLogMessageHandler logMsgHandler, MeasurementProgressEventHandler progressEventHandler)
        {
            string fileLoadingString = string.Format(UserModelResources.LoadingProgress, filename);
            progressEventHandler(0.0, fileLoadingString);

            // This receiver file has a null record; it is only used to read and version-upgrade
            // the DSIO document.
            SerialRxFile serialKind = new SerialRxFile(null);
            var serialSave = serialKind.GetCurrentVersionDocument(filename, progressEventHandler, logMsgHandler, out int loadedVersion);
            var serialNodesXml = serialSave.SelectSingleNode(".//SerialEnvelope/SerialRxVars");

            // The current record is serialized so that the converter can overwrite the matching
            // elements and leave every element it does not touch at its present value.
            var psioDoc = SerializeToXml();
            var psioNodesXml = psioDoc.SelectSingleNode(".//ProgrammableSerialEnvelope/PsioRx");

            SerialToPsioFileConverter.ConvertDsioEnvelopeToPsio(serialNodesXml, psioNodesXml);

            var psioEnvelope = psioDoc.SelectSingleNode(".//ProgrammableSerialEnvelope");
            // The DSIO file's loaded version is what gets passed here, not this class's
            // FileVersion.
            State.Facade.OmManager.Instance.DeserializeFromXml(psioEnvelope, loadedVersion, _statebaseRecord);

            progressEventHandler(83.0, fileLoadingString);
            // FileLoaded sets ConfigName from the file name, which replaces any ConfigName that
            // the converter copied from the DSIO file.
            FileLoaded(filename);
        }
    }
}
