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
    /// <summary>
    /// Settings file for the programmable serial transmitter; it reads and writes a single
    /// PsioTxKind record inside a ProgrammableSerialEnvelope element under the ProgrammableSerialTx
    /// root.
    /// </summary>
    public class PsioTxFile : SaveFile
    {
        private readonly PsioTxKind _statebaseRecord;

        public PsioTxFile(PsioTxKind statebaseRecord)
            : base(UserModel.Instance.IsBeta)
        {
            _statebaseRecord = statebaseRecord;
        }

        /// <summary>
        /// Version 0 is the only layout known so far, so TransformToLatestVersion has nothing to
        /// upgrade.
        /// </summary>
        protected override int FileVersion => 0;

        protected override string SchemaName => @"DalleVex.FenmeVio.UserModel.Schema.ProgrammableSerialTxSchema.xsd";

        public override string FileExtension
        {
            get
            {
                return FilePath.GetFileExtension(FilePath.FileType.ProgrammableSerialTx);
            }
        }

        protected override string FileComment
        {
            get
            {
                return "DalleVex FenmeVio Programmable Serial Transmitter Settings File";
            }
        }

        protected override void DeserializeFromXml(State.Facade.OmManager.ProjectConversionLogMessageHandler logMsgHandler, XmlDocument projectDoc, int incomingFileVersion, Action<int> progressDel)
        {
            // Deserialization starts at the envelope, the same element SerializeDetails creates,
            // so both sides must keep the name "ProgrammableSerialEnvelope".
            var psioTxNodes = projectDoc.SelectSingleNode(".//ProgrammableSerialEnvelope");
            State.Facade.OmManager.Instance.DeserializeFromXml(psioTxNodes, incomingFileVersion, _statebaseRecord);
        }

        protected override void FileLoaded(string filename)
        {
            base.FileLoaded(filename);

            // The configuration name always follows the loaded file name without its extension,
            // replacing any name stored in the file.
            _statebaseRecord.ConfigName.Value = Path.GetFileNameWithoutExtension(filename);
        }

        protected override string RootElementName
        {
            get
            {
                return "ProgrammableSerialTx";
            }
        }

        protected override void SerializeDetails(XmlDocument projectDoc, XmlNode root)
        {
            var protectedDoc = new XmlProtectedDocument(projectDoc);

            var psioTxEnvelope = protectedDoc.CreateElement("ProgrammableSerialEnvelope");
            root.AppendChild(psioTxEnvelope);
            _statebaseRecord.SerializeToXml(psioTxEnvelope, protectedDoc);
        }

        protected override XmlDocument TransformToLatestVersion(int incomingFileVersion, XmlDocument validDocument, string telvirixBetaVersion, Action<int> progressDel, State.Facade.OmManager.ProjectConversionLogMessageHandler transformWarningDel)
        {
            // This reads as a loop but throws on its first pass, so any file older than
            // FileVersion is rejected rather than loaded in an unconverted form.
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
        /// Loads a DSIO transmitter file into the PSIO transmitter record.
        /// If new TX or RX parameters are added to State.Statebase/Statevars/Concrete/PSIOKind.cs then the dictionary for 
        /// direct transfer should be updated to associate the previous parameter name with the new parameter name.
        /// If new forms of parameters are required in addition to logic changes from updates in the parameter enums,
        /// additional methods should be created and referenced in the if statements in SerialToPsioFileConverter.
        /// </summary>
        /// <param name="fileName">The DSIO file to load</param>
        public List<string> LoadDsioTxFile(string fileName)
        {
            List<string> messageList;

            // The message list is returned even when it is empty; callers get the conversion
            // messages only when the load succeeds, since every failure path below rethrows.
            using (new WaitingCursor())
            {
                messageList = new List<string>();

                var logMsgHandler = new State.Facade.OmManager.ProjectConversionLogMessageHandler(messageList.Add);
                try
                {
                    // The conversion runs as a blocking action, and any exception it throws is
                    // stored on the action rather than propagated, so it is rethrown here to reach
                    // the catch blocks below.
                    using (var action = BlockingActionFactory.CreateBlockingAction(progress => LoadSerialTxFileWithProgressReporting(fileName, logMsgHandler, progress), true))
                    {
                        action.ActionName = "LoadFileProgressDialog";
                        action.Start();
                        if (action.Exception != null)
                        {
                            throw action.Exception;
                        }
                    }
                }
                catch (CancelException)
                {
                    // A cancellation passes through unchanged, so it is neither reported as an
                    // aborted load nor wrapped as a file error.
                    throw;
                }
                catch (APException)
                {
                    // Application errors first reset the load state, then propagate unchanged; any
                    // other exception is wrapped as CantOpenFile with the file name.
                    LoadAborted();
                    throw;
                }
                catch (Exception ex)
                {
                    throw ApiExtensions.MakeException(APError.CantOpenFile, ex, fileName);
                }
            }

            return messageList;
        }

        /// <summary>
        /// Loads the DSIO file into a detached serial save file, converts its settings into the serialized form of the
        /// PSIO record, deserializes the result back into the PSIO record and finishes with the normal file load handling.
        /// </summary>
        /// <param name="filename">The DSIO file to load</param>
        /// <param name="logMsgHandler">Receives messages about problems found while loading the file</param>
        /// <param name="progressEventHandler">Reports the load progress to the GUI</param>
        private void LoadSerialTxFileWithProgressReporting(string filename, State.Facade.OmManager.ProjectConversionLogMessageHandler logMsgHandler, MeasurementProgressEventHandler progressEventHandler)
        {
            string fileLoadingString = string.Format(UserModelResources.LoadingProgress, filename);
            progressEventHandler(0.0, fileLoadingString);

            // Load the DSIO file into a dummy state collection class but then serialize out the results
            var serialKind = new SerialTxFile(null);
            // The SerialTxFile has no record attached and is used only to validate the old file
            // and upgrade it to the current DSIO document layout; loadedVersion is that file's
            // version.
            var serialSave = serialKind.GetCurrentVersionDocument(filename, progressEventHandler, logMsgHandler, out int loadedVersion);
            var serialNodesXml = serialSave.SelectSingleNode(".//SerialEnvelope/SerialTxVars");

            // Serialize out the PSIO statebase record so we have it in fresh XML form
            var psioDoc = SerializeToXml();
            var psioNodesXml = psioDoc.SelectSingleNode(".//ProgrammableSerialEnvelope/PsioTx");

            // Use our DSIO file saved XML to update the XML form of the PSIO state base record
            SerialToPsioFileConverter.ConvertDsioEnvelopeToPsio(serialNodesXml, psioNodesXml);

            // Finish up the deserialization of the PSIO save node
            var psioEnvelope = psioDoc.SelectSingleNode(".//ProgrammableSerialEnvelope");
            // The old file's version is passed to the PSIO deserializer even though the XML now
            // follows the PSIO layout.
            State.Facade.OmManager.Instance.DeserializeFromXml(psioEnvelope, loadedVersion, _statebaseRecord);

            // Progress is reported as 83 percent before the final load handling.
            progressEventHandler(83.0, fileLoadingString);
            FileLoaded(filename);
        }

    }
}
