/*
 * Checks how SaveFile.Load handles a settings file through a small subclass that records what it
 * is given. The subclass upgrades a version 1 file by moving its Channels into a SwitcherEnvelope
 * element. Its deserialize step stores the envelope it finds. A valid old file has to come through
 * the upgrade into deserialization. Files that fail the schema or carry an unusable Version must
 * throw before deserialization ever runs.
 */
using System;
using System.IO;
using System.Xml;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Serialization;
using Xunit;

namespace DalleVex.FenmeVio.UserModel.Tests
{
    /// <summary>
    /// Loading a settings file (SaveFile): the file is read without its comments, upgraded from
    /// its version to the current one, checked against the schema the model carries
    /// (SwitcherSchema.xsd here) and only then handed to the settings.
    /// </summary>
    public class SaveFileTests : IDisposable
    {
        /// <summary>
        /// A GUID makes the folder unique to each test class instance, and Dispose removes it with
        /// everything inside.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "um-savefile-" + Guid.NewGuid().ToString("N"));

        public SaveFileTests() => Directory.CreateDirectory(_folder);

        public void Dispose() => Directory.Delete(_folder, true);

        /// <summary>A switcher file at version 2; version 1 kept its channels under Channels, not in the envelope.</summary>
        private class SwitcherSettingsFile : SaveFile
        {
            /// <summary>
            /// -1 means TransformToLatestVersion was never called, and a null LoadedEnvelope means
            /// deserialization was never reached.
            /// </summary>
            public int UpgradedFrom = -1;
            public XmlNode LoadedEnvelope;

            public SwitcherSettingsFile() : base(false) { }

            protected override string SchemaName => "DalleVex.FenmeVio.UserModel.Schema.SwitcherSchema.xsd";
            public override string FileExtension => "apswitch";
            protected override string FileComment => "Switcher settings";
            protected override string RootElementName => "Switcher";
            protected override int FileVersion => 2;

            protected override void SerializeDetails(XmlDocument projectDoc, XmlNode root) =>
                root.AppendChild(projectDoc.CreateElement("SwitcherEnvelope"));

            /// <summary>
            /// Only the envelope is captured, so the tests can see exactly what reached
            /// deserialization.
            /// </summary>
            protected override void DeserializeFromXml(OmManager.ProjectConversionLogMessageHandler logMsgHandler, XmlDocument projectDoc, int incomingFileVersion, Action<int> progressDel) =>
                LoadedEnvelope = projectDoc.SelectSingleNode("/Switcher/SwitcherEnvelope");

            /// <summary>
            /// Records the incoming version. Below version 2, it replaces Channels with a
            /// SwitcherEnvelope holding the same children: for example,
            /// &lt;Channels&gt;&lt;Channel&gt;4&lt;/Channel&gt;&lt;/Channels&gt; becomes
            /// &lt;SwitcherEnvelope&gt;&lt;Channel&gt;4&lt;/Channel&gt;&lt;/SwitcherEnvelope&gt;.
            /// Files at version 2 or later pass through unchanged.
            /// </summary>
            protected override XmlDocument TransformToLatestVersion(int incomingFileVersion, XmlDocument validDocument, string appBetaVersion, Action<int> progressDel, OmManager.ProjectConversionLogMessageHandler transformWarningDel)
            {
                UpgradedFrom = incomingFileVersion;
                var channels = validDocument.SelectSingleNode("/Switcher/Channels");
                if (incomingFileVersion < 2 && channels != null)
                {
                    var envelope = validDocument.CreateElement("SwitcherEnvelope");
                    envelope.InnerXml = channels.InnerXml;
                    validDocument.DocumentElement.ReplaceChild(envelope, channels);
                }
                return validDocument;
            }
        }

        private string Write(string xml)
        {
            // Each written file gets its own GUID name, so the tests never overwrite one another's
            // files.
            var path = Path.Combine(_folder, Guid.NewGuid().ToString("N") + ".apswitch");
            File.WriteAllText(path, xml);
            return path;
        }

        [Fact]
        public void AnOldFileIsUpgradedAndCheckedAgainstTheSchemaBeforeItsSettingsAreRead()
        {
            var file = new SwitcherSettingsFile();
            // The leading XML comments and the version 1 Channels element test both the reading
            // step and the upgrade.
            var path = Write("<?xml version=\"1.0\"?><!--Switcher settings--><!--Saved from \"x\" version 1.2.3--><Switcher Version=\"1\"><Channels><Channel>4</Channel></Channels></Switcher>");

            var messages = file.Load(path);

            Assert.Empty(messages);
            // The file was upgraded from version 1, and deserialization received the envelope the
            // upgrade built.
            Assert.Equal(1, file.UpgradedFrom);
            Assert.Equal("<Channel>4</Channel>", file.LoadedEnvelope.InnerXml);
        }

        [Theory]
        [InlineData("<Switcher Version=\"2\"><Channels /></Switcher>", APError.Xml_Validation_Failed)]
        [InlineData("<Switcher Version=\"3\"><SwitcherEnvelope /></Switcher>", APError.StateVariableBase_CannotDeserializeFutureFileVersion)]
        [InlineData("<Switcher><SwitcherEnvelope /></Switcher>", APError.UserModelServices_InvalidProjectVersion)]
        public void AFileTheSchemaOrTheVersionRefusesIsNotRead(string xml, APError expected)
        {
            var file = new SwitcherSettingsFile();

            var ex = Assert.Throws<APException>(() => file.Load(Write(xml)));

            Assert.Equal(expected, ex.ErrorCode);
            // Because each load throws before deserialization, LoadedEnvelope stays null.
            Assert.Null(file.LoadedEnvelope);
        }
    }
}
