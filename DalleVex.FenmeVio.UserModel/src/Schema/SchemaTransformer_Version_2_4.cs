/*
 * Upgrades a project file's XML schema step by step, from major version 199 up to 275, by editing
 * the XmlDocument in place. TransformVersion reads the document from the ProjectFileState and
 * switches on the major version, and each call applies only the step or steps for that one
 * version. PreTransform handles files saved by a Beta1 build: it runs a fixed set of those steps
 * at once and records each starting version it handled in the shared alreadyConverted list.
 * TransformVersion later reads that list for 228 and 229, so those two steps are not applied
 * twice. Steps build, copy, rename and delete elements through SchemaTransformerHelper, and
 * several load XML templates from embedded resources.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.DigitalMetaData;

namespace DalleVex.FenmeVio.UserModel.Schema
  {
  /// <summary>
  /// Each ConvertFromXToY step is a private static method that takes only the target XmlDocument,
  /// so the steps share no state except the document they edit and the static chirp array.
  /// </summary>
  internal class SchemaTransformer_Version_2_4 : SchemaTransformerBase
    {
    #region properties
    /// <summary>
    /// Lowest major version this transformer accepts; it matches the first case in
    /// TransformVersion's switch.
    /// </summary>
    public override int MinVer => 199;

    /// <summary>
    /// Highest major version accepted; the switch's last case turns 274 into 275.
    /// </summary>
    public override int MaxVer => 274;
    #endregion

    public bool IsBeta3Version(int version)
      {
      // True for exactly one build number, 271; no range is involved.
      return 271 == version;
      }

    /// <summary>
    ///    Check if the version is a Beta2 build version above official, because we continued the
    ///    version number on the Beta2 branch above for each beta build.
    /// </summary>
    /// <param name="version"></param>
    /// <returns></returns>
    public bool IsBeta2Version(int version)
      {
      // Inclusive range, so three build numbers (258, 259 and 260) count as Beta2.
      return version >= 258 && version <= 260;
      }

    /// <summary>
    ///    Check if the version is a Beta1 build version above official.
    /// </summary>
    /// <param name="version"></param>
    /// <returns></returns>
    public bool IsBeta1Version(int version)
      {
      // Inclusive range of eleven build numbers (220 to 230); PreTransform uses this test to
      // decide whether to run Bring2_4Beta1UpToMain.
      return version >= 220 && version <= 230;
      }

    /// <summary>
    /// Applies the single step for state.Version.Major; a major version with no case, or case 200,
    /// leaves the document untouched.
    /// </summary>
    public override void TransformVersion(ProjectFileState state, IList<int> alreadyConverted,
      OmManager.ProjectConversionLogMessageHandler transformWarningDel)
      {
      // The document is changed in place, so if a step throws, the steps already run in this call
      // stay applied.
      var doc = state.XmlDoc;

      switch (state.Version.Major)
        {
        case 199:
          ConvertFrom199To200(doc);
          break;

        case 200:
          break;

        case 201:
          ConvertFrom201To202(doc);

          break;

        case 202:
          ConvertFrom202To203(doc);

          break;

        case 203:
          // Despite its name, this step only appends a Color element to each MetadataField;
          // nothing is taken away.
          ConvertFrom203To202(doc); // Backwards conversion

          break;

        case 204:
          ConvertFrom204To205(doc);

          break;

        case 205:
          ConvertFrom205To206(doc);

          break;

        case 206:
          ConvertFrom206To207(doc);

          break;

        case 207:
          ConvertFrom207To208(doc);

          break;

        case 208:
          ConvertFrom208To209(doc);

          break;

        case 209:
          // Only Append elements directly under a MetadataLog are removed; Append elements
          // elsewhere are kept.
          SchemaTransformerHelper.DeleteNodes(doc,
            "//MetadataLog/Append"); // elemented removed and truncation removed, default.
          break;

        case 210:
          ConvertFrom210To211(doc);
          break;

        case 211:
          ConvertFrom211To212(doc);
          break;

        case 212:
          ConvertFrom212To213(doc);
          break;

        case 213:
          // Both steps run in this one call: the beta renames of the channel-status elements come
          // first, then the AcousticResponse impulse-response rework.
          ConvertFrom213To214Beta(doc);
          ConvertFrom213To214(doc);
          break;
        case 214:
          // Adds the SPDIF track-A flag and CBytesB array first, then turns each LevelMeasurement
          // sine generator into a square-wave generator.
          ConvertFrom214To220Beta(doc);
          ConvertFrom214To215(doc);
          break;
        case 215:
          ConvertFrom215To216(doc);
          break;
        case 216:
          ConvertFrom216To217(doc);
          break;
        case 217:
          ConvertFrom217To218(doc);
          break;
        case 218:
          ConvertFrom218To219(doc);
          break;
        case 219:
          ConvertFrom219To220(doc);
          break;
        case 220:
          ConvertFrom220To221(doc);
          break;
        case 221:
          ConvertFrom221To222(doc);
          break;
        case 222:
          ConvertFrom222To223(doc);
          break;
        case 223:
          ConvertFrom223To224(doc);
          break;
        case 224:
          ConvertFrom224To225(doc);
          break;
        case 225:
          ConvertFrom225To226(doc);
          break;
        case 226:
          ConvertFrom226To227(doc);
          break;
        case 227:
          ConvertFrom227To228(doc);
          break;
        case 228:
          ConvertFrom228To229Beta(doc);
          // Trace for a Beta1 file: Bring2_4Beta1UpToMain runs ConvertFrom228To229 and adds 228 to
          // the list, so if this method is later called with major 228, only the field-name
          // renames above run and the delay values are not gathered again.
          if (alreadyConverted.Contains(228)) // skip as this has the same version #s as in the Beta
            {
            break;
            }
          
          ConvertFrom228To229(doc);
          break;
        case 229:
          // Same pattern as 228: the HDCP field-name merge always runs, and the aux-control move
          // runs only if Bring2_4Beta1UpToMain has not already recorded 229.
          ConvertFrom229To230Beta(doc);
          if (alreadyConverted.Contains(229)) // skip as this has the same version #s as in the Beta
            {
            break;
            }
          
          ConvertFrom229To230(doc);
          break;
        case 230:
          ConvertFrom230To231(doc);
          break;
        case 231:
          ConvertFrom231To232(doc);
          break;
        case 232:
          ConvertFrom232To233(doc);
          break;
        case 233:
          ConvertFrom233To234(doc);
          break;
        case 234:
          ConvertFrom234To235(doc);
          break;
        case 235:
          ConvertFrom235To236(doc);
          break;
        case 236:
          ConvertFrom236To237(doc);
          break;
        case 237:
          ConvertFrom237To238(doc);
          break;
        case 238:
          ConvertFrom238To239(doc);
          break;
        case 239:
          ConvertFrom239To240(doc);
          break;
        case 240:
          ConvertFrom240To241(doc);
          break;
        case 241:
          ConvertFrom241To242(doc);
          break;
        case 242:
          ConvertFrom242To243(doc);
          break;
        case 243:
          ConvertFrom243To244(doc);
          break;
        case 244:
          ConvertFrom244To245(doc);
          break;
        case 245:
          ConvertFrom245To246(doc);
          break;
        case 246:
          ConvertFrom246To247(doc);
          break;
        case 247:
          ConvertFrom247To248(doc);
          break;
        case 248:
          ConvertFrom248To249(doc);
          break;
        case 249:
          ConvertFrom249To250(doc);
          break;
        case 250:
          ConvertFrom250To251(doc);
          break;
        case 251:
          ConvertFrom251To252(doc);
          break;
        case 252:
          ConvertFrom252To253(doc);
          break;
        case 253:
          ConvertFrom253To254(doc);
          break;
        case 254:
          ConvertFrom254To255(doc);
          break;
        case 255:
          ConvertFrom255To256(doc);
          break;
        case 256:
          ConvertFrom256To257(doc);
          break;
        case 257:
          ConvertFrom257To258(doc);
          break;
        case 258:
          ConvertFrom258To259(doc);
          break;
        case 259:
          ConvertFrom259To260(doc);
          break;
        case 260:
          ConvertFrom260To261(doc);
          break;
        case 261:
          ConvertFrom261To262(doc);
          break;
        case 262:
          ConvertFrom262To263(doc);
          break;
        case 263:
          ConvertFrom263To264(doc);
          break;
        case 264:
          ConvertFrom264To265(doc);
          break;
        case 265:
          ConvertFrom265To266(doc);
          break;
        case 266:
          ConvertFrom266To267(doc);
          break;
        case 267:
          ConvertFrom267To268(doc);
          break;
        case 268:
          ConvertFrom268To269(doc);
          break;
        case 269:
          ConvertFrom269To270(doc);
          break;
        case 270:
          ConvertFrom270To271(doc);
          break;
        case 271:
          ConvertFrom271To272(doc);
          break;
        case 272:
          ConvertFrom272To273(doc);
          break;
        case 273:
          ConvertFrom273To274(doc);
          break;
        case 274:
          ConvertFrom274To275(doc);
          break;
        }
      }
    /// <summary>
    /// Adds a NotchFreqDisplayUnit element with the text Hertz to every MeasurementRecorder.
    /// </summary>
    private static void ConvertFrom274To275(XmlDocument doc)
    {
      // Add missing notch freq display unit node
      foreach (XmlElement measRec in doc.SelectNodes("//MeasurementRecorder"))
      {
        XmlNode buggedNode = measRec.SelectSingleNode("FixNotchFreq");
        XmlElement notchDispUnit = SchemaTransformerHelper.MakeSimpleElement(doc, "NotchFreqDisplayUnit", "Hertz");
        // The new element goes right after the first FixNotchFreq child; if there is none,
        // InsertAfter with a null reference node puts it first among the children.
        measRec.InsertAfter(notchDispUnit, buggedNode);
      }
    }
    /// <summary>
    /// Remaps two MeasurementMode values and leaves every other value as it is. Trace across the
    /// steps: a mode added as Iec60268_3 at 267 becomes U1U9 here, and a 2700 value turned into
    /// Legacy at 269 becomes Emulation here.
    /// </summary>
    private static void ConvertFrom273To274(XmlDocument doc)
    {
      foreach(XmlElement node in doc.SelectNodes("//DimMeasurement/MeasurementMode"))
      {
        if(node.InnerText == "Iec60268_3"){
          node.InnerText = "U1U9";
        }
        else if (node.InnerText == "Legacy")
        {
          node.InnerText = "Emulation";
        }
      }
    }
    private static void ConvertFrom272To273(XmlDocument doc)
      {
      // Every ScopeFft gets a DelayTime of 0.0 as its last child, with no check for an existing
      // one.
      foreach(XmlElement node in doc.SelectNodes("//ScopeFft"))
      {
        node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DelayTime", "0.0"));
      }
      }
    private static void ConvertFrom271To272(XmlDocument doc)
      {
      // Removes the element wherever it occurs in the document, at any depth.
      SchemaTransformerHelper.DeleteNodes(doc, "//AnalyzeOneChannelOnlyInExternalMode");
    }
    private static void ConvertFrom270To271(XmlDocument doc)
      {
      // The // between the two names matches DtsOutputSampleRate at any depth under
      // ArbWfmSettings. Only Dts192k is rewritten.
      foreach (XmlElement node in doc.SelectNodes("//ArbWfmSettings//DtsOutputSampleRate"))
      {
        if (node.InnerText == "Dts192k")
        {
          node.InnerText = "FourX";
        }
      }
    }
    private static void ConvertFrom269To270(XmlDocument doc)
      {
      foreach (XmlElement node in doc.SelectNodes("//DimMeasurement/MeasurementMode"))
      {
        // Exact, case-sensitive comparison: only the text 2700 becomes Legacy, which
        // ConvertFrom273To274 later maps to Emulation.
        if (node.InnerText == "2700")
        {
          node.InnerText = "Legacy";
        }
      }
    }
    private static void ConvertFrom268To269(XmlDocument doc)
      {
      foreach (XmlElement node in doc.SelectNodes("//ArbWfmSettings//DtsOutputSampleRate"))
      {
        // A value of Dts48k, the default that ConvertFrom266To267 writes, becomes Auto; other
        // values are left as they are.
        if (node.InnerText == "Dts48k")
        {
          node.InnerText = "Auto";
        }
      }
    }
    private static void ConvertFrom267To268(XmlDocument doc)
      {
      foreach (XmlElement node in doc.SelectNodes("//DimMeasurement"))
      {
        // Seeds every DimMeasurement with the Iec60268_3 mode; ConvertFrom273To274 later renames
        // that value to U1U9.
        node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "MeasurementMode", "Iec60268_3"));
      }
      }
    private static void ConvertFrom266To267(XmlDocument doc)
      {
      foreach (XmlElement node in doc.SelectNodes("//ArbWfmSettings"))
      {
        // Appended as the last child of each ArbWfmSettings with the Dts48k value that
        // ConvertFrom268To269 later changes to Auto.
        node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DtsOutputSampleRate", "Dts48k"));
      }
      }
    private static void ConvertFrom265To266(XmlDocument doc)
      {
      foreach(XmlElement node in doc.SelectNodes("//AcousticResponse"))
        {
        // SelectSingleNode returns only the first match, so at most one ImpulseWindowUnit and one
        // ImpulseWindow per AcousticResponse are renamed. These are the elements that
        // ConvertFrom231To232 moved up to the AcousticResponse level.
        SchemaTransformerHelper.RenameNode(node.SelectSingleNode("ImpulseWindowUnit"), "TimeWindowUnit", false);
        SchemaTransformerHelper.RenameNode(node.SelectSingleNode("ImpulseWindow"), "TimeWindow", false);
        }
      }
    private static void ConvertFrom264To265(XmlDocument doc)
      {
      // After this step no ActiveAcquisition elements are left, so earlier steps that used them as
      // insertion anchors (InsertInterpolationElement, ConvertFrom243To244) must already have run.
      SchemaTransformerHelper.DeleteNodes(doc, "//ActiveAcquisition");
      }
    private static void ConvertFrom263To264(XmlDocument doc)
      {
      // The same reordering is applied to three kinds of measurement element.
      string[] context = { "//ScopeFft", "//MeasurementRecorder", "//DigitalErrorRate" };
      
      foreach(string contex in context)
        {
        foreach(XmlElement node in doc.SelectNodes(contex))
          {
          XmlNode append = node.SelectSingleNode("Append");
          XmlNode chEnabled = node.SelectSingleNode("ChannelArrayByConnector_ChannelEnabledKind");
          // InsertAfter with a node that is already a child moves it, so Append ends up directly
          // after ChannelArrayByConnector_ChannelEnabledKind and is not duplicated.
          node.InsertAfter(append, chEnabled);
          }
        }
      }
    private static void ConvertFrom262To263(XmlDocument doc)
      {
      foreach(XmlElement node in doc.SelectNodes("//ReferenceLevels"))
        {
        XmlNode currentNode = node.SelectSingleNode("TargetDistortion");
        // Anchoring on the sibling before TargetDistortionDisplayUnit places TargetDistortion
        // directly in front of that unit. If the unit is the first child, the anchor is null and
        // InsertAfter puts TargetDistortion first, which is still directly before the unit.
        XmlNode insertAfter = node.SelectSingleNode("TargetDistortionDisplayUnit").PreviousSibling;
        node.InsertAfter(currentNode, insertAfter);
        }
      }
    
    /// <summary>
    /// Shared XPath contexts for the three measurement kinds that ConvertFrom236To237 and
    /// ConvertFrom237To238 update in the same way.
    /// </summary>
    static readonly string[] chirp = new string[] { "//Chirp", "//AcousticResponse", "//FrequencyResponseMeasurement" };
    
    private static void ConvertFrom261To262(XmlDocument doc)
      {
      // Both templates are parsed once, before the loop; each AcousticResponse then gets its own
      // node made for doc from each template root.
      var ETCMesurement = new XmlDocument();
      ETCMesurement.LoadXml(Properties.UserModelResources.Schema261To262ETCMeasurment);
      var delayMeterMeasurment = new XmlDocument();
      delayMeterMeasurment.LoadXml(Properties.UserModelResources.Schema261To262DelayMeter);

      foreach (XmlElement node in doc.SelectNodes("//AcousticResponse"))
      {
        // AppendChild needs a node owned by doc, which is why the template root is passed through
        // CopyElement with doc rather than appended directly.
        node.AppendChild(SchemaTransformerHelper.CopyElement(ETCMesurement.DocumentElement, doc));
        node.AppendChild(SchemaTransformerHelper.CopyElement(delayMeterMeasurment.DocumentElement, doc));
      }
    }
    
    private static void ConvertFrom260To261(XmlDocument doc)
      {
      // Converts meter limits that were stored in the base unit into each meter's display unit.
      // The reference levels of each context element are used for every meter inside it.
      foreach(XmlElement node in doc.SelectNodes("//SignalPath/ContextCollection/MeasurementContextCollectionElements"))
      {
        ReferencedValues referenceValues = GetReferenceValues(node.SelectSingleNode(@"./ReferenceLevels/References"));

        foreach(XmlElement meter in node.SelectNodes(@"./*/*/MeterChannels"))
          {
          XmlNode display = meter.ParentNode.SelectSingleNode(@"./AxisConfig/DisplayUnit");
          // Enum.Parse throws ArgumentException if the DisplayUnit text is not a Unit member name,
          // which aborts the whole step.
          Unit displayUnit = (Unit)(Enum.Parse(typeof(Unit), display.InnerText));
          // The stored limits are taken to be in the base unit of the display unit; ConvertTo maps
          // them from that base unit into the display unit using the context's reference values.
          Unit NoReferenceUnit = UnitServices.GetBaseUnit(displayUnit);
          foreach(XmlElement meterChannel in meter.SelectNodes("./MeterChannel"))
            {
            // Every child element of a MeterChannel is treated as a number. A child whose text
            // parses to NaN is left exactly as written.
            foreach(XmlElement channelMember in meterChannel.ChildNodes)
              {
              double limit = XmlProtectedDocument.ParseDouble(channelMember.InnerText);
              if (double.IsNaN(limit))
                {
                //Skip all channel not currently set
                continue;
                }
              // The converted value replaces the old text in the same element, so running this
              // step twice would convert an already converted value again.
              channelMember.InnerText = XmlProtectedDocument.DoubleToXmlString(UnitServices.ConvertTo(referenceValues, limit, NoReferenceUnit, displayUnit));
              }
            }
          }
        }
      }

    /// <summary>
    /// Builds a ReferencedValues table from the References node, with one entry per reference ID.
    /// Each value is read from a fixed path under AnalogInput, AnalogOutput, DigitalInput,
    /// DigitalOutput or Frequency. The unit stored next to each value is fixed in this code and not
    /// read from the file.
    /// </summary>
    private static ReferencedValues GetReferenceValues(XmlNode referencesNode)
      {
      Dictionary<ReferenceID, Tuple<double, Unit>> referenceDictionary = new Dictionary<ReferenceID, Tuple<double, Unit>>();

      // If a group node such as AnalogInput is missing, GetDouble calls SelectSingleNode on null
      // and the step fails with a NullReferenceException.
      XmlNode refInputNode = referencesNode.SelectSingleNode("./AnalogInput");
      referenceDictionary.Add(ReferenceID.AnalInLevelMax, Tuple.Create(GetDouble(refInputNode, "Dbm"), Unit.Ohms));
      referenceDictionary.Add(ReferenceID.AnalInRefA, Tuple.Create(GetDouble(refInputNode, "Dbrs/DbrA"), Unit.Vrms));
      referenceDictionary.Add(ReferenceID.AnalInRefB, Tuple.Create(GetDouble(refInputNode, "Dbrs/DbrB"), Unit.Vrms));
      referenceDictionary.Add(ReferenceID.AnalInOffsetOfRefA, Tuple.Create(GetDouble(refInputNode, "Dbrs/DbrAOffset"), Unit.dBr));
      referenceDictionary.Add(ReferenceID.AnalInOffsetOfRefB, Tuple.Create(GetDouble(refInputNode, "Dbrs/DbrBOffset"), Unit.dBr));
      referenceDictionary.Add(ReferenceID.AnalInResistance, Tuple.Create(GetDouble(refInputNode, "Watts"), Unit.Ohms));
      referenceDictionary.Add(ReferenceID.SpdifInRefA, Tuple.Create(GetDouble(refInputNode, "DbSpl/DbSplA"), Unit.FS));
      referenceDictionary.Add(ReferenceID.SpdifInRefB, Tuple.Create(GetDouble(refInputNode, "DbSpl/DbSplB"), Unit.FS));
      referenceDictionary.Add(ReferenceID.SpdifInOffsetOfRefA, Tuple.Create(GetDouble(refInputNode, "DbSpl/DbSplAOffset"), Unit.Vrms));
      referenceDictionary.Add(ReferenceID.SpdifInOffsetOfRefB, Tuple.Create(GetDouble(refInputNode, "DbSpl/DbSplBOffset"), Unit.Vrms));

      XmlNode refOutputNode = referencesNode.SelectSingleNode("./AnalogOutput");
      referenceDictionary.Add(ReferenceID.AnalOutLevelMax, Tuple.Create(GetDouble(refOutputNode, "Dbm"), Unit.Ohms));
      referenceDictionary.Add(ReferenceID.AnalOutGainRatio, Tuple.Create(GetDouble(refOutputNode, "DbrG"), Unit.dB));
      referenceDictionary.Add(ReferenceID.AnalOutResistance, Tuple.Create(GetDouble(refOutputNode, "Watts"), Unit.Ohms));

      XmlNode refDigitalInNode = referencesNode.SelectSingleNode("./DigitalInput");
      referenceDictionary.Add(ReferenceID.DigInRefOfRefA, Tuple.Create(GetDouble(refDigitalInNode, "Dbrs/DbrA"), Unit.FS));
      referenceDictionary.Add(ReferenceID.DigInRefOfRefB, Tuple.Create(GetDouble(refDigitalInNode, "Dbrs/DbrB"), Unit.FS));
      referenceDictionary.Add(ReferenceID.DigInOffsetOfRefA, Tuple.Create(GetDouble(refDigitalInNode, "Dbrs/DbrAOffset"), Unit.dBr));
      referenceDictionary.Add(ReferenceID.DigInOffsetOfRefB, Tuple.Create(GetDouble(refDigitalInNode, "Dbrs/DbrBOffset"), Unit.dBr));
      referenceDictionary.Add(ReferenceID.DigInSplOfRefA, Tuple.Create(GetDouble(refDigitalInNode, "DbSpl/DbSplA"), Unit.FS));
      referenceDictionary.Add(ReferenceID.DigInSplOfRefB, Tuple.Create(GetDouble(refDigitalInNode, "DbSpl/DbSplB"), Unit.FS));
      referenceDictionary.Add(ReferenceID.DigInSplOfOffsetA, Tuple.Create(GetDouble(refDigitalInNode, "DbSpl/DbSplAOffset"), Unit.dBSpl));
      referenceDictionary.Add(ReferenceID.DigInSplOfOffsetB, Tuple.Create(GetDouble(refDigitalInNode, "DbSpl/DbSplBOffset"), Unit.dBSpl));

      XmlNode refDigitalOutNode = referencesNode.SelectSingleNode("./DigitalOutput");
      referenceDictionary.Add(ReferenceID.DigOutRatio, Tuple.Create(GetDouble(refDigitalOutNode, "DbrG"), Unit.mV));

      // Frequency is read directly from the References node, not from one of the four groups.
      referenceDictionary.Add(ReferenceID.Frequency, Tuple.Create(GetDouble(referencesNode, "./Frequency"), Unit.Hertz));

      // Dictionary.Add throws on a duplicate key; all twenty-two IDs added above are different, so
      // this never happens here.
      return new ReferencedValues(referenceDictionary);
      }
    private static double GetDouble(XmlNode referencesNode, string reference)
      {
      // The path is resolved relative to the node passed in, and the first match's text goes
      // through ParseDouble. A missing element throws NullReferenceException at InnerText.
      return XmlProtectedDocument.ParseDouble(referencesNode.SelectSingleNode(reference).InnerText);
      }

    private static void ConvertFrom259To260(XmlDocument doc)
      {
      //Convert Speaker Allocation to Using the Audio InfoFram
      foreach (XmlElement node in doc.SelectNodes("//HdmiOutput"))
        {
        XmlNode speakerAllocation = node.SelectSingleNode("./SpeakerAllocation");
        // Speaker13 outputs are skipped entirely: their AutoAudioInfoFrame flag and bytes stay
        // unchanged, and only the SpeakerAllocation element is removed at the end.
        if (speakerAllocation.InnerText != "Speaker13")
          {
          XmlNode autoAiF = node.SelectSingleNode("./AutoAudioInfoFrame");
          var autoAudioInfo = XmlProtectedDocument.ParseBool(autoAiF.InnerText);
          // For every other allocation, automatic audio info frames are switched off, so the
          // stored bytes must now carry the allocation themselves.
          autoAiF.InnerText = XmlProtectedDocument.BoolToXmlString(false);
          // The bytes are rewritten only if the flag was true before this step turned it off.
          if (autoAudioInfo)
            {
            var allocationKind = (HdmiSpeakerAllocation)(Enum.Parse(typeof(HdmiSpeakerAllocation), speakerAllocation.InnerText));
            var newAIF = SerializerHelper.DeserializeByteArray((XmlElement)node.SelectSingleNode("./AudioInfoFrame/ArrayOfByte"));
            var audioInfo = new AudioInfoFrameValues(newAIF);
            audioInfo.SetValue(AudioInfoFrameBits.SpkLocation, (int)allocationKind);
            // The channel-count field stores one less than the number of channels, so an
            // allocation with 8 channels writes 7.
            audioInfo.SetValue(AudioInfoFrameBits.ChannelCount, HdmiOutputKind.GetChannelCountFromSpeakerAllocation(allocationKind) - 1);
            newAIF = audioInfo.GetBytes();
            int spkLocationIndex = AudioInfoFrameValues.GetByteIndex(AudioInfoFrameBits.SpkLocation);
            int channelCountIndex = AudioInfoFrameValues.GetByteIndex(AudioInfoFrameBits.ChannelCount);
            XmlNode audioFrame = node.SelectSingleNode("./AudioInfoFrame");
            // byteIndex counts Byte elements in document order, so the n-th Byte element lines up
            // with newAIF[n]. Only the two indices holding the speaker location and channel count
            // are overwritten; all other bytes keep their original text.
            int byteIndex = 0;
            foreach (XmlNode item in audioFrame.SelectNodes("./ArrayOfByte/Byte"))
              {
              if (byteIndex == channelCountIndex)
                {
                item.InnerText = newAIF[byteIndex].ToString();
                }
              else if (byteIndex == spkLocationIndex)
                {
                item.InnerText = newAIF[byteIndex].ToString();
                }
              byteIndex++;
              }
            }
          }
        }
        // Deletion waits until after the loop because the loop still reads SpeakerAllocation to
        // build the info frame.
        SchemaTransformerHelper.DeleteNodes(doc, "//SpeakerAllocation");
      }
      private static void ConvertFrom258To259(XmlDocument doc)
      {
      // Replaces the boolean RecordEncodedAudio with the AudioTypeToRecord choice, placed right
      // after it: true gives AutoEncoded and false gives LinearPCM.
      foreach (XmlNode node in doc.SelectNodes("//RecordEncodedAudio"))
        {
        var encode = XmlProtectedDocument.ParseBool(node.InnerText);
        XmlElement audioType = SchemaTransformerHelper.MakeSimpleElement(doc, "AudioTypeToRecord", encode ? "AutoEncoded" : "LinearPCM");
        node.ParentNode.InsertAfter(audioType, node);
        }
      // The old elements are removed only after every one has been converted.
      SchemaTransformerHelper.DeleteNodes(doc, "//RecordEncodedAudio");
      }
      private static void ConvertFrom257To258(XmlDocument doc)
      {
      foreach (XmlElement node in doc.SelectNodes("//ReportInfo/AutoSaveReportPromptForFilename"))
        {
        // Boolean.Parse accepts only True or False, in any case, and throws FormatException on any
        // other text.
        bool promptUser = Boolean.Parse(node.InnerText);
        XmlElement autoSaveFileNameType = SchemaTransformerHelper.MakeSimpleElement(doc, "AutoSaveReportFileNameType", promptUser ? "PromptUser" : "AutoGenerate");
        // Both new elements are appended at the end of the parent ReportInfo, not placed where the
        // old flag was.
        node.ParentNode.AppendChild(autoSaveFileNameType);
        // Every converted report gets the same fixed file-name prefix, whatever its prompt setting
        // was.
        XmlElement prefix = SchemaTransformerHelper.MakeSimpleElement(doc, "AutoSaveReportFileNamePrefix", "TelviRix500Report");
        node.ParentNode.AppendChild(prefix);
        }
      SchemaTransformerHelper.DeleteNodes(doc, "//ReportInfo/AutoSaveReportPromptForFilename");
      }
    private static void ConvertFrom256To257(XmlDocument doc)
      {
      // The same reordering is applied to all three meter kinds.
      string[] analogMeters = { "//Meter", "//DeviationMeter", "//BitErrorMeters" };
      foreach(string context in analogMeters)
        {
        foreach (XmlElement node in doc.SelectNodes(context))
          {
          XmlNode lastNode = node.SelectSingleNode("GraphTitle");
          XmlNode insert = node.SelectSingleNode("Annotations");
          node.InsertAfter(insert, lastNode);

          insert = node.SelectSingleNode("TrackFirstCh");
          // Both inserts use GraphTitle as the anchor, so the one inserted later sits closer to
          // it. The final order is GraphTitle, TrackFirstCh, Annotations.
          node.InsertAfter(insert, lastNode);
          }
        }
      
      }
    private static void ConvertFrom255To256(XmlDocument doc)
      {
      foreach (XmlElement node in doc.SelectNodes("//FailureBehavior"))
        {
        // Each value is checked in turn. ContinueSequence does not match the second test, so a
        // single pass never rewrites a value twice.
        if(node.InnerText == "Continue")
          {
          node.InnerText = "ContinueSequence";
          }
        if (node.InnerText == "TerminateSequence")
          {
          node.InnerText = "CancelSequence";
          }
        }
      }
    private static void ConvertFrom254To255(XmlDocument doc)
      {
      // Each template is loaded and turned back into a string once, so every step in the file can
      // be matched by exact string comparison.
      var emptyShell = new XmlDocument();
      emptyShell.LoadXml(Properties.UserModelResources.Schema254To255_EmptyShellStep);
      string emptyShellStr = emptyShell.OuterXml;

      var emptyPrompt = new XmlDocument();
      emptyPrompt.LoadXml(Properties.UserModelResources.Schema254To255_EmptyPromptStep);
      string emptyPromptStr = emptyPrompt.OuterXml;

      var steps = new List<XmlNode>();
      foreach (XmlNode node in doc.SelectNodes("//ShellStep"))
        {
        // OuterXml has to match character for character, so a step that differs from the template
        // in any attribute, whitespace or child is kept.
        if (node.OuterXml == emptyShellStr)
          {
          steps.Add(node);
          }
        }
      foreach (XmlNode node in doc.SelectNodes("//PromptStep"))
        {
        if (node.OuterXml == emptyPromptStr)
          {
          steps.Add(node);
          }
        }
      // Removal waits until both scans are done, so the node lists being walked are not changed
      // while they are enumerated.
      foreach (XmlNode node in steps)
        {
        node.ParentNode.RemoveChild(node);
        }
      }

    private static void ConvertFrom252To253(XmlDocument doc)
      {
      // Removes every View3D element at any depth.
      SchemaTransformerHelper.DeleteNodes(doc, "//View3D");
      }
    private static void ConvertFrom253To254(XmlDocument doc)
      {
      foreach (XmlElement node in doc.SelectNodes("//LimitFailureBehavior"))
        {
        // The renamed elements are the ones whose values ConvertFrom255To256 later remaps.
        SchemaTransformerHelper.RenameNode(node, "FailureBehavior", false);
        }
      }
    private static void ConvertFrom251To252(XmlDocument doc)
    {
      // Removes the zoom range elements, including the ZoomFixedRange values that
      // ConvertFrom223To224 added or computed.
      SchemaTransformerHelper.DeleteNodes(doc, "//ZoomMin");
      SchemaTransformerHelper.DeleteNodes(doc, "//ZoomMax");
      SchemaTransformerHelper.DeleteNodes(doc, "//ZoomFixedRange");
    }
    private static void ConvertFrom250To251(XmlDocument doc)
        {
        foreach (XmlElement node in doc.SelectNodes("//Phase"))
          {
          // Moves each Phase's AbsolutePhase child out to become the sibling directly before the
          // Phase element, before that element is renamed.
          node.ParentNode.InsertBefore(node.SelectSingleNode("AbsolutePhase"), node);
          SchemaTransformerHelper.RenameNode(node, "DataResultConfig", false);
          }
        }
    private static void ConvertFrom249To250(XmlDocument doc)
      {
      // These four flags each sit directly before the AuxControl they enable, which is the layout
      // DisableAuxControlIfAllDontCare depends on.
      var nodes = new[]
        {
        @"AuxControlForSequenceStartEnabled", 
        @"AuxControlForPassFailEnabled",
        @"AuxControlInputForOKEnabled",
        @"AuxControlInputForCancelEnabled"
        };

      foreach (var item in nodes)
        {
        foreach (XmlElement node in doc.SelectNodes(string.Format("//{0}", item)))
          {
          DisableAuxControlIfAllDontCare(node);
          }
        }
      }

    private static void DisableAuxControlIfAllDontCare(XmlElement auxEnabled)
    { 
      // Only a flag whose text is exactly true is checked; any other text is left unchanged.
      if (auxEnabled.InnerText == "true")
        {
        // NextSibling is taken to be the matching AuxControl, as placed by MoveAuxControlEnabled
        // and ConvertFrom230To231. An input child with any value other than DontCare keeps the
        // flag on.
        foreach (XmlElement node in auxEnabled.NextSibling.ChildNodes)
          {
          if (node.InnerText != "DontCare")
            {
            return;
            }
          }

        // Reached only when every child was DontCare, or when there were no children at all; both
        // cases turn the flag off.
        auxEnabled.InnerText = "false";
        }
      }

    private static void ConvertFrom248To249(XmlDocument doc)
      {
      // Lifts the useful children of each HarmonicResult up into its parent and then drops the
      // wrapper.
      foreach (XmlElement node in doc.SelectNodes("//HarmonicResult"))
        {
        node.ParentNode.InsertBefore(node.SelectSingleNode("HarmonicNumber"), node);
        // The first DataResultConfig call moves its match out, so the second call finds the next
        // remaining one. The two are lifted out in their original order, after HarmonicNumber.
        node.ParentNode.InsertBefore(node.SelectSingleNode("DataResultConfig"), node);
        node.ParentNode.InsertBefore(node.SelectSingleNode("DataResultConfig"), node);
        // Anything still left inside HarmonicResult is removed with it.
        node.ParentNode.RemoveChild(node);
        }
      }
    private static void ConvertFrom247To248(XmlDocument doc)
      { 
      // Removes three of the four per-sequence enable flags that MoveAuxControlEnabled created;
      // AuxControlForSequenceStartEnabled is kept.
      SchemaTransformerHelper.DeleteNodes(doc, "//AuxControlForSequencePassedEnabled");
      SchemaTransformerHelper.DeleteNodes(doc, "//AuxControlForSequenceFailedEnabled");
      SchemaTransformerHelper.DeleteNodes(doc, "//AuxControlForSequenceAbortedEnabled");
      }
    
    public override void PreTransform(bool isFileSavedByBetaBuild, int fileVer, IList<int> alreadyConverted, XmlDocument doc)
      {
      // Only Beta1 builds in the 220 to 230 range are brought up early; for every other file this
      // method does nothing.
      if(isFileSavedByBetaBuild && this.IsBeta1Version(fileVer))
        {
        Bring2_4Beta1UpToMain(doc, alreadyConverted);
        }
      }

    private static void ConvertFrom199To200(XmlDocument doc)
      {
      // Each old element is followed by a copy under the new name, and all old names are deleted
      // only after both loops are done.
      foreach (XmlElement node in doc.SelectNodes("//SweepDataArray_MOLSweepResultType"))
        {
        var newNode = SchemaTransformerHelper.CopyElement(node, doc, "SweepDataArray_RegulatedFrequencySweepResultType");
        node.ParentNode.InsertAfter(newNode, node);
        }

      foreach (XmlElement node in doc.SelectNodes("//SweepDataArray_SteppedAmplitudeResultType"))
        {
        var newNode = SchemaTransformerHelper.CopyElement(node, doc, "SweepDataArray_SteppedLevelSweepResultType");
        node.ParentNode.InsertAfter(newNode, node);
        }
      SchemaTransformerHelper.DeleteNodes(doc, "//SweepDataArray_MOLSweepResultType");
      SchemaTransformerHelper.DeleteNodes(doc, "//SweepDataArray_SteppedAmplitudeResultType");
      }
    private static void ConvertFrom201To202(XmlDocument doc)
      {
      // The template's root is copied into doc once, and that copy is used only as a source for
      // per-MetadataLog copies; it is never inserted itself.
      var metaTypes = new XmlDocument();
      metaTypes.LoadXml(Properties.UserModelResources.Schema200To201DigitalMetaData);
      XmlNode newMetaDataKind = SchemaTransformerHelper.CopyElement(metaTypes.DocumentElement, doc);

      // DataResultConfigKind children are removed from every MetadataLog before the loop,
      // separately from the kind swap.
      SchemaTransformerHelper.DeleteNodes(doc, "//MetadataLog/DataResultConfigKind");

      foreach (XmlElement node in doc.SelectNodes("//MetadataLog"))
        {
        XmlNode oldMetaDataKind = node.SelectSingleNode("./DigitalMetaDataResultKind");
        // The fresh copy takes the old DigitalMetaDataResultKind's position, and the old node is
        // then removed.
        node.InsertBefore(SchemaTransformerHelper.CopyElement(newMetaDataKind), oldMetaDataKind);
        node.RemoveChild(oldMetaDataKind);
        }
      }
    private static void ConvertFrom202To203(XmlDocument doc)
      {  
      foreach (XmlElement node in doc.SelectNodes("//MetadataLog"))
        {
        XmlElement fieldArray = SchemaTransformerHelper.MakeNamedElement(doc, "MetadataFieldsArray",
          "MetadataFields");
        // Exactly sixteen fields, Field0 to Field15, each with an empty FieldName and
        // StatusChannel ChannelA. ConvertFrom222To223 indexes a sixteen-entry table by the same
        // positions.
        for (int i = 0; i < 16; ++i)
          {
          XmlElement field = SchemaTransformerHelper.MakeNamedElement(doc, "MetadataField",
            String.Format("Field{0}", i));
          field.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FieldName", ""));
          field.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "StatusChannel", "ChannelA"));
          fieldArray.AppendChild(field);
          }
        node.AppendChild(fieldArray);
        }
      }

    private static void ConvertFrom203To202(XmlDocument doc)
      {
      foreach (XmlElement node in doc.SelectNodes("//MetadataFieldsArray"))
        {
        XmlNodeList nodeList = node.SelectNodes("./MetadataField");
        for (int i = 0; i < nodeList.Count; ++i)
          {
          // The i-th MetadataField gets the i-th channel colour, written as its ARGB integer in
          // text. The colour table must have at least as many entries as there are fields.
          nodeList[i].AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Color", OmUtils.AP_CHANNEL_COLORS[i].ToArgb().ToString()));
          }
        }
      }

    private static void ConvertFrom204To205(XmlDocument doc)
      {
      // Each HdmiX child of SignalPathSetup is moved into a new HdmiInput element with the Hdmi
      // prefix dropped, so HdmiSinkEdidType becomes HdmiInput/SinkEdidType.
      string[] oldTags = { "DisableCecForwarding", "SinkEdidType", "CustomEdid" };
      foreach (XmlElement node in doc.SelectNodes("//SignalPathSetup"))
        {
        XmlElement hdmiInput = SchemaTransformerHelper.MakeNamedElement(doc, "HdmiInput", "HdmiInput");
        foreach (string tag in oldTags)
          {
          XmlNode oldNode = node.SelectSingleNode("Hdmi" + tag);
          XmlNode newNode = SchemaTransformerHelper.CopyElement(oldNode, doc, tag);
          hdmiInput.AppendChild(newNode);
          // The original is removed after its renamed copy has been added, so only the grouped
          // form remains.
          node.RemoveChild(oldNode);
          }
        node.AppendChild(hdmiInput);
        }
      }
    private static void ConvertFrom205To206(XmlDocument doc)
      {
      // Same regrouping for outputs: HdmiSpeakerAllocation becomes HdmiOutput/SpeakerAllocation,
      // which ConvertFrom259To260 later reads and removes.
      string[] oldTags = { "PassThrough", "EnableHdcpEncryption", "VideoFormat", "VideoColor", "ColorDepth", "AudioFormat", "SpeakerAllocation" };
      foreach (XmlElement node in doc.SelectNodes("//SignalPathSetup"))
        {
        XmlElement hdmiOutput = SchemaTransformerHelper.MakeNamedElement(doc, "HdmiOutput", "HdmiOutput");
        foreach (string tag in oldTags)
          {
          XmlNode oldNode = node.SelectSingleNode("Hdmi" + tag);
          XmlNode newNode = SchemaTransformerHelper.CopyElement(oldNode, doc, tag);
          hdmiOutput.AppendChild(newNode);
          node.RemoveChild(oldNode);
          }
        node.AppendChild(hdmiOutput);
      }
    }
    private static void ConvertFrom206To207(XmlDocument doc)
      {
      foreach (XmlElement node in doc.SelectNodes("//HdmiOutput"))
        {
        // These default info-frame settings are the AutoAudioInfoFrame and AudioInfoFrame bytes
        // that ConvertFrom259To260 later reads.
        node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AutoAudioInfoFrame", "true"));
        node.AppendChild(SchemaTransformerHelper.MakeByteArray(doc, "AudioInfoFrame", HdmiOutputKind.DefaultAudioInfoFrame));
        }
      }

    private static void ConvertFrom207To208(XmlDocument doc)
      {
      foreach (XmlElement node in doc.SelectNodes("//MetadataLog"))
        {
        XmlNode DMDResultKind = node.SelectSingleNode("./DigitalMetaDataResultKind");
        XmlNode fieldArray = node.SelectSingleNode("./MetadataFieldsArray");
        // Moves the field array under the result kind by appending a copy and then removing the
        // original from MetadataLog.
        DMDResultKind.AppendChild(SchemaTransformerHelper.CopyElement(fieldArray));
        node.RemoveChild(fieldArray);
        }
      }
    private static void ConvertFrom208To209(XmlDocument doc)
      {
      foreach (XmlElement node in doc.SelectNodes("//HdmiOutput"))
        {
        // The HDMI AutoChannelStatus and ChannelStatus added here are the ones ConvertFrom212To213
        // turns into ChannelStatusMode.
        node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AutoChannelStatus", "true"));
        node.AppendChild(SchemaTransformerHelper.MakeByteArray(doc, "ChannelStatus", HdmiOutputKind.DefaultCBytes));
        }
      }
    private static void ConvertFrom210To211(XmlDocument doc)
      {
      foreach (XmlElement node in doc.SelectNodes("//SignalPathSetup"))
        {
        // Each SignalPathSetup gets one new SpdifOutput with automatic channel status and the
        // default channel-status and user bytes for track A.
        XmlElement spdifOutput = SchemaTransformerHelper.MakeNamedElement(doc, "SpdifOutput", "SpdifOutput");
        spdifOutput.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AutoChannelStatus", "true"));
        spdifOutput.AppendChild(SchemaTransformerHelper.MakeByteArray(doc, "ChannelStatusA", SpdifOutputKind.DefaultCBytes));
        spdifOutput.AppendChild(SchemaTransformerHelper.MakeByteArray(doc, "UserBitsA", SpdifOutputKind.DefaultUBytes));
        node.AppendChild(spdifOutput);
        }
      }
      private static void ConvertFrom211To212(XmlDocument doc)
      {
      foreach (XmlElement node in doc.SelectNodes("//DynamicRangeMeasurement"))
        {
        XmlNode generator = node.SelectSingleNode("SinusoidalGenerator");
        // The Name attribute and the new LevelRatio are set on the node that RenameNode returns,
        // not on the original generator reference.
        XmlNode renamed = SchemaTransformerHelper.RenameNode(generator, "DynamicRangeGenerator", false);
        renamed.Attributes["Name"].Value = "DynamicRangeGenerator";
        XmlElement ratio = SchemaTransformerHelper.MakeSimpleElement(doc, "LevelRatio", "-60");
        renamed.AppendChild(ratio);
        // Only the Meter's Name attribute changes; the element name stays Meter.
        node.SelectSingleNode("Meter").Attributes["Name"].Value = "DynamicRangeMeter";
        }
      }
    private static void ConvertFrom212To213(XmlDocument doc)
      {
      foreach (XmlElement node in doc.SelectNodes("//AutoChannelStatus"))
        {
        XmlElement newNode;
        // A true flag becomes Auto. A false flag becomes Professional or Consumer, read from the
        // stored channel-status bytes.
        if (XmlProtectedDocument.ParseBool(node.InnerText))
          {
          newNode = SchemaTransformerHelper.MakeSimpleElement(doc, "ChannelStatusMode", "Auto");
          }
        else
          {
          XmlNodeList bytesList = node.ParentNode.SelectNodes(string.Format("./ChannelStatus/ArrayOfByte/Byte"));
          if (bytesList.Count == 0)
            {
            // HDMI outputs hold their bytes in ChannelStatus and SPDIF outputs in ChannelStatusA,
            // so the second path is tried when the first finds nothing.
            bytesList = node.ParentNode.SelectNodes("./ChannelStatusA/ArrayOfByte/Byte");
            }
          // Bit 0 of the first byte picks the mode: a first byte of 5 gives 5 & 1 = 1 and so
          // Professional, while 4 gives 0 and so Consumer.
          bool professional = (XmlProtectedDocument.ParseInt(bytesList[0].InnerText) & 1) != 0;
          newNode = SchemaTransformerHelper.MakeSimpleElement(doc, "ChannelStatusMode", professional ? "Professional" : "Consumer");
          }
        node.ParentNode.InsertAfter(newNode, node);
        }
        // All AutoChannelStatus elements are removed once every one has been converted.
        SchemaTransformerHelper.DeleteNodes(doc, "//AutoChannelStatus");
      }

    private static void ConvertFrom213To214Beta(XmlDocument doc)
      {
      // Both ChannelStatusA (SPDIF) and ChannelStatus (HDMI) are renamed to CBytesA. An XPath name
      // test matches only the exact element name, so //ChannelStatus does not match
      // ChannelStatusA.
      foreach (Pair<string, string> item in new[] { new Pair<string, string>("ChannelStatusMode", "StatusBitsMode"),
                                                        new Pair<string, string>("ChannelStatusA", "CBytesA"),
                                                        new Pair<string, string>("ChannelStatus", "CBytesA"),
                                                      new Pair<string, string>("UserBitsA", "UBytes") })
        {
        foreach (XmlElement node in doc.SelectNodes("//" + item.First))
          {
          SchemaTransformerHelper.RenameNode(node, item.Second, false);
          }
        }
      }
    private static void ConvertFrom213To214(XmlDocument doc)
      {
      foreach (XmlElement node in doc.SelectNodes("//AcousticResponse"))
        {
        // Only an ActiveMeasurement whose text is exactly ImpulseResponse is switched to the
        // windowed result type.
        XmlNode activeMeasurement = node.SelectSingleNode("ActiveMeasurement[text()='ImpulseResponse']");
        if (activeMeasurement != null)
          {
          activeMeasurement.InnerText = MeasurementResultType.ImpulseResponseWithWindow.ToString();
          }
        XmlNode harmonicResult = node.SelectSingleNode("HarmonicResult");
        // The element directly before HarmonicResult is taken to be the impulse result. If
        // HarmonicResult is the first child there is nothing before it and the block below is
        // skipped.
        XmlNode activeResult = harmonicResult.PreviousSibling;
        if (activeResult != null)
          {
          XmlNode repositionedElement = SchemaTransformerHelper.CopyElement(activeResult, doc, "ImpulseResponseWithWindow");
          repositionedElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ImpulseWindowUnit", "Seconds"));
          repositionedElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ImpulseWindow", "0.0"));
          // The copy, with a window unit of Seconds and a window of 0.0, takes the old element's
          // place in front of HarmonicResult.
          node.InsertBefore(repositionedElement, harmonicResult);
          node.RemoveChild(activeResult);
          }
        }
      }
    private static void ConvertFrom214To220Beta(XmlDocument doc)
      {
      //Add New Track A and B Toggles for Spdif Output User and Channel Status bits
      foreach (XmlElement node in doc.SelectNodes("//SpdifOutput"))
        {
        // Both settings are appended at the end of each SpdifOutput: track A is on, and CBytesB
        // gets the same default bytes as track A.
        XmlElement trackAStatusBits = SchemaTransformerHelper.MakeSimpleElement(doc, "StatusBitsTrackA", "true");
        node.AppendChild(trackAStatusBits);

        XmlElement cBytesB = SchemaTransformerHelper.MakeByteArray(doc, "CBytesB", SpdifOutputKind.DefaultCBytes);
        node.AppendChild(cBytesB);
        }
      }
    private static void ConvertFrom214To215(XmlDocument doc)
      {
      ChangeSineGenToSquareGen(doc, "//LevelMeasurement");
      }

    private static void ChangeSineGenToSquareGen(XmlDocument doc, string context)
      {
      foreach (XmlElement node in doc.SelectNodes(context))
        {
        // Only the first SinusoidalGenerator child of each context element is converted.
        XmlNode generator = node.SelectSingleNode("SinusoidalGenerator");
        XmlNode renamedNode = SchemaTransformerHelper.RenameNode(generator, "SquarewaveGenerator", false);
        renamedNode.Attributes["Name"].Value = "SquarewaveGenerator";
        // The new square-wave generator is given the Sine type, so the converted measurement still
        // produces a sine.
        XmlElement type = SchemaTransformerHelper.MakeSimpleElement(doc, "SquarewaveGeneratorType", "Sine");
        renamedNode.AppendChild(type);
        }
      }

    private static void ConvertFrom215To216(XmlDocument doc)
      {
      // Only the first Fenmevio element is used. The three existing settings are moved by
      // AppendChild into SequenceProperties, not copied.
      XmlNode appType = doc.SelectSingleNode("//Fenmevio");
      XmlElement sequenceProperties = SchemaTransformerHelper.MakeNamedElement(doc, "SequenceProperties", "SequenceProperties");
      sequenceProperties.AppendChild(appType.SelectSingleNode("./ShowPassFailIndicator"));
      sequenceProperties.AppendChild(appType.SelectSingleNode("./PassMessage"));
      sequenceProperties.AppendChild(appType.SelectSingleNode("./FailMessage"));
      // Sequence start, passed, failed and aborted aux controls are each created with true as the
      // last argument.
      sequenceProperties.AppendChild(SchemaTransformerHelper.MakeAuxControlElement(doc, "AuxControlForSequenceStart", true));
      sequenceProperties.AppendChild(SchemaTransformerHelper.MakeAuxControlElement(doc, "AuxControlForSequencePassed", true));
      sequenceProperties.AppendChild(SchemaTransformerHelper.MakeAuxControlElement(doc, "AuxControlForSequenceFailed", true));
      sequenceProperties.AppendChild(SchemaTransformerHelper.MakeAuxControlElement(doc, "AuxControlForSequenceAborted", true));
      // The new block is appended as the last child of the Fenmevio element.
      appType.AppendChild(sequenceProperties);
      }
    private static void ConvertFrom216To217(XmlDocument doc)
      {
      ChangeSineGenToSquareGen(doc, "//FrequencyMeasurement");
      }

    private static void ConvertFrom217To218(XmlDocument doc)
      {
      // Same generator conversion, applied to two more measurement kinds in one step.
      ChangeSineGenToSquareGen(doc, "//MeasurementRecorder");
      ChangeSineGenToSquareGen(doc, "//ScopeFft");
      }
    private static void ConvertFrom218To219(XmlDocument doc)
      {
      string[] removedNodes = { "FrequencyDisplayUnit", "Frequency", "ArbWfmSettings", "Frequency2" };
      foreach (XmlElement node in doc.SelectNodes("//DimGeneratorKind"))
        {
        foreach (string item in removedNodes)
          {
          // The four named children are removed from every DimGeneratorKind; each lookup returns
          // only the first match of that name.
          node.RemoveChild(node.SelectSingleNode(item));
          }
        }
      }
    private static void ConvertFrom219To220(XmlDocument doc)
      {
      // Only time-domain result configs directly under ScopeFft are converted, with
      // InterpolationOn placed after ActiveAcquisition.
      InsertInterpolationElement(doc, "//ScopeFft/DataResultConfig[@Name='TimeDomain']", "ActiveAcquisition", "TimedomainResult");
      }

    private static void InsertInterpolationElement(XmlDocument doc, string elementName, string insterAfterName, string newTypeName)
      {
      foreach (XmlElement node in doc.SelectNodes(elementName))
        {
        // Each match becomes a copy under newTypeName with InterpolationOn set to true. The copy
        // goes right after the original, and the originals are deleted after the loop.
        XmlElement newNode = SchemaTransformerHelper.CopyElement(node, doc, newTypeName);
        XmlNode insertAfter = newNode.SelectSingleNode(insterAfterName);
        // INSERT  INTERPOLATION
        XmlElement interpolation = SchemaTransformerHelper.MakeSimpleElement(doc, "InterpolationOn", "true");
        // The anchor is looked up in the copy. If it is missing, InsertAfter with a null reference
        // puts InterpolationOn first.
        newNode.InsertAfter(interpolation, insertAfter);
        node.ParentNode.InsertAfter(newNode, node);
        }
      // The copies carry a different element name, so this XPath no longer matches them and only
      // the originals are deleted.
      SchemaTransformerHelper.DeleteNodes(doc, elementName);
      }

    private static void ConvertFrom220To221(XmlDocument doc)
      {
      foreach (XmlElement node in doc.SelectNodes("//StatusBitsMode"))
        {
        // Only the exact text Auto becomes true; Professional and Consumer both become false.
        XmlElement autoStatusBits = SchemaTransformerHelper.MakeSimpleElement(doc, "AutoStatusBits", node.InnerText == "Auto" ? "true" : "false");
        node.ParentNode.InsertAfter(autoStatusBits, node);
        }
      SchemaTransformerHelper.DeleteNodes(doc, "//StatusBitsMode");
      }
      private static void ConvertFrom221To222(XmlDocument doc)
      {
      //Changes for generic Timedomain Elements
      InsertInterpolationElement(doc, "//Chirp/DataResultConfig[@Name='Waveform']", "ActiveAcquisition", "TimedomainResult");
      // The same conversion is applied to several result configs. The diagnostic result uses Graph
      // as its anchor because it has no ActiveAcquisition.
      InsertInterpolationElement(doc, "//Chirp/DataResultConfig[@Name='ImpulseResponse']", "ActiveAcquisition", "TimedomainResult");
      InsertInterpolationElement(doc, "//AcousticResponse/DataResultConfig[@Name='Waveform']", "ActiveAcquisition", "TimedomainResult");
      InsertInterpolationElement(doc, "//SignalPathDiagnostics/DiagnosticDataResultConfig[@Name='TimeDomain']", "Graph", "TimedomainDiagnosticResult");

      //Add Interpolation to Time Domain Only elements
      foreach(XmlElement node in doc.SelectNodes("//MonitorDataResultConfig"))
      {
        // MonitorDataResultConfig is not renamed; it only gets InterpolationOn appended at the
        // end.
        node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "InterpolationOn", "true"));
      }

      //Impulse Response Changes
      foreach(XmlElement node in doc.SelectNodes("//ImpulseResponseWithWindow"))
      {
        // Windowed impulse results keep their element name, and InterpolationOn is placed after
        // their ActiveAcquisition.
        XmlNode insertAfter = node.SelectSingleNode("ActiveAcquisition");
        node.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "InterpolationOn", "true"),insertAfter);
      }
      }
    private static void ConvertFrom222To223(XmlDocument doc)
      {
      // Sixteen entries, indexed by field position. The first five give fixed metadata names, and
      // the eleven empty strings mark positions that are cleared.
      var metaTags = new string[]  {"CsA_Application","CsA_AudioMode","CsA_SamplingFrequency","CsA_ChannelMode",
                                      "CsA_ChannelDest","","","","","","","","","","","" };
      
      foreach (XmlNode node in doc.SelectNodes("//MetadataFieldsArray"))
        {
        XmlNodeList metafields = ((XmlElement)node).SelectNodes("MetadataField");
        // A MetadataFieldsArray with more than sixteen fields would index past metaTags and throw
        // IndexOutOfRangeException.
        for (int i = 0; i < metafields.Count; i++)
          {
          XmlNode metafield = metafields[i];
          // StatusChannel is removed from every field, whatever its position.
          metafield.RemoveChild(metafield.SelectSingleNode("StatusChannel"));
          XmlNode field = metafield.SelectSingleNode("FieldName");
          XmlAttribute nameAttrib = field.Attributes["TypeAndAssembly"];
 
          // For positions 0 to 4 the FieldName text is set and the TypeAndAssembly attribute is
          // created if needed and then given the fixed key type.
          if (metaTags[i].Length > 0)//Add Meta data field names
            {
            field.InnerText = metaTags[i];
            if (nameAttrib == null)
              {
              nameAttrib = doc.CreateAttribute("TypeAndAssembly");
              field.Attributes.Append(nameAttrib);
              }
            nameAttrib.Value = "DalleVex.API.MetaDataKey, DalleVex.API";
            }
          else
            {
            // Positions 5 to 15 are cleared only if they hold text; a field that is already empty
            // keeps whatever attributes it has.
            if (!string.IsNullOrEmpty(field.InnerText))//Remove unused meta data types
              {
              field.Attributes.Remove(nameAttrib);
              field.InnerText = "";
              }
            }
          }
        }
      }

    private static void ConvertFrom223To224(XmlDocument doc)
      {
      foreach (XmlElement axisConfig in doc.SelectNodes("//AxisConfig"))
        {
        // Only the XAxis of a graph whose grandparent is MetaDataResults gets ranges computed from
        // its stored min and max; every other AxisConfig gets 0 for both.
        if (axisConfig.ParentNode.ParentNode.Name == "MetaDataResults" && axisConfig.GetAttribute("Name") == "XAxis")
          {
          InsertFixedRangeNode(doc, axisConfig, "UserMax", "UserMin", "FixedRange");
          InsertFixedRangeNode(doc, axisConfig, "ZoomMax", "ZoomMin", "ZoomFixedRange");
          }
        else
          {
          XmlNode maxNode = axisConfig.SelectSingleNode("UserMax");
          // Each range element is placed right after its matching max element.
          axisConfig.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "FixedRange", "0"), maxNode);
          XmlNode zoomMaxNode = axisConfig.SelectSingleNode("ZoomMax");
          axisConfig.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "ZoomFixedRange", "0"), zoomMaxNode);
          }
        }
      }

    private static void InsertFixedRangeNode(XmlDocument doc, XmlElement node, string maxNodeName, string minNodeName, string fixedrangeNodeName)
      {
      XmlNode maxNode = node.SelectSingleNode(maxNodeName);
      // Both bounds are parsed with the invariant culture, so a value written with a decimal comma
      // throws FormatException.
      double max = Double.Parse(maxNode.InnerText, System.Globalization.CultureInfo.InvariantCulture);
      double min = Double.Parse(node.SelectSingleNode(minNodeName).InnerText, System.Globalization.CultureInfo.InvariantCulture);

      // Math.Round uses banker's rounding: max 10.6 and min 0 give 11, while max 2.5 and min 0
      // give 2.
      int fixedRange = (int)(Math.Round(max - min));
      node.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, fixedrangeNodeName, fixedRange.ToString()), maxNode);
      }

    private static void ConvertFrom224To225(XmlDocument doc)
      {
      foreach(XmlElement node in doc.SelectNodes("//Chirp/TimedomainResult[@Name='ImpulseResponse']"))
        {
        
        //RERODER
        XmlNode[] nodes = new[] { node, node.NextSibling, node.NextSibling.NextSibling };
        // We are going to reorder, remove and then append each node
        // Note: to reorder a node, you can simply remove it and append it again

        var parent = node.ParentNode;

        foreach (var n in nodes)
        {
          parent.RemoveChild(n);
          // Appending after removal moves each node to the end of the parent, so the three keep
          // their order but come after all other children.
          parent.AppendChild(n);
        }
        
        }

      // reorder Acoustic Responses
      foreach (XmlElement node in doc.SelectNodes("//AcousticResponse/ImpulseResponseWithWindow"))
        {
        // Each windowed impulse result under AcousticResponse is moved to the end of its parent
        // the same way.
        var parent = node.ParentNode;
        parent.RemoveChild(node);
        parent.AppendChild(node);
        }
      }

    private static void ConvertFrom225To226(XmlDocument doc)
      {
      // Every MetadataField FieldName, blank ones included, gets this TypeAndAssembly value,
      // overwriting the one ConvertFrom222To223 set on the first five.
      foreach (XmlNode node in doc.SelectNodes("//MetadataField/FieldName"))
        {
        ((XmlElement)node).SetAttribute("TypeAndAssembly", "DalleVex.API.MetadataField, DalleVex.API");
        }
      }
    private static void ConvertFrom226To227(XmlDocument doc)
      {
      foreach (XmlElement node in doc.SelectNodes("//DigitalMetaDataResultKind"))
        {
        // The flag is appended as false. ConvertFrom227To228 removes exactly these elements again.
        node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ShowAllTransitions", "false"));
        }
      }
    private static void ConvertFrom227To228(XmlDocument doc)
      {
      SchemaTransformerHelper.DeleteNodes(doc, "//DigitalMetaDataResultKind/ShowAllTransitions");
      }
    private static void ConvertFrom228To229(XmlDocument doc)
      {
      // Starting the maximum at 0.0 means negative delays end up as 0. Example: values 0.5 and 1.2
      // give 1.2, and a single value of -1 gives 0.
      double hdmiSyncDelay = 0.0;
      foreach (XmlElement node in doc.SelectNodes("//HdmiSyncDelay"))
        {
        hdmiSyncDelay = Math.Max(hdmiSyncDelay, double.Parse(node.InnerText, System.Globalization.CultureInfo.InvariantCulture));
        }
      double outputSampleRateChangeDelay = 0.0;
      foreach (XmlElement node in doc.SelectNodes("//OutputSampleRateChangeDelay"))
        {
        outputSampleRateChangeDelay = Math.Max(outputSampleRateChangeDelay, double.Parse(node.InnerText, System.Globalization.CultureInfo.InvariantCulture));
        }
      // Every per-element delay is removed, and one value for each delay type is kept at sequence
      // level.
      SchemaTransformerHelper.DeleteNodes(doc, "//HdmiSyncDelay");
      SchemaTransformerHelper.DeleteNodes(doc, "//OutputSampleRateChangeDelay");

      // Only the first SequenceProperties (the block that ConvertFrom215To216 creates) receives
      // the two delays.
      XmlNode seqpropertiesNode = doc.SelectSingleNode("//SequenceProperties");
      // The invariant culture is used for both writing and parsing, so the stored delays always
      // use a decimal point.
      seqpropertiesNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "HdmiSyncDelay", hdmiSyncDelay.ToString(System.Globalization.CultureInfo.InvariantCulture)));
      seqpropertiesNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "OutputSampleRateChangeDelay", outputSampleRateChangeDelay.ToString(System.Globalization.CultureInfo.InvariantCulture)));
      }
    private static void ConvertFrom228To229Beta(XmlDocument doc)
      {
      foreach (XmlNode node in doc.SelectNodes("//MetadataField/FieldName"))
        {
        // Exact text matches only; any other field name is left unchanged.
        if (node.InnerText == "Pc")
          {
          node.InnerText = "Iec61937DataType";
          }
        else if (node.InnerText == "Unlocked")
          {
          node.InnerText = "LockStatus";
          }
        }
      }
    private static void ConvertFrom229To230(XmlDocument doc)
      {
      MoveAuxControlEnabled(doc, "AuxControlForSequenceStart");
      MoveAuxControlEnabled(doc, "AuxControlForSequencePassed");
      MoveAuxControlEnabled(doc, "AuxControlForSequenceFailed");
      MoveAuxControlEnabled(doc, "AuxControlForSequenceAborted");
      }
    private static void ConvertFrom229To230Beta(XmlDocument doc)
      {
      foreach (XmlNode node in doc.SelectNodes("//MetadataField/FieldName"))
      {
        // Two separate HDCP field names are merged into one, which ConvertFrom239To240 later
        // renames to HdmiHdcpAuth.
        if (node.InnerText == "HdmiHdcpStarted" || node.InnerText == "HdmiHdcpDone")
        {
          node.InnerText = "HdmiHdcpState";
        }
      }
      }
    private static void MoveAuxControlEnabled(XmlDocument doc, string auxControlName)
    {
      // The control name is placed inside an XPath string literal, so it is matched against the
      // Name attribute exactly.
      string auxControlContext = String.Format("//AuxControl[@Name='{0}']", auxControlName);
      foreach (XmlElement auxControl in doc.SelectNodes(auxControlContext))
        {
        //create new *Enabled node, and insert before
        XmlElement enabled = SchemaTransformerHelper.CopyElement(auxControl.SelectSingleNode("./Enabled"), doc, String.Format("{0}Enabled", auxControlName));
        // The copied flag, named after the control plus Enabled, is placed directly before its
        // AuxControl. DisableAuxControlIfAllDontCare depends on this order when it uses
        // NextSibling.
        auxControl.ParentNode.InsertBefore(enabled, auxControl);
        }

      auxControlContext = String.Format("//AuxControl[@Name='{0}']/Enabled", auxControlName);
      // The Enabled children are deleted only after every control has been copied.
      SchemaTransformerHelper.DeleteNodes(doc, auxControlContext);
    }

    private static void ConvertFrom230To231(XmlDocument doc)
      {
      var aux = new XmlDocument();
      aux.LoadXml(Properties.UserModelResources.Schema230to231_AuxControl);
      // Each PromptStep gets the children appended in pairs: DisplayOK, then for OK and Cancel an
      // Enabled flag of false directly followed by its AuxControl. DisableAuxControlIfAllDontCare
      // depends on this pairing.
      foreach (XmlElement node in doc.SelectNodes("//PromptStep"))
        {
        XmlElement displayOK = SchemaTransformerHelper.MakeSimpleElement(doc, "DisplayOK", "true");
        node.AppendChild(displayOK);
        XmlElement auxEnabled = SchemaTransformerHelper.MakeSimpleElement(doc, "AuxControlInputForOKEnabled", "false");
        node.AppendChild(auxEnabled);
        XmlElement newAuxControl = SchemaTransformerHelper.CopyElement(aux.DocumentElement, doc);
        // Each copy of the shared template gets its own Name, so the OK and Cancel controls can be
        // told apart.
        newAuxControl.SetAttribute("Name", "AuxControlInputForOK");
        node.AppendChild(newAuxControl);
        XmlElement auxCancelEnabled = SchemaTransformerHelper.MakeSimpleElement(doc, "AuxControlInputForCancelEnabled", "false");
        node.AppendChild(auxCancelEnabled);
        newAuxControl = SchemaTransformerHelper.CopyElement(aux.DocumentElement, doc);
        newAuxControl.SetAttribute("Name", "AuxControlInputForCancel");
        node.AppendChild(newAuxControl);
        }
      }
    private static void ConvertFrom231To232(XmlDocument doc)
      {
        foreach (XmlElement node in doc.SelectNodes("//ImpulseResponseWithWindow"))
        {
          XmlNode windowUnit = node.SelectSingleNode("ImpulseWindowUnit");
          // The window unit and window move out to the end of the parent, which is where
          // ConvertFrom265To266 later renames them under AcousticResponse.
          node.ParentNode.AppendChild(windowUnit);
          XmlNode window = node.SelectSingleNode("ImpulseWindow");
          node.ParentNode.AppendChild(window);
          // After its window settings have been moved out, the windowed impulse result becomes an
          // ordinary TimedomainResult.
          SchemaTransformerHelper.RenameNode(node, "TimedomainResult", false);
        }
      }
    private static void ConvertFrom232To233(XmlDocument doc)
      {
      var levDist = new XmlDocument();
      levDist.LoadXml(Properties.UserModelResources.Schema232to233LevelAndDistortion);
      
      foreach (XmlElement node in doc.SelectNodes("//AcousticResponse"))
        {
        node.AppendChild(SchemaTransformerHelper.CopyElement(levDist.DocumentElement, doc));
        }

      // The trace count is added to both the upper and the lower graph limits.
      InsertTraceCount(doc, "//GraphLimits/Upper");
      InsertTraceCount(doc, "//GraphLimits/Lower");
      
      }

    private static void InsertTraceCount(XmlDocument doc, string data)
      {
      foreach (XmlElement node in doc.SelectNodes(data))
        {
        // Limits without an OmDataChannelCollection or YUnit are skipped silently; otherwise
        // TraceCount 1 goes right after YUnit.
        if (node != null)
          {
          XmlNode omDataChannelCollection = node.SelectSingleNode("OmDataChannelCollection");
          if (omDataChannelCollection != null)
            {
            XmlNode yUnit = omDataChannelCollection.SelectSingleNode("YUnit");
            if (yUnit != null)
              {
              omDataChannelCollection.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "TraceCount", "1"), yUnit);
              }
            }
          }
        }
      }

      private static void ConvertFrom233To234(XmlDocument doc)
      {
      foreach (XmlElement node in doc.SelectNodes("//ReportInfo"))
        {
        // Summaries are off and details are on by default, and both are appended to every
        // ReportInfo.
        node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ShowMeasurementSummary", "false"));
        node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ShowMeasurementDetails", "true"));
        }
      }

      private static void ConvertFrom234To235(XmlDocument doc)
      {
      foreach (XmlElement node in doc.SelectNodes("//GraphChannels"))
        {
        // The cast assumes a Graph element sits beside GraphChannels. The channels are moved into
        // it as its last child.
        XmlElement omData = (XmlElement)node.ParentNode.SelectSingleNode("Graph");
        omData.AppendChild(node);
        foreach (XmlNode attribute in node.SelectNodes("GraphChannel/@Name"))
          {
          // Every channel name gets the same suffix, so a channel named Ch1 becomes Ch1-_0_.
          attribute.InnerText += "-_0_";
          }
        }
      }
    private static void ConvertFrom235To236(XmlDocument doc)
      {
      foreach (XmlNode elem in doc.SelectNodes("//ImpulseWindowUnit"))
      {
        // Every window unit is overwritten, including the Seconds value that ConvertFrom213To214
        // wrote.
        elem.InnerText = "DistanceInSeconds";
      }
      }

    private static void ConvertFrom236To237(XmlDocument doc)
      {
      foreach(string contextStr in chirp)
        foreach (XmlElement node in doc.SelectNodes(contextStr))
        {
          XmlNode xNode = node.SelectSingleNode("RelativeLevelFrequency");
          // Averages of 1 is placed right after RelativeLevelFrequency in each Chirp,
          // AcousticResponse and FrequencyResponseMeasurement.
          node.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "Averages", "1"), xNode);
          }
      }
    private static void ConvertFrom237To238(XmlDocument doc)
    {
      foreach(string contextStr in chirp)
        foreach (XmlElement node in
          doc.SelectNodes(contextStr + "/DataResultConfig[@Name='RelativeLevel']"))
        {
          XmlElement relLevel = SchemaTransformerHelper.CopyElement(node,doc, "RelativeLevel");
          // AppendChild moves the two settings out of the measurement and into the new
          // RelativeLevel result, so they are not left behind.
          relLevel.AppendChild(node.ParentNode.SelectSingleNode("RelativeFrequencyDisplayUnit"));
          relLevel.AppendChild(node.ParentNode.SelectSingleNode("RelativeLevelFrequency"));
          node.ParentNode.InsertAfter(relLevel,node);
          // The copy sits right after the original before the original is removed, so the result
          // keeps its position.
          relLevel.ParentNode.RemoveChild(node);
          }
    }
    private static void ConvertFrom238To239(XmlDocument doc)
    {
      // Intermodulation measurements become ImdResult and distortion measurements become
      // DistProdResult.
      MoveDisplayChannel(new[] {"//DfdMeasurement", "//ModDistMeasurement", "//Smpte"}, doc, "ImdResult");
      MoveDisplayChannel(new[] {"//DistortionMeasurement"}, doc, "DistProdResult");
    } 

    static void MoveDisplayChannel(string[] context, XmlDocument doc, string resultName)
    {
      foreach (string contextStr in context)
      foreach (XmlElement node in doc.SelectNodes(contextStr))
        {
          // The measurement's single DisplayChannel is copied into every result, and the original
          // is removed only once all results have their copy.
          XmlNode displayChannel = node.SelectSingleNode("DisplayChannel");
          
          foreach (XmlElement resultBase in node.SelectNodes("ResultBase"))
            {
            XmlElement ele = SchemaTransformerHelper.CopyElement(resultBase, doc, resultName);
            // Each ResultBase becomes a result of the given name carrying its own copy of
            // DisplayChannel, in the same position.
            ele.AppendChild(SchemaTransformerHelper.CopyElement(displayChannel));
            resultBase.ParentNode.InsertAfter(ele, resultBase);
            ele.ParentNode.RemoveChild(resultBase);
            }
          
          node.RemoveChild(displayChannel);
        }
    }

    private static void ConvertFrom239To240(XmlDocument doc)
      {
      foreach (XmlElement node in doc.SelectNodes("//MetadataField/FieldName"))
        {
        // Exact match only; this completes the rename of the merged HDCP field from
        // ConvertFrom229To230Beta.
        if (node.InnerText == "HdmiHdcpState")
          {
          //rename duplicate Hdcp handling bits
          node.InnerText = "HdmiHdcpAuth";
          }
        }
      }

    private static void ConvertFrom240To241(XmlDocument doc)
      {
        foreach (XmlElement node in doc.SelectNodes("//AcousticResponse"))
        {
        // Every AcousticResponse starts with no smoothing.
        node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Smoothing", "None"));
        }
      }
    private static void ConvertFrom241To242(XmlDocument doc)
      {
      foreach(XmlElement node in doc.SelectNodes("//SequenceProperties"))
        {

        // The pass/fail flag is off, followed by its AuxControl and an initial-state control, all
        // created with false.
        var passed = SchemaTransformerHelper.MakeSimpleElement(doc, "AuxControlForPassFailEnabled", "false");
        node.AppendChild(passed);
        node.AppendChild(
          SchemaTransformerHelper.MakeAuxControlElement(doc, "AuxControlForPassFail", false));
        node.AppendChild(
          SchemaTransformerHelper.MakeAuxControlElement(doc, "AuxControlOutInitialState", false));
        }
      }

    private static void ConvertFrom242To243(XmlDocument doc)
      {
      foreach (string contextStr in new[] {"//DimMeasurement" })
        foreach (XmlElement node in doc.SelectNodes(contextStr))
        {
          // Same conversion as MoveDisplayChannel, applied to DimMeasurement with the result name
          // ImdResult.
          XmlNode displayChannel = node.SelectSingleNode("DisplayChannel");

          foreach (XmlElement resultBase in node.SelectNodes("ResultBase"))
            {
            XmlElement ele = SchemaTransformerHelper.CopyElement(resultBase, doc, "ImdResult");
            ele.AppendChild(SchemaTransformerHelper.CopyElement(displayChannel));
            resultBase.ParentNode.InsertAfter(ele, resultBase);
            ele.ParentNode.RemoveChild(resultBase);
            }

          node.RemoveChild(displayChannel);
        }
      }
    private static void ConvertFrom243To244(XmlDocument doc)
      {
        foreach (XmlElement node in doc.SelectNodes("//GraphLimits"))
        {
          XmlNode panelToMove = node.ParentNode;
          // Each GraphLimits moves to directly after its parent's ActiveAcquisition.
          XmlNode afterPanel = panelToMove.SelectSingleNode("ActiveAcquisition");

          if (afterPanel == null)
          {
            // This panel to move does not have an aquisition panel to move it after, so just remove it with no move
            panelToMove.RemoveChild(node);
            continue;
          }
       
          panelToMove.InsertAfter(node, afterPanel);
        }
      //Rename Result base to fix duplicate chain names in diagnostic signal path and freq response diagnostics.
      foreach (XmlElement node in doc.SelectNodes("//DiagnosticDataResultConfig"))
        {
        // Both diagnostic result configs are renamed to ResultBase.
        SchemaTransformerHelper.RenameNode(node, "ResultBase", false);
        }
      foreach (XmlElement node in doc.SelectNodes("//FreqMonitorDataResultConfig"))
        {
        SchemaTransformerHelper.RenameNode(node, "ResultBase", false);
        }
      }
    private static void ConvertFrom244To245(XmlDocument doc)
      {
      foreach (XmlElement node in doc.SelectNodes("//RefLevelsThdNMeter"))
        {
        // The channel's upper limit comes from the sibling TargetDistortion, so a target of 1.0
        // gives each channel an UpperLimit of 1.0.
        double distortionThreshold = XmlProtectedDocument.ParseDouble(node.ParentNode.SelectSingleNode("TargetDistortion").InnerText);
        XmlNode channelsNode = node.SelectSingleNode("RefLevelsThdNMeterChannels");
        foreach (XmlElement channelMember in channelsNode.SelectNodes("RefLevelsThdNMeterChannel"))
          {
          //Not in previous version so always start with default settings
          XmlElement lowerLimit = SchemaTransformerHelper.MakeSimpleElement(doc, "LowerLimit", XmlProtectedDocument.DoubleToXmlString(double.NaN));
          channelMember.AppendChild(lowerLimit);
          XmlElement upperLimit = SchemaTransformerHelper.MakeSimpleElement(doc, "UpperLimit", XmlProtectedDocument.DoubleToXmlString(distortionThreshold));
          channelMember.AppendChild(upperLimit);
          SchemaTransformerHelper.RenameNode(channelMember, "MeterChannel", false);
          }
        SchemaTransformerHelper.RenameNode(channelsNode, "MeterChannels", false);
        XmlNode trackNode = node.SelectSingleNode("TrackFirstCh");
        node.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "EnableUpperLimit", "true"), trackNode);
        // Both inserts use TrackFirstCh as the anchor, so the later one sits closer to it. The
        // order becomes TrackFirstCh, EnableLowerLimit, EnableUpperLimit.
        node.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "EnableLowerLimit", "false"), trackNode);
        
        //Change RefLevelsThdNMeter to Meter
        SchemaTransformerHelper.RenameNode(node, "Meter", false);
        }
      }

    private static void ConvertFrom245To246(XmlDocument doc)
      {
      foreach (XmlElement node in doc.SelectNodes("//TimedomainDiagnosticResult"))
        {
        // Diagnostic time-domain results that ConvertFrom221To222 created under this name are
        // renamed to MonitorDataResultConfig.
        SchemaTransformerHelper.RenameNode(node, "MonitorDataResultConfig", false);
        }
      }
    private static void Bring2_4Beta1UpToMain(XmlDocument doc, IList<int> alreadyConverted)
      {
      // Each step runs only if its starting version is not yet in alreadyConverted, and that
      // version is then added, so a step already recorded is skipped. The caller's list is changed
      // in place. Example: if 214 and 215 are already listed, those two steps are skipped and the
      // rest run.
      if (!alreadyConverted.Contains(214))
        {
        ConvertFrom214To215(doc);
        alreadyConverted.Add(214);
        }

      if (!alreadyConverted.Contains(215))
        {
        ConvertFrom215To216(doc);
        alreadyConverted.Add(215);
        }

      if (!alreadyConverted.Contains(216))
        {
        ConvertFrom216To217(doc);
        alreadyConverted.Add(216);
        }

      if (!alreadyConverted.Contains(217))
        {
        ConvertFrom217To218(doc);
        alreadyConverted.Add(217);
        }

      if (!alreadyConverted.Contains(218))
        {
        ConvertFrom218To219(doc);
        alreadyConverted.Add(218);
        }

      if (!alreadyConverted.Contains(219))
        {
        ConvertFrom219To220(doc);
        alreadyConverted.Add(219);
        }

      // Only these ten steps are brought forward; versions 220, 222, 223 and 225 to 227 are not
      // run here.
      if (!alreadyConverted.Contains(221))
        {
        ConvertFrom221To222(doc);
        alreadyConverted.Add(221);
        }

      if (!alreadyConverted.Contains(224))
        {
        ConvertFrom224To225(doc);
        alreadyConverted.Add(224);
        }

      if (!alreadyConverted.Contains(228))
        {
        ConvertFrom228To229(doc);
        alreadyConverted.Add(228);
        }

      if (!alreadyConverted.Contains(229))
        {
        ConvertFrom229To230(doc);
        alreadyConverted.Add(229);
        }
      }

      private static void ConvertFrom246To247(XmlDocument doc)
      {
      // Maps each measurement kind to its prefix, so DfdDistortionProductRatio under
      // DfdMeasurement becomes the shared name DistortionProductRatio.
      ReplaceInvalidDistortionProductRatio(doc, "DfdMeasurement", "Dfd");
      ReplaceInvalidDistortionProductRatio(doc, "ModDistMeasurement", "Mod");
      ReplaceInvalidDistortionProductRatio(doc, "Smpte", "Smpte");
      }

      private static void ReplaceInvalidDistortionProductRatio(XmlDocument doc, string measName, string prefix)
      {
      // The value to replace is the prefix followed by DistortionProductRatio.
      var invalidValue = $"{prefix}DistortionProductRatio";

      // Only ActiveMeasurement elements directly under the named measurement whose text matches
      // exactly are rewritten.
      foreach (XmlElement node in doc.SelectNodes($"//{measName}/ActiveMeasurement"))
          {
          if (node.InnerText == invalidValue)
            {
            node.InnerText = "DistortionProductRatio";
            }
          }
      }
      }
  }
