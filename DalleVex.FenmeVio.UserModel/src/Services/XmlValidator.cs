namespace DalleVex.FenmeVio.UserModel.Services
{
    #region Using directives

    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using System.Xml.Schema;

    using DalleVex.API;
    using DalleVex.Core;

    #endregion

    /// <summary>
    ///     Provides a set methods to help with validating methods
    /// </summary>
    public static class XmlValidator
    {
        /// <summary>
        ///     Validates an XML representation of a set of data against the specified XML schema
        /// </summary>
        /// <param name="document">The XML Representation of a set of data</param>
        /// <param name="schemaFilename">The name of the XML Schema Document to validate the set of data against</param>
        /// <returns>True if the data validates against the specified schema</returns>
#pragma warning disable CA1030 // Use events where appropriate
        public static bool ValidateSchema(XmlDocument document, string schemaFilename)
#pragma warning restore CA1030 // Use events where appropriate
        {
            // A missing schema file is reported as its own error rather than as a validation
            // failure.
            if (!File.Exists(schemaFilename))
            {
                throw new APException($"{ResourceService.GetString(APError.Xml_Schema_Not_Found)}: {schemaFilename}", APError.Xml_Schema_Not_Found);
            }
            XmlSchemaSet schemaSet = new XmlSchemaSet();
            // A null target namespace makes the set take the namespace declared inside the schema
            // file.
            schemaSet.Add(default(string), schemaFilename);

            document.Schemas.Add(schemaSet);

            try
            {
                // The first validation error or warning throws out of Validate, so only one
                // message is ever reported.
                document.Validate((sender, args) =>
                {
                    throw new APException($"{ResourceService.GetString(APError.Xml_Validation_Failed)}: {args.Message}", APError.Xml_Validation_Failed);
                });
            }
            finally
            {
                // Schemas are removed even when validation throws, so they do not build up on a
                // document that is validated again.
                RemoveSchemas(document);
            }
            return true;
        }

        #region Private methods

        private static void RemoveSchemas(XmlDocument document)
        {
            // The schemas are copied to a list first because removing them while enumerating
            // Schemas() would change the collection underneath the loop.
            List<XmlSchema> schemaList = new List<XmlSchema>();

            foreach (XmlSchema schema in document.Schemas.Schemas())
            {
                schemaList.Add(schema);
            }

            foreach (XmlSchema schema in schemaList)
            {
                document.Schemas.Remove(schema);
            }
        }

        #endregion
    }
}
