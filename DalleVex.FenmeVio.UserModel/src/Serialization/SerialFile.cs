/*
 * Serial settings file type shared by its receiver and transmitter variants. It saves a SerialVars
 * record under a SerialEnvelope element and upgrades older documents one version at a time up to
 * version 11. Steps 1 to 3 come from the subclass, and the later steps are shared XPath edits that
 * add, rename or remove elements. Some steps rely on elements added by earlier ones, so they must
 * run in order, and after a load the record's configuration name is set from the file name.
 */
namespace DalleVex.FenmeVio.UserModel.Serialization
{
  using System;
  using System.Globalization;
  using System.IO;
  using System.Xml;

  using API;

  using DalleVex.FenmeVio.State;
  using Facade = DalleVex.FenmeVio.State.Facade;
  using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
  using DalleVex.FenmeVio.UserModel.Schema;
  using DalleVex.Core;

  internal abstract class SerialFile : SaveFile
  {
    private readonly SerialVars statebaseRecord;
    private readonly FilePath.FileType _fileType;

    protected abstract void ConvertFrom1To2(XmlDocument doc);

    protected abstract void ConvertFrom2To3(XmlDocument doc);

    protected abstract void ConvertFrom3To4(XmlDocument doc);

    /// <summary>
    /// The beta flag comes from UserModel.Instance.IsBeta when the object is constructed.
    /// </summary>
    protected SerialFile(FilePath.FileType fileType, SerialVars statebaseRecord)
      : base(UserModel.Instance.IsBeta)
    {
      this.statebaseRecord = statebaseRecord;
      _fileType = fileType;
    }

    public override String FileExtension
    {
      get
      {
        return FilePath.GetFileExtension(_fileType);
      }
    }

    protected override Int32 FileVersion
    {
      get
      {
        return 11;
      }
    }

    /// <summary>
    /// The record writes its settings into a SerialEnvelope element appended under the root,
    /// through an XmlProtectedDocument that wraps the document.
    /// </summary>
    protected override void SerializeDetails(XmlDocument projectDoc, XmlNode root)
    {
      var protectedProjectDoc = new XmlProtectedDocument(projectDoc, null);

      // serialize the serial settings
      var serialEnvelope = protectedProjectDoc.CreateElement("SerialEnvelope");
      root.AppendChild(serialEnvelope);
      statebaseRecord.SerializeToXml(serialEnvelope, protectedProjectDoc);
    }

    protected override void DeserializeFromXml(Facade.OmManager.ProjectConversionLogMessageHandler logMsgHandler, XmlDocument projectDoc, int incomingFileVersion, Action<int> progressDel)
    {
      // The first SerialEnvelope at any depth is handed to OmManager together with the incoming
      // file version and the record to fill.
      var serialEnvelopeNode = projectDoc.SelectSingleNode(".//SerialEnvelope");
      Facade.OmManager.Instance.DeserializeFromXml
        (serialEnvelopeNode, incomingFileVersion, statebaseRecord);
    }

    protected override void FileLoaded(String filename)
    {
      base.FileLoaded(filename);
      // Sets the configuration name from the file name; a file named rx1.ext gives rx1.
      statebaseRecord.ConfigName.Value = System.IO.Path.GetFileNameWithoutExtension(filename);
    }

    protected override XmlDocument TransformToLatestVersion(int incomingFileVersion, XmlDocument validDocument, string appBetaVersion, Action<int> progressDel, Facade.OmManager.ProjectConversionLogMessageHandler transformWarningDel)
    {
      // Each pass applies the step for the current version and then advances it, and the document
      // is changed in place. A version-8 file runs 8 to 9, 9 to 10 and 10 to 11, and a version
      // below 1 reaches the default case and throws.
      for (; incomingFileVersion < FileVersion; incomingFileVersion++)
      {
        switch (incomingFileVersion)
        {
          case 1:
            // Version 1 files first get a SampleRateUnit element, whose value step 7 to 8 later
            // rewrites.
            AddSampleRateUnitToDocument(validDocument);
            ConvertFrom1To2(validDocument);
            break;
          case 2:
            ConvertFrom2To3(validDocument);
            break;
          case 3:
            ConvertFrom3To4(validDocument);
            break;
          case 4:
            ConvertFrom4To5(validDocument);
            break;
          case 5:
            ConvertFrom5To6(validDocument);
            break;
          case 6:
            ConvertFrom6To7(validDocument);
            break;
          case 7:
            ConvertFrom7To8(validDocument);
            break;
          case 8:
            ConvertFrom8To9(validDocument);
            break;
          case 9:
            ConvertFrom9To10(validDocument);
            break;
          case 10:
            ConvertFrom10To11(validDocument);
            break;

          default:
            throw new Exception("Unsupported file version");
        }
      }

      return validDocument;
    }

    private void ConvertFrom10To11(XmlDocument doc)
    {
      // Renames the ScaleFreqBy value MeasuredRate to OutputRate in transmitter records; other
      // values stay as they are.
      foreach (XmlElement el in doc.SelectNodes("//SerialTxVars/ScaleFreqBy"))
      {
        if (el.InnerText == "MeasuredRate")
        {
          el.InnerText = "OutputRate";
        }
      }
    }

