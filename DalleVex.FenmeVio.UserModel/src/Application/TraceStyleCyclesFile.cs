using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Serialization;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using System;
using System.Xml;

namespace DalleVex.FenmeVio.UserModel.Application
{
    /// <summary>
    /// Represents a TraceStyleCycles file.
    /// </summary>
    public class TraceStyleCyclesFile : SaveFile
    {
        #region Fields

        private readonly TraceStyleCollection _traceStyleCollection;

        #endregion

        #region Constructors

        /// <summary>
        /// The beta flag is taken from the UserModel singleton when the file is built, not passed
        /// in by the caller.
        /// </summary>
        public TraceStyleCyclesFile(TraceStyleCollection traceStyleCollection) :
            base(UserModel.Instance.IsBeta)
        {
            _traceStyleCollection = traceStyleCollection;
        }

        #endregion

        #region Public Properties

        public override string FileExtension
        {
            get { return FilePath.GetFileExtension(FilePath.FileType.TraceStyleCycles); }
        }

        /// <summary>
        /// Gets the XML schema name.
        /// </summary>
        /// <value>The XML schema name.</value>
        protected override string SchemaName
        {
            get { return "DalleVex.FenmeVio.UserModel.Schema.TraceStyleCycles.xsd"; }
        }

        #endregion

        #region SaveFile Implementation

        protected override string FileComment
        {
            get { return UserModelResources.TraceStyleCycleFileComment; }
        }

        protected override void DeserializeFromXml(
            OmManager.ProjectConversionLogMessageHandler logMsgHandler,
            XmlDocument projectDoc, int incomingFileVersion, Action<int> progressDel
            )
        {
            // The ".//" search finds the envelope at any depth below the document node, which
            // matches where SerializeDetails places it under the root.
            XmlNode traceStyleCyclesEnvelope = projectDoc.SelectSingleNode(".//TraceStyleCyclesEnvelope");

            OmManager.Instance.DeserializeFromXml(
                traceStyleCyclesEnvelope, incomingFileVersion, (CollectionKind)_traceStyleCollection);
        }

        protected override string RootElementName
        {
            get { return "TraceStyleCycles"; }
        }

        /// <summary>
        /// Serializes the details of this trace style cycles file to XML.
        /// </summary>
        /// <param name="projectDoc">The product doc.</param>
        /// <param name="root">The root.</param>
        protected override void SerializeDetails(XmlDocument projectDoc, XmlNode root)
        {
            // Built with no blob store, so trace style data is written as plain XML with no
            // separate binary parts.
            XmlProtectedDocument factory = new XmlProtectedDocument(projectDoc, (BlobStore)null);

            XmlNode env = factory.CreateElement("TraceStyleCyclesEnvelope");
            // The envelope is attached before the collection writes into it, and
            // DeserializeFromXml looks for this same element name on load.
            root.AppendChild(env);

            _traceStyleCollection.SerializeToXml(env, factory);
        }

        /// <summary>
        /// Gets the file version.
        /// </summary>
        /// <value>The file version.</value>
        protected override Int32 FileVersion
        {
            // Bump this only together with a new converter step in TransformToLatestVersion. Files
            // written now carry this number, and older ones are upgraded until they reach it.
            get { return 2; }
        }

        /// <summary>
        /// Transforms the incoming file to the latest version.
        /// </summary>
        /// <param name="incomingFileVersion">The incoming file version.</param>
        /// <param name="validDocument">The incoming project.</param>
        /// <param name="appBetaVersion">The app beta version.</param>
        /// <param name="progressDel">Updates the progress bar.</param>
        protected override XmlDocument TransformToLatestVersion(int incomingFileVersion,
            XmlDocument validDocument, String appBetaVersion, Action<int> progressDel,
            OmManager.ProjectConversionLogMessageHandler transformWarningDel)
        {
            // Steps one version at a time, so a file at version 1 runs every converter up to
            // FileVersion in order. A file already at or above FileVersion skips the loop and
            // comes back unchanged.
            for (; incomingFileVersion < FileVersion; incomingFileVersion++)
            {
                if (incomingFileVersion == 1)
                {
                    ConvertFrom1To2(validDocument);
                }
                else
                {
                    // Any version below FileVersion without its own branch ends the load here.
                    // Raising FileVersion therefore needs a matching converter branch, or every
                    // older file fails.
                    throw new Exception("Unsupported file version");
                }
            }

            return validDocument;
        }

        private static void ConvertFrom1To2(XmlDocument project)
        {
            //  For the 'SelectedState' element, always remove it.

            XmlNodeList elems = project.SelectNodes("//TraceStyle");
            // Removing children while looping is fine here, because only the children of each
            // matched TraceStyle change and the TraceStyle nodes stay in place.
            foreach (XmlNode elem in elems)
            {
                //  Remove the SelectedState element.
                XmlNode selectedStateElem = elem.SelectSingleNode("SelectedState");
                // Each matched TraceStyle is expected to hold a SelectedState child, since
                // RemoveChild is handed the node that SelectSingleNode found.
                elem.RemoveChild(selectedStateElem);
            }
        }

        #endregion
    }
}
