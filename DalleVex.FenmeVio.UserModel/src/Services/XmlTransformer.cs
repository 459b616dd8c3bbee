namespace DalleVex.FenmeVio.UserModel.Services
{
    #region Using directives

    using System;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Xml;
    using System.Xml.Xsl;

    using static DalleVex.FenmeVio.State.Facade.OmManager;
    using DalleVex.FenmeVio.UserModel.Schema;
    using DalleVex.API;
    using DalleVex.Core;

    #endregion

    /// <summary>
    ///     Provides a set methods to help with automatically transforming a project file from one version to another.
    /// </summary>
    public static class XmlTransformer
    {
        #region Private methods

        /// <summary>
        /// Upgrades the document one embedded XSLT step at a time until targetVersion is reached.
        /// When SchemaTransformer reports a transform for the current range, that path takes over
        /// and its result is returned directly.
        /// </summary>
        internal static ProjectFileState TransformToLatestVersion(XmlDocument validDocument, string appBetaVersion, int fileVersion, int targetVersion, Action<int> progressDel, ProjectConversionLogMessageHandler transformWarningDel)
        {
            XmlDocument outputDocument = null;
            int outputVersion;
            do
            {
                // Each pass starts from targetVersion and searches downward, so the widest
                // available step is preferred over many small ones.
                int toVersion = targetVersion;
                if (SchemaTransformer.HasTransform(fileVersion, toVersion))
                {
                    // On the first pass no step has run yet, so the caller's document is handed
                    // over unchanged.
                    outputDocument ??= validDocument;
                    return SchemaTransformer.Transform(outputDocument, appBetaVersion, fileVersion, toVersion, progressDel, transformWarningDel);
                }

                // Progress covers only 0 to 50 here. For example, fileVersion 3 with targetVersion
                // 6 reports 25.
                progressDel?.Invoke((int) (((float) fileVersion / targetVersion) * 50));

                string transformFile = "";
                string[] resourceNames = Assembly.GetExecutingAssembly().GetManifestResourceNames();
                // Tries fileVersion→toVersion, then fileVersion→toVersion-1, and so on, stopping
                // before a zero-length step.
                while (transformFile.Length == 0 && toVersion > fileVersion)
                {
                    bool foundTransformFile = false;
                    transformFile = MakeTransformFilename(fileVersion, toVersion);
                    // Search through object manifest resources names to see whether a matching transform is embedded in the assembly
                    // - if there is no exact match, try to match a lower version range
                    foreach (string tf in resourceNames)
                    {
                        if (tf == transformFile)
                        {
                            foundTransformFile = true;
                            break;
                        }
                    }
                    if (foundTransformFile)
                        break;
                    transformFile = "";
                    toVersion--;
                }

                // No embedded resource covers any range from fileVersion, so the file cannot be
                // upgraded.
                if (transformFile.Length == 0 ||
                    toVersion == fileVersion)
                {
                    throw new APException(ResourceService.GetString(APError.Bad_xml_xform), APError.Bad_xml_xform);
                }

                XslCompiledTransform xform = new XslCompiledTransform();
                XsltArgumentList xformArguments = new XsltArgumentList();

                // The stylesheet is loaded from a temporary copy of the resource, and that copy
                // lives only for this block.
                using (TemporaryResourceFile trf = new TemporaryResourceFile(transformFile))
                {
                    xform.Load(trf);
                    // XSLT files call ConvertUnitToRatio and ConvertUnitToFs through this
                    // namespace URI, so it has to match the stylesheets exactly.
                    xformArguments.AddExtensionObject("http://www.ap.com/fenmevio/apexts", new APXslExtention());
                }

                using (MemoryStream xformedStream = new MemoryStream())
                {
                    // Writes snapshots before and after each step to the temp folder. Each step
                    // overwrites the previous pair.
                    validDocument.Save(Path.GetTempPath() + "_preXform.approj");
                    xform.Transform(validDocument, xformArguments, xformedStream);
                    // The stream has to be rewound before it can be read back as a new document.
                    xformedStream.Seek(0, SeekOrigin.Begin);

                    outputDocument = new XmlDocument();
                    outputDocument.Load(xformedStream);

                    outputDocument.Save(Path.GetTempPath() + "_postXform.approj");

                    outputVersion = toVersion;

					// Need to do this so that the xslt is aware of the schema file used in the approj
					validDocument = outputDocument;
                }

                // The next pass searches from the version this step reached, so the loop always
                // moves forward by at least one version.
                fileVersion = outputVersion;
            } while (outputVersion < targetVersion);

            // A non-empty appBetaVersion marks the resulting state as a beta file.
            return new ProjectFileState(!string.IsNullOrEmpty(appBetaVersion), appBetaVersion, outputVersion, outputDocument);
        }

        /// <summary>
        /// The resource names encode both versions. For example, 4 and 7 give
        /// "...FenmeVio_0.4_0.7.xslt".
        /// </summary>
        private static string MakeTransformFilename(int fromVersion, int toVersion)
        {
            return string.Format("DalleVex.FenmeVio.UserModel.Schema.FenmeVio_0.{0}_0.{1}.xslt", fromVersion, toVersion);
        }

        #endregion

        #region Nested type: APXslExtention

        /// <summary>
        ///     Class that may be used from XML transformations
        /// </summary>
        internal class APXslExtention
        {
            #region Public methods

            /// <summary>
            ///     Converts a value with the given units to a double value as a ratio
            /// </summary>
            /// <param name="unitstring">The units associated with the value</param>
            /// <param name="val">The value to convert</param>
            /// <returns>the value as a ratio</returns>
            public double ConvertUnitToRatio(string unitstring, double val)
            {
                Unit unit = UnitServices.GetUnitFromStringExact(unitstring, Unit.Ratio, throwException: true);
                return UnitServices.GetDouble((IReferencedValues) null, val, unit, Unit.Ratio);
            }

            /// <summary>
            ///     Converts a value with the given units to a double value in Fs
            /// </summary>
            /// <param name="unitstring">The units associated with the value</param>
            /// <param name="val">The value to convert</param>
            /// <returns>the value in Fs</returns>
            public double ConvertUnitToFs(string unitstring, double val)
            {
                Unit unit = UnitServices.GetUnitFromStringExact(unitstring, Unit.Fs, throwException: true);
                return UnitServices.GetDouble((IReferencedValues) null, val, unit, Unit.Fs);
            }

            #endregion
        }

        #endregion
    }
}
