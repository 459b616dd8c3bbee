/*
 * Receiver variant of the serial settings file. It fixes the root element name, the embedded
 * schema resource and the header comment, and supplies the first three upgrade steps, of which the
 * second changes nothing.
 */
namespace DalleVex.FenmeVio.UserModel.Serialization
{
  using System;
  using System.Xml;

  using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
  using DalleVex.FenmeVio.UserModel.Schema;
  using DalleVex.Core;

  internal class SerialRxFile : SerialFile
  {
    public SerialRxFile(SerialRxVars statebaseRecord)
      : base(FilePath.FileType.SerialReceiver, statebaseRecord)
    {
    }

    protected override String RootElementName
    {
      get
      {
        return "SerialRx";
      }
    }

    protected override String SchemaName
    {
      get
      {
        return "DalleVex.FenmeVio.UserModel.Schema.SerialRxSchema.xsd";
      }
    }

    protected override String FileComment
    {
      get
      {
        return "DalleVex FenmeVio Serial Receiver Settings File";
      }
    }

    protected override void ConvertFrom1To2(XmlDocument doc)
    {
      // Adds DcCoupled with value false after the first MckSource only; step 9 to 10 removes it
      // again.
      var mckSource = doc.SelectSingleNode("//MckSource");
      var dcCoupled = SchemaTransformerHelper.MakeSimpleElement(doc, "DcCoupled", "false");
      mckSource.ParentNode.InsertAfter(dcCoupled, mckSource);
    }

    protected override void ConvertFrom2To3(XmlDocument doc)
    {}

    protected override void ConvertFrom3To4(XmlDocument doc)
    {
      AppendDataLineSelector(doc);
    }

    public static void AppendDataLineSelector(XmlDocument doc)
    {
      // Appends SelectedDataLine with value 0 as the last child of every SerialRxVars element.
      foreach (XmlElement serialRxVars in doc.SelectNodes("//SerialRxVars"))
      {
        var selectedDataLine = SchemaTransformerHelper.MakeSimpleElement(doc, "SelectedDataLine", XmlProtectedDocument.IntToXmlString(0));
        serialRxVars.AppendChild(selectedDataLine);
      }
    }
  }
}