    private static void ConvertFrom9To10(XmlDocument validDocument)
    {
      var doomedNodes = new[]
      {
        "//DcCoupled"
      };
      // Removes every DcCoupled element, including the one the receiver's 1 to 2 step added.
      SchemaTransformerHelper.DeleteNodes(validDocument, doomedNodes);
    }

    public static void ConvertFrom8To9(XmlDocument doc)
    {
      // Receiver records get MckRate after MckSource, and transmitter records get MckSource and
      // MckRate before Dither. Both use the same rate text, written in invariant culture.
      foreach (XmlElement el in doc.SelectNodes("//SerialRxVars/MckSource"))
      {
        el.ParentNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "MckRate", (1.2288e+07).ToString(CultureInfo.InvariantCulture)), el);
      }
      foreach (XmlElement el in doc.SelectNodes("//SerialTxVars/Dither"))
      {
        el.ParentNode.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(doc, "MckSource", "Internal"), el);
        el.ParentNode.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(doc, "MckRate", (1.2288e+07).ToString(CultureInfo.InvariantCulture)), el);
      }
    }

    private static void ConvertFrom7To8(XmlDocument doc)
    {
      ConvertSampleRateUnits(doc);
    }

    public static void InsertShiftFrameClockNode(XmlDocument doc)
    {
      foreach (XmlElement justification in doc.SelectNodes("//Justification"))
      {
        // Skips parents that already have the element, so running it twice adds nothing; it relies
        // on the Justification element added by step 5 to 6.
        if(justification.ParentNode.SelectSingleNode("FrameAlignAdvanceOneBit") == null)
          justification.ParentNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "FrameAlignAdvanceOneBit", false.ToXmlString()), justification);
      }
    }

    private static void ConvertFrom6To7(XmlDocument doc)
    {
      InsertShiftFrameClockNode(doc);
    }

    public static void InsertSerialFormatNodes(XmlElement serialVars, XmlDocument doc)
    {
      var formatNode = serialVars.SelectSingleNode("Format");
      var justificationString = "LeftJustified";
      // Left- and right-justified formats become Custom with the justification recorded; any other
      // format keeps its value and gets LeftJustified.
      if (formatNode.InnerText == "LeftJustified")
      {
        formatNode.InnerText = "Custom";
      }
      else if (formatNode.InnerText == "RightJustified")
      {
        formatNode.InnerText = "Custom";
        justificationString = "RightJustified";
      }
      var msbFirstNode = serialVars.SelectSingleNode("MsbFirst");
      // Each insert returns the new node, so the three elements land after MsbFirst in the order
      // FckInverted, FckClockPulseWidth, Justification. MsbFirst itself is added by step 4 to 5.
      msbFirstNode = serialVars.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "FckInverted", false.ToXmlString()), msbFirstNode);
      msbFirstNode = serialVars.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "FckClockPulseWidth", "OneSubframe"), msbFirstNode);
      serialVars.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "Justification", justificationString), msbFirstNode);
      
    }

    private static void ConvertFrom5To6(XmlDocument validDocument)
    {
      foreach (XmlElement serialVars in validDocument.SelectNodes(SchemaTransformerHelper.BuildOrQuery("//SerialRxVars", "//SerialTxVars")))
      {
        InsertSerialFormatNodes(serialVars, validDocument);
      }
    }

    /// <summary>
    /// Inserts a "SampleRateUnit" element set to "Hertz" before the sample rate.
    /// </summary>
    /// <param name="doc"></param>
    private static void AddSampleRateUnitToDocument(XmlDocument doc)
    {
      // Only the first SampleRate in the document gets the unit element.
      var sampleRateNode = doc.SelectSingleNode("//SampleRate");
      var sampleRateUnitNode = SchemaTransformerHelper.MakeSimpleElement(doc, "SampleRateUnit", "Hertz");
      sampleRateNode.ParentNode.InsertBefore(sampleRateUnitNode, sampleRateNode);
    }

    protected void ConvertFrom4To5(XmlDocument doc)
    {
      foreach (XmlElement serialVars in doc.SelectNodes("//SerialRxVars|//SerialTxVars"))
      {
        // Every receiver and transmitter record gets MsbFirst set to true, placed right after its
        // ClockDirection element.
        serialVars.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "MsbFirst", XmlProtectedDocument.BoolToXmlString(true)), serialVars.SelectSingleNode("ClockDirection"));
      }
    }

    public static void ConvertSampleRateUnits(XmlDocument doc)
    {
      // Every SampleRateUnit in receiver and transmitter records is overwritten, whatever its
      // earlier value.
      foreach (XmlElement el in doc.SelectNodes("//SerialRxVars/SampleRateUnit|//SerialTxVars/SampleRateUnit"))
      {
        el.InnerText = "HertzOnlyForSampleRates";
      }
    }
  }
}
