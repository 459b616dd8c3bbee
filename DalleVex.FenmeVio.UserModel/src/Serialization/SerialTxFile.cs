/*
 * Describes the serial transmitter settings file to the shared SerialFile machinery and upgrades
 * older versions of its XML in place. The constructor hands the base the file type and the
 * statebase record. The three properties supply the root element name, the embedded schema
 * resource and the header comment. Each ConvertFrom step edits the document's SerialTxVars
 * content. The steps build on one another: the 2-to-3 step positions new elements after the Dither
 * element that the 1-to-2 step adds.
 */
using System;
using System.Linq;
using System.IO;
using System.Xml;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Schema;

namespace DalleVex.FenmeVio.UserModel.Serialization
{
    /// <summary>
    /// Serial Transmitter
    /// </summary>
    class SerialTxFile : SerialFile
    {
        public SerialTxFile(SerialTxVars statebaseRecord)
            : base( FilePath.FileType.SerialTxFile,
                    statebaseRecord )
        {
        }

        #region properties
        protected override String RootElementName { get { return "SerialTx"; } }
        protected override String SchemaName { get { return "DalleVex.FenmeVio.UserModel.Schema.SerialTxSchema.xsd"; } }
        protected override String FileComment { get { return "DalleVex FenmeVio Serial Transmitter Settings File"; } }
        #endregion

        #region from version 1 to version 2
        /// <summary>
        /// Places Dither, defaulting to true, directly after MckOff inside the first SerialTxVars
        /// element found.
        /// </summary>
        protected override void ConvertFrom1To2(XmlDocument doc)
        {
            XmlNode serialTxVarsNode = doc.SelectSingleNode("//SerialTxVars");
            XmlNode refNode = doc.SelectSingleNode("//MckOff");

            // A new node appended under //SerialTxVars
            XmlElement newNode = SchemaTransformerHelper.MakeSimpleElement(doc, "Dither", "true");
            serialTxVarsNode.InsertAfter(newNode, refNode);

        }
        #endregion

        #region from version 2 to version 3
        protected override void ConvertFrom2To3(XmlDocument doc)
        {
            XmlNode serialTxVarsNode = doc.SelectSingleNode("//SerialTxVars");
            XmlNode refNode = doc.SelectSingleNode("//MckOff");

            // A new node appended under //SerialTxVars
            XmlElement newNode6 = SchemaTransformerHelper.MakeSimpleElement(doc, "ClockDirection", "Out");
            serialTxVarsNode.InsertAfter(newNode6, refNode);

            // Each later insert goes right after Dither, so the three land in reverse order:
            // Dither, ScaleFreqBy, FixedRateDisplayUnit, FixedRate.
            refNode = doc.SelectSingleNode("//Dither");

            // A new node appended under //SerialTxVars
            XmlElement newNode1 = SchemaTransformerHelper.MakeSimpleElement(doc, "FixedRate", "48000");
            serialTxVarsNode.InsertAfter(newNode1, refNode);

            // A new node appended under //SerialTxVars
            XmlElement newNode2 = SchemaTransformerHelper.MakeSimpleElement(doc, "FixedRateDisplayUnit", "Hertz");
            serialTxVarsNode.InsertAfter(newNode2, refNode);

            // A new node appended under //SerialTxVars
            XmlElement newNode5 = SchemaTransformerHelper.MakeSimpleElement(doc, "ScaleFreqBy", "MeasuredRate");
            serialTxVarsNode.InsertAfter(newNode5, refNode);
        }
        #endregion

        #region from version 3 to version 4
        protected override void ConvertFrom3To4(XmlDocument doc)
        {
            AppendDataLineSelector(doc);
        }

        // public so other classes can upgrade the same way
        public static void AppendDataLineSelector(XmlDocument doc)
        {
            // add new element
            XmlNodeList serialTxVarsNodes = doc.SelectNodes("//SerialTxVars");
            // Unlike the earlier steps, this upgrades every SerialTxVars element in the document,
            // not just the first. Each one gets four selectors appended at its end,
            // DataLineSelector0 through DataLineSelector3, with only DataLineSelector0 built from
            // true and the rest from false.
            foreach (XmlElement serialTxVarsNode in serialTxVarsNodes)
            {
                for (int i = 0; i < 4; i++)
                {
                    XmlElement newNode6 = SchemaTransformerHelper.MakeSimpleElement(doc, String.Format("DataLineSelector{0}", i), XmlProtectedDocument.BoolToXmlString(i == 0));
                    serialTxVarsNode.AppendChild(newNode6);
                }
            }
        }


        #endregion
    }
}
