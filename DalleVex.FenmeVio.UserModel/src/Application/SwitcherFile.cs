/*
 * Saves and loads a switchers configuration record as an XML file whose root element is
 * "Switcher". The input and output subclasses choose the file type, display name, filter and file
 * comment. Serialization writes the record's array inside a SwitcherEnvelope element, and loading
 * reads the first such element back into the same array. After loading, the record is renamed
 * after the file. At file version 1, incoming documents are not transformed.
 */
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Serialization;
using DalleVex.Core;
using System;
using System.IO;
using System.Xml;

namespace DalleVex.FenmeVio.UserModel.Application
{
    public abstract class SwitcherFile : SaveFile
    {
        private readonly SwitchersConfigurationKind statebaseRecord;
        private readonly FilePath.FileType _fileType;
        public abstract string Filter { get; }
        public abstract string Name { get; }

        protected SwitcherFile(FilePath.FileType fileType, SwitchersConfigurationKind statebaseRecord) : base(UserModel.Instance.IsBeta)
        {
            this.statebaseRecord = statebaseRecord;
            _fileType = fileType;
        }

        public override string FileExtension => FilePath.GetFileExtension(_fileType);

        protected override string SchemaName => "DalleVex.FenmeVio.UserModel.Schema.SwitcherSchema.xsd";
        protected override string RootElementName => "Switcher";

        protected override void SerializeDetails(XmlDocument projectDoc, XmlNode root)
        {
            // The envelope and the array's nodes are created through an XmlProtectedDocument that
            // wraps the project document, then attached under the given root.
            var doc = new XmlProtectedDocument(projectDoc, null);

            var envelope = doc.CreateElement("SwitcherEnvelope");
            root.AppendChild(envelope);
            statebaseRecord.Array.SerializeToXml(envelope, doc);
        }

        protected override int FileVersion => 1;

        protected override void DeserializeFromXml(OmManager.ProjectConversionLogMessageHandler logMsgHandler, XmlDocument projectDoc, int incomingFileVersion, Action<int> progressDel)
        {
            // The ".//" path searches the whole document and takes the first SwitcherEnvelope,
            // matching the element that SerializeDetails writes.
            XmlNode switcherEnvelope = projectDoc.SelectSingleNode(".//SwitcherEnvelope");
            OmManager.Instance.DeserializeFromXml(switcherEnvelope, incomingFileVersion, statebaseRecord.Array);
        }

        protected override XmlDocument TransformToLatestVersion(int incomingFileVersion, XmlDocument validDocument, string appBetaVersion, Action<int> progressDel, OmManager.ProjectConversionLogMessageHandler transformWarningDel)
        {
            // The validated document is returned unchanged for every incoming version.
            return validDocument;
        }

        protected override void FileLoaded(string filename)
        {
            base.FileLoaded(filename);
            // After the base load, the record takes the file name without folder or extension, so
            // a file named Rack1 with any extension gives the name "Rack1".
            statebaseRecord.Name.Value = Path.GetFileNameWithoutExtension(filename);
        }
    }

    public class SwitcherOutputFile : SwitcherFile
    {
        public SwitcherOutputFile(SwitchersConfigurationKind statebaseRecord) : base(FilePath.FileType.OUT_SWITCHER, statebaseRecord)
        {
        }

        public override string Name => ResourceService.GetString(ResourceString.OutputSwitcherType);

        /// <summary>
        /// The filter text comes from a resource string with this type's file extension inserted.
        /// </summary>
        public override string Filter => ResourceService.GetString(ResourceString.SwitcherOut2Filter, FileExtension);

        protected override string FileComment
        {
            get { return "DalleVex FenmeVio Switcher Output File"; }
        }
    }

    public class SwitcherInputFile : SwitcherFile
    {
        public SwitcherInputFile(SwitchersConfigurationKind statebaseRecord) : base(FilePath.FileType.IN_SWITCHER, statebaseRecord)
        {
        }

        public override string Name => ResourceService.GetString(ResourceString.InputSwitcherType);

        public override string Filter => ResourceService.GetString(ResourceString.SwitcherIn2Filter, FileExtension);

        protected override string FileComment
        {
            get { return "DalleVex FenmeVio Switcher Input File"; }
        }
    }
}
