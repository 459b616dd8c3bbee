/*
 * Upgrades a project's XML document one schema step at a time, from 275 toward 315.
 * TransformVersion reads the major version number and runs the single conversion method for it,
 * and that method edits the XmlDocument in place through XPath queries and
 * SchemaTransformerHelper. Later steps build on earlier ones. For example, several generator kinds
 * become squarewave generators over several steps, and each step adds the elements (generator
 * type, phase fields, channel mappings, selected channel) that later steps select or insert next
 * to. At 291 the steps of two diverging lines are replayed together. Steps that drop or reset user
 * settings report through the warning delegate passed in.
 */
using DalleVex.API;
using static DalleVex.FenmeVio.State.Facade.OmManager;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Core;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;

namespace DalleVex.FenmeVio.UserModel.Schema
{
  internal class SchemaTransformer_Version_2_5 : SchemaTransformerBase
  {
    /// <summary>
    /// Element name and Name attribute given to every generator converted into a squarewave
    /// generator by the sinusoidal-to-square helpers and the 294 to 295 rename.
    /// </summary>
    private const string sqwaveGenName = "SquarewaveGenerator";

    /// <summary>
    /// Lowest and highest schema numbers this transformer declares. The switch below also handles
    /// 313 and 314.
    /// </summary>
    public override int MinVer => 275;
    public override int MaxVer => 313;

    /// <summary>
    /// Each call performs exactly one step, chosen by state.Version.Major, and mutates state.XmlDoc
    /// in place. Nothing here changes state.Version. Several steps depend on elements that earlier
    /// steps created, so they are only correct when applied in ascending order.
    /// </summary>
    public override void TransformVersion(ProjectFileState state, IList<int> alreadyConverted, ProjectConversionLogMessageHandler transformWarningDel)
    {
      // derived classes should call the appropriate conversion methods based on the current version number
      var doc = state.XmlDoc;

      // A major version with no case, such as 277, 278 or 281, matches nothing, and the document
      // is left unchanged by this call.
      switch (state.Version.Major)
      {
        case 275:
          ConvertFrom275To276(doc, transformWarningDel);
          break;
        case 276:
          ConvertFrom276To277(doc);
          break;
        case 279:
          ConvertFrom279To280(doc);
          break;
        case 280:
          ConvertFrom280To281(doc);
          break;
        case 282:
          ConvertFrom282To283(doc);
          break;
        case 283:
          ConvertFrom283To284(doc);
          break;
        case 284:
          ConvertFrom284To285(doc);
          break;
        case 285:
          ConvertFrom285To286(doc);
          break;

        // Explaination on conversion steps for this version 
        // * Up to an including version 285 -- conversion steps are shared by both development and main branches
        // ** After version 285, there's no direct upgrade route. Two versions created at 285:
        // 1. Main (286+) introduced 'WaveFilePathArray'.
        // 2. Development (288+) added 'SpdifOutput/FullScaleVoltageRatio'
        // Together, we'll need to do integration at 291, by including all ConvertFrom step items between 286 to 291.
        case 286:
          ConvertFrom286To287(doc);
          break;
        case 287:
          ConvertFrom287To288(doc);
          break;
        case 288:
          ConvertFrom288To289(doc);
          break;
        case 289:
          ConvertFrom289To290(doc);
          break;
        case 290:
          ConvertFrom290To291(doc);
          break;

        case 291: // Integrated version -- where the WaveFilePathArray exists with FullScaleVoltageRatio together
          // A 291 document gets the five main-line steps for 286 through 290 replayed in one call,
          // in their original order, through Branch_ConvertMultipleAfterIntegrate.
          Branch_ConvertMultipleAfterIntegrate(doc, transformWarningDel);
          break;
        case 292:
          ConvertFrom292To293(doc);
          break;
        case 293:
          ConvertFrom293To294(doc);
          break;
        case 294:
          ConvertFrom294To295(doc);
          break;
        case 295:
          ConvertFrom295To296(doc);
          break;
        case 296:
          ConvertFrom296To297(doc);
          break;
        case 297:
          ConvertFrom297To298(doc);
          break;
        case 298:
          ConvertFrom298To299(doc);
          break;
        case 299:
          ConvertFrom299To300(doc);
          break;
        case 300:
          ConvertFrom300To301(doc);
          break;
        case 301:
          ConvertFrom301To302(doc);
          break;
        case 302:
          ConvertFrom302To303(doc);
          break;
        case 303:
          ConvertFrom303To304(doc);
          break;
        case 304:
          ConvertFrom304To305(doc);
          break;
        case 305:
          // Step 305 adds the custom report elements, including ShowAutoSaveDisplayType, which
          // step 307 then deletes again.
          Branch_ConvertCustomReports(doc);
          break;
        case 306:
          ConvertFrom306To307(doc);
          break;
        case 307:
          ConvertFrom307To308(doc);
          break;
        case 308:
          ConvertFrom308To309(doc, transformWarningDel);
          break;
        case 309:
          ConvertFrom309To310(doc);
          break;
        case 310:
          ConvertFrom310To311(doc);
          break;
        case 311:
          ConvertFrom311To312(doc, transformWarningDel);
          break;
        case 312:
          ConvertFrom312To313(doc);
          break;
        case 313:
          ConvertFrom313To314(doc);
          break;
        case 314:
          ConvertFrom314To315(doc);
          break;
      }
    }

    #region From 314 -> 315

    /// <summary>
    /// Shifts every ScopeFft DelayTime by a fixed 0.25. For example, a stored 0.1 becomes 0.35. The
    /// value is parsed and written back through XmlProtectedDocument, so the text keeps that
    /// class's number format.
    /// </summary>
    private static void ConvertFrom314To315(XmlDocument doc)
    {
      var nodes = doc.SelectNodes("//ScopeFft/DelayTime");
      foreach (XmlNode node in nodes)
      {
        var val = XmlProtectedDocument.ParseDouble(node.InnerText);
        val += 0.25;
        node.InnerText = XmlProtectedDocument.DoubleToXmlString(val);
      }
    }

    #endregion

    #region From 313 -> 314

    /// <summary>
    /// Rewrites crosstalk settling blocks only when they still hold the exact old default values.
    /// Any block the user changed is left alone. Each of the three loops requires every child it
    /// reads to exist; a missing one makes SelectSingleNode return null and the InnerText access
    /// throws.
    /// </summary>
    private static void ConvertFrom313To314(XmlDocument doc)
    {
      foreach (XmlElement node in doc.SelectNodes("//CrosstalkChannelSweep/Settling"))
      {
        var updateSettings = false;

        string delayTime = node.SelectSingleNode("./DelayTime").InnerText;
        string delayCycles = node.SelectSingleNode("./DelayCycles").InnerText;
        string algorithm = node.SelectSingleNode("./Algorithm").InnerText;
        string enabled = node.SelectSingleNode("./Enabled").InnerText;
        string averagingTime = node.SelectSingleNode("./AveragingTime").InnerText;

        // For the channel-sweep variant, the old defaults are DelayTime 0.02, DelayCycles 3,
        // Algorithm Average, Enabled true and AveragingTime 0.3. All five must match.
        // string.Compare is case-sensitive here, so "True" or "average" keeps the old settings.
        // The exact double comparisons work because "0.02" parsed with the invariant culture
        // yields the same double as the literal.
        if (double.TryParse(delayTime, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var delayTimeValue) && delayTimeValue == 0.02 &&
            int.TryParse(delayCycles, out var delayCyclesValue) && delayCyclesValue == 3 &&
            string.Compare(algorithm, "Average") == 0 &&
            string.Compare(enabled, "true") == 0 &&
            double.TryParse(averagingTime, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var averagingTimeValue) && averagingTimeValue == 0.3)
        {
          updateSettings = true;
        }

        if (updateSettings)
        {
          UpdateCrosstalkSettlingParams(node);
        }
      }

      // The all-to-one and plain crosstalk blocks share one rule. The old defaults are the Flat
      // algorithm with SettlingTime 0.08, SettlingCycles "3" (compared as text) and
      // PercentTolerance 1.0, plus the same delay and enabled values.
      foreach (XmlElement node in doc.SelectNodes("//CrosstalkAllToOne/Settling"))
      {
        var updateSettings = false;

        string delayTime = node.SelectSingleNode("./DelayTime").InnerText;
        string delayCycles = node.SelectSingleNode("./DelayCycles").InnerText;
        string algorithm = node.SelectSingleNode("./Algorithm").InnerText;
        string enabled = node.SelectSingleNode("./Enabled").InnerText;
        string settlingTime = node.SelectSingleNode("./SettlingTime").InnerText;
        string settlingCycles = node.SelectSingleNode("./SettlingCycles").InnerText;
        string percentTolerance = node.SelectSingleNode("./PercentTolerance").InnerText;

        if (double.TryParse(delayTime, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var delayTimeValue) && delayTimeValue == 0.02 &&
            int.TryParse(delayCycles, out var delayCyclesValue) && delayCyclesValue == 3 &&
            string.Compare(algorithm, "Flat") == 0 &&
            string.Compare(enabled, "true") == 0 &&
            double.TryParse(settlingTime, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var settlingTimeValue) && settlingTimeValue == 0.08 &&
            string.Compare(settlingCycles, "3") == 0 &&
            double.TryParse(percentTolerance, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var percentToleranceValue) && percentToleranceValue == 1.0)
        {
          updateSettings = true;
        }

        if (updateSettings)
        {
          UpdateCrosstalkSettlingParams(node);
        }
      }

      foreach (XmlElement node in doc.SelectNodes("//Crosstalk/Settling"))
      {
        var updateSettings = false;

        string delayTime = node.SelectSingleNode("./DelayTime").InnerText;
        string delayCycles = node.SelectSingleNode("./DelayCycles").InnerText;
        string algorithm = node.SelectSingleNode("./Algorithm").InnerText;
        string enabled = node.SelectSingleNode("./Enabled").InnerText;
        string settlingTime = node.SelectSingleNode("./SettlingTime").InnerText;
        string settlingCycles = node.SelectSingleNode("./SettlingCycles").InnerText;
        string percentTolerance = node.SelectSingleNode("./PercentTolerance").InnerText;

        if (double.TryParse(delayTime, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var delayTimeValue) && delayTimeValue == 0.02 &&
            int.TryParse(delayCycles, out var delayCyclesValue) && delayCyclesValue == 3 &&
            string.Compare(algorithm, "Flat") == 0 &&
            string.Compare(enabled, "true") == 0 &&
            double.TryParse(settlingTime, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var settlingTimeValue) && settlingTimeValue == 0.08 &&
            string.Compare(settlingCycles, "3") == 0 &&
            double.TryParse(percentTolerance, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var percentToleranceValue) && percentToleranceValue == 1.0)
        {
          updateSettings = true;
        }

        if (updateSettings)
        {
          UpdateCrosstalkSettlingParams(node);
        }
      }
    }
    /// <summary>
    /// Writes the new settling defaults as literal text. SettlingTime goes from 0.08 to "0.200" and
    /// SettlingCycles from 3 to "30". A channel-sweep block also changes from Average to Flat. The
    /// block must already contain all six children, including SettlingTime, SettlingCycles and
    /// PercentTolerance, even for the channel-sweep variant.
    /// </summary>
    private static void UpdateCrosstalkSettlingParams(XmlNode settlingParams)
    {
      settlingParams.SelectSingleNode("./DelayTime").InnerText = "0.02";
      settlingParams.SelectSingleNode("./DelayCycles").InnerText = "3";
      settlingParams.SelectSingleNode("./Algorithm").InnerText = "Flat";
      settlingParams.SelectSingleNode("./SettlingTime").InnerText = "0.200";
      settlingParams.SelectSingleNode("./SettlingCycles").InnerText = "30";
      settlingParams.SelectSingleNode("./PercentTolerance").InnerText = "1.0";
    }
    #endregion

    #region From 312 -> 313

    /// <summary>
    /// Replaces each squarewave generator inside DigitalErrorRate with a DigitalErrorGenerator
    /// copy. The copy is inserted right after the original, and the originals are all deleted in
    /// one pass after the loop.
    /// </summary>
    private static void ConvertFrom312To313(XmlDocument doc)
    {
      foreach (XmlElement elt in doc.SelectNodes("//DigitalErrorRate/SquarewaveGenerator"))
      {
        // The copy is trimmed, not the original, so the original still stands at the same place
        // when the copy is inserted after it.
        var newGen = SchemaTransformerHelper.CopyElement(elt, doc, "DigitalErrorGenerator");
        SchemaTransformerHelper.RenameNode(newGen.SelectSingleNode("./SquarewaveGeneratorType"), "DigitalGeneratorType", false);
        newGen.SetAttribute("Name", "DigitalErrorGenerator");

        // remove extra nodes not used for digital error generator
        string[] nodesToRemove = { "Frequency2", "PhaseDisplayUnit", "PhaseOffset", "OutputChannelMappings", "SelectedChannel" };
        // Each of these five children must be present in the copy; RemoveChild is given whatever
        // SelectSingleNode returns.
        foreach (string nodeToRemove in nodesToRemove)
        {
          var node = newGen.SelectSingleNode($"./{nodeToRemove}");
          newGen.RemoveChild(node);
        }

        // Placing the copy directly after the original keeps the generator at the same position
        // among its siblings once the original is deleted.
        elt.ParentNode.InsertAfter(newGen, elt);
      }

      SchemaTransformerHelper.DeleteNodes(doc, new[] { "//DigitalErrorRate/SquarewaveGenerator" });
    }

    #endregion

    #region From 311 -> 312

    private static void ConvertFrom311To312(XmlDocument doc, ProjectConversionLogMessageHandler tranformWarning)
    {
      foreach (XmlElement node in doc.SelectNodes("//AppendToExistingReportFile"))
      {
        // if append to report file is currently enabled and type is AutoGenerate, then 
        // disable append to report and log warning to the user
        bool appendToReport = XmlProtectedDocument.ParseBool(node.InnerText);
        // The file name type is read from a sibling element under the same parent, so every
        // AppendToExistingReportFile needs an AutoSaveReportFileNameType next to it.
        string autoSaveReportFileNameType = node.SelectSingleNode("../AutoSaveReportFileNameType").InnerText;

        // The comparison with "AutoGenerate" is exact. If appending is already false, nothing
        // changes and no warning is raised.
        if (appendToReport && autoSaveReportFileNameType == "AutoGenerate")
        {
          node.InnerText = XmlProtectedDocument.BoolToXmlString(false);
          tranformWarning(UserModelResources.AppendToAutoGeneratedReportDisabled);
        }
      }
    }

    #endregion

    #region From 310 -> 311

    /// <summary>
    /// Adds an FFTBandwidth child to every ScopeFft element. Because it is appended, it becomes the
    /// last child of each.
    /// </summary>
    private static void ConvertFrom310To311(XmlDocument doc)
    {
      // schema 311 introduces FFTBandwidth setting in the Scope spectrum measurement module. Create
      // a setting in the XML and set it to a default value of TrackSetup
      foreach (var node in doc.SelectNodes("//ScopeFft"))
      {
        var xmlNode = (XmlElement)node;
        xmlNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FFTBandwidth", "TrackSetup"));
      }
    }

    #endregion

    #region From 309 -> 310

    /// <summary>
    /// Each AppendedMeasurementStep gains a WfmHandle holding a single empty Null element. This is
    /// the same null-handle shape CreateArbWfmSettings builds.
    /// </summary>
    private static void ConvertFrom309To310(XmlDocument doc)
    {
      // iterate all relevant nodes and create a null waveform handle element
      foreach (XmlElement elt in doc.SelectNodes("//AppendedMeasurementStep"))
      {
        XmlElement elem = doc.CreateElement("WfmHandle"); // legacy name
        elem.AppendChild(doc.CreateElement("Null"));
        elt.AppendChild(elem);
      }
    }

    #endregion

    #region From 308 -> 309

    /// <summary>
    /// For each dynamic range generator that held a waveform blob, resets the waveform to a null
    /// handle, clears the metadata and sets the generator type back to Sine. It then warns with the
    /// owning measurement's name. The blobs themselves are deleted after the loop, because the loop
    /// navigates upward from each blob.
    /// </summary>
    private static void ConvertFrom308To309(XmlDocument doc, ProjectConversionLogMessageHandler transformWarningDel)
    {
      //remove blob element -- DA Sweep now supports running IFC with play blob.
      foreach (XmlElement elt in doc.SelectNodes("//DynamicRangeGenerator/ArbWfmSettings/WfmHandle/BlobHandle"))
      {
        // The Null element is added next to the blob inside WfmHandle; once the blob is deleted
        // below, Null is the handle's only child.
        elt.ParentNode.AppendChild(doc.CreateElement("Null"));

        //also need to clean up the metadata, as to be the same as freshly created SA DA Sweep.
        var metaDataNode = elt.ParentNode.ParentNode.SelectSingleNode("MetaData");
        // RemoveAll drops the attributes and children of the MetaData sibling inside
        // ArbWfmSettings, and a single Null child is then put back.
        metaDataNode.RemoveAll();
        metaDataNode.AppendChild(doc.CreateElement("Null"));

        //the last step is to actually reset the generator type. We need to be nice, although it'll give some confusions
        elt.ParentNode.ParentNode.ParentNode.SelectSingleNode("SquarewaveGeneratorType").InnerText = "Sine";

        // The ancestor chain runs blob, WfmHandle, ArbWfmSettings, DynamicRangeGenerator, then the
        // containing element. That last element must have a Name child for the warning text.
        var name = elt.ParentNode.ParentNode.ParentNode.ParentNode.SelectSingleNode("Name").InnerText;
        transformWarningDel(String.Format(DalleVex.FenmeVio.UserModel.Properties.UserModelResources.ProjectConversionMessage_RemovedDynRangeWfm, name));
      }
      // Each blob is removed only after the loop has finished, so the ParentNode chains used
      // inside the loop stay attached while it runs.
      SchemaTransformerHelper.DeleteNodes(doc, new[] { "//DynamicRangeGenerator/ArbWfmSettings/WfmHandle/BlobHandle" });
    }

    #endregion

    #region From 307 -> 308

    /// <summary>
    /// Adds a ReportStyle to every ReportInfo, then deletes ShowAutoSaveDisplayType. Every
    /// ReportInfo must contain AutoSaveReportFileFormat. Example: "Custom" becomes Pdf with style
    /// MsWord, and "Pdf" stays Pdf with style TelviRixDefault.
    /// </summary>
    private static void ConvertFrom307To308(XmlDocument doc)
    {
      // step 1 -- convert to new report style schema
      foreach (XmlElement elt in doc.SelectNodes("//ReportInfo"))
      {
        var typeElt = elt.SelectSingleNode("AutoSaveReportFileFormat");
        var styleName = "";
        // The old Custom format maps to Pdf with the MsWord style. Every other format keeps its
        // value and gets the TelviRixDefault style.
        if (typeElt.InnerText == "Custom")
        {
          // "Custom" is now Pdf with custom style (allowed previously; not previously recognized in UI)
          typeElt.InnerText = "Pdf";
          styleName = "MsWord";
        }
        else
        {
          styleName = "TelviRixDefault";
        }
        elt.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ReportStyle", styleName));
      }

      // step 2 -- remove obsolete fields
      SchemaTransformerHelper.DeleteNodes(doc, new[] { "//ReportInfo/ShowAutoSaveDisplayType" });
    }

    #endregion

    #region From 306 -> 307

    /// <summary>
    /// The squarewave conversion appends a SquarewaveGeneratorType of Sine or File first. That
    /// value is then overwritten with the old DigitalErrorRateGeneratorType text, and the old
    /// element is removed. Generators converted here are later split off again by the 312 to 313
    /// step when they sit under DigitalErrorRate.
    /// </summary>
    private static void ConvertFrom306To307(XmlDocument doc)
    {
      foreach (XmlNode node in doc.SelectNodes("//DigitalErrorRateGenerator"))
      {
        // Convert to squarewave generator, since DigitalErrorRateGenerator is no longer a valid generator name
        var gen = ConvertSinusoidalGenToSquare3(doc, node, sqwaveGenName);

        // in addition, update the square wave type, which has changed from the digital error specific values 
        // (sine, vamp, etc) to the more general square wave modes (sine, triangular, etc.)
        var dergType = gen.SelectSingleNode("DigitalErrorRateGeneratorType");
        gen.SelectSingleNode("SquarewaveGeneratorType").InnerText = dergType.InnerText;
        gen.RemoveChild(dergType);
      }
    }

    #endregion

    #region From 304 -> 305
    /// <summary>
    /// Every SinusoidalGenerator left anywhere in the document becomes a full squarewave generator,
    /// including channel mappings and SelectedChannel 0. The earlier steps converted only the ones
    /// under specific measurements.
    /// </summary>
    private static void ConvertFrom304To305(XmlDocument doc)
    {
      foreach(XmlNode node in doc.SelectNodes("//SinusoidalGenerator"))
      {
        ConvertSinusoidalGenToSquare3(doc, node, sqwaveGenName);
      }
    }
    #endregion

    #region From 303 -> 304

    /// <summary>
    /// Same full conversion as the next step, applied to every MolGenerator element.
    /// </summary>
    private static void ConvertFrom303To304(XmlDocument doc)
    {
      foreach (XmlNode node in doc.SelectNodes("//MolGenerator"))
      {
        ConvertSinusoidalGenToSquare3(doc, node, sqwaveGenName);
      }
    }

    /// <summary>
    /// Full conversion: renames the node, adds the squarewave fields and channel mappings, then
    /// adds SelectedChannel "0". Because the mappings were just appended, inserting after them
    /// places SelectedChannel last. The renamed node is returned because the rename yields a new
    /// node.
    /// </summary>
    private static XmlNode ConvertSinusoidalGenToSquare3(XmlDocument doc, XmlNode gen, string genName)
    {
      gen = ConvertSinusoidalGenToSquare2(doc, gen, genName);
      var outMaps = gen.SelectSingleNode("OutputChannelMappings");
      gen.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "SelectedChannel", "0"), outMaps);
      return gen;
    }
    #endregion

    #region From 302 -> 303

    /// <summary>
    /// Gives existing squarewave, stepped level sweep and dynamic range generators a
    /// SelectedChannel of 0, placed right after their OutputChannelMappings. If a generator has no
    /// mappings, InsertAfter with a null reference puts it first instead.
    /// </summary>
    private static void ConvertFrom302To303(XmlDocument doc)
    {
      // sqwvGen::SelectedChannel <- 0
      foreach (var generatorName in new[] { "SquarewaveGenerator", "SteppedLevelSweepGenerator", "DynamicRangeGenerator" })
      {
        foreach (XmlNode node in doc.SelectNodes($"//{generatorName}"))
        {
          var outMaps = node.SelectSingleNode("OutputChannelMappings");
          node.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "SelectedChannel", "0"), outMaps);
        }
      }

      // onscGen -> sqwvGen
      //   rename: OneSpecialChannelGenerator -> SquarewaveGenerator
      //   add: OutputChannelMappings
      //   move: SelectedChannel
      foreach (XmlNode node in doc.SelectNodes("//OneSpecialChannelGenerator"))
      {
        // This generator already had a SelectedChannel before OutputChannelMappings was appended.
        // Appending the existing node again moves it to the end, so it follows the mappings, as in
        // other generators.
        var gen = ConvertSinusoidalGenToSquare2(doc, node, sqwaveGenName);
        gen.AppendChild(gen.SelectSingleNode("SelectedChannel"));
      }
    }
    #endregion

    #region From 301 -> 302

    /// <summary>
    /// Rebuilds each SteppedLevelSweepGenerator. The new generator gets amplitude arrays, the moved
    /// channel, frequency and unit elements, and fresh arbitrary-waveform settings. It replaces the
    /// old one and then gets the squarewave fields. The sweep parameters come last, taken from the
    /// old node, which still holds them after being detached.
    /// </summary>
    private static void ConvertFrom301To302(XmlDocument doc)
    {
      foreach (XmlNode node in doc.SelectNodes("//SteppedLevelSweepGenerator"))
      {
        // Moving children out of node with AppendChild empties node as it goes, so each one must
        // exist there; only elements not moved stay behind on the detached node.
        XmlNode newGen = SchemaTransformerHelper.MakeNamedElement(doc, "SteppedLevelSweepGenerator", "SteppedLevelSweepGenerator");
        newGen.AppendChild(CreateAmplArray(doc, "AnalogAmpl", "AnalogOutputVoltsRms"));
        newGen.AppendChild(CreateAmplArray(doc, "DigitalAmpl", "DigitalOutputDbFs"));
        newGen.AppendChild(node.SelectSingleNode("ChannelsEnabled"));
        newGen.AppendChild(node.SelectSingleNode("FrequencyDisplayUnit"));
        newGen.AppendChild(node.SelectSingleNode("Frequency"));
        newGen.AppendChild(CreateArbWfmSettings(doc));
        node.ParentNode.ReplaceChild(newGen, node);

        // The new ArbWfmSettings holds a Null handle, not a BlobHandle, so the generator type
        // added here is always Sine. The name passed keeps the element and Name attribute as
        // SteppedLevelSweepGenerator.
        newGen = ConvertSinusoidalGenToSquare2(doc, newGen, "SteppedLevelSweepGenerator");
        // This moves the SteppedLevelSweepParams that the 282 to 283 step created, making it the
        // last child, after OutputChannelMappings.
        newGen.AppendChild(node.SelectSingleNode("SteppedLevelSweepParams"));
      }
    }

    /// <summary>
    /// Builds a default waveform block: null WfmHandle and MetaData, eight output mappings _0_ to
    /// _7_ alternating Left and Right, bit-exact off, zero start offsets, duration shown in seconds
    /// and DtsOutputSampleRate Auto.
    /// </summary>
    private static XmlNode CreateArbWfmSettings(XmlDocument doc)
    {
      var arbWfmSetting = SchemaTransformerHelper.MakeNamedElement(doc, "ArbWfmSettings", "ArbWfmSettings");

      var nullBlob = doc.CreateElement("WfmHandle");
      nullBlob.AppendChild(doc.CreateElement("Null"));
      arbWfmSetting.AppendChild(nullBlob);

      var nullMetaData = doc.CreateElement("MetaData");
      nullMetaData.AppendChild(doc.CreateElement("Null"));
      arbWfmSetting.AppendChild(nullMetaData);

      var channelMapsParent = SchemaTransformerHelper.MakeNamedElement(doc, "OutputChannelMappings", "OutputChannelMappings");
      for (int i = 0; i < 8; ++i)
      {
        var map = SchemaTransformerHelper.MakeSimpleElement(doc, $"_{i}_", i % 2 == 0 ? "Left" : "Right");
        channelMapsParent.AppendChild(map);
      }

      arbWfmSetting.AppendChild(channelMapsParent);
      arbWfmSetting.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "BitExact", "false"));
      arbWfmSetting.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "StartOffsetInSamples", "0"));
      arbWfmSetting.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "StartOffsetInSeconds", "0"));
      arbWfmSetting.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ShowDurationInSeconds", "true"));
      arbWfmSetting.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DtsOutputSampleRate", "Auto"));

      return arbWfmSetting;
    }

    /// <summary>
    /// Builds an Ampl element named by nameAttr that tracks the first channel and uses the given
    /// display unit. Its AmplArray holds eight entries _0_ to _7_, each 0.1.
    /// </summary>
    private static XmlNode CreateAmplArray(XmlDocument doc, string nameAttr, string displayUnit)
    {
      var ampl = SchemaTransformerHelper.MakeNamedElement(doc, "Ampl", nameAttr);
      ampl.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TrackFirst", "true"));
      ampl.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DisplayUnit", displayUnit));
      var amps = SchemaTransformerHelper.MakeNamedElement(doc, "AmplArray", "Amplitude");
      for (int i = 0; i < 8; ++i)
      {
        amps.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, $"_{i}_", "0.1"));
      }
      ampl.AppendChild(amps);
      return ampl;
    }
    #endregion

    #region From 300 -> 301
    /// <summary>
    /// Only generators directly under SinglePointPhaseMeasurement get the squarewave fields plus
    /// channel mappings; SelectedChannel is added for them by the 302 to 303 step.
    /// </summary>
    private static void ConvertFrom300To301(XmlDocument doc)
    {
      // if using "sinusoidal generator" for PHASE MEASUREMENT, change it to "squarewave generator"
      foreach (XmlNode node in doc.SelectNodes("//SinglePointPhaseMeasurement/SinusoidalGenerator"))
      {
        ConvertSinusoidalGenToSquare2(doc, node, sqwaveGenName);
      }
    }
    #endregion

    #region From 299 -> 300

    /// <summary>
    /// The generator keeps the DynamicRangeGenerator name but gains the squarewave fields and
    /// mappings. LevelRatio is then taken out and appended again, so it ends up after the new
    /// OutputChannelMappings instead of before the added elements.
    /// </summary>
    private static void ConvertFrom299To300(XmlDocument doc)
    {
      // the dynamic range generator gets the squarewave generator settings and channel mappings
      foreach (XmlNode node in doc.SelectNodes("//DynamicRangeGenerator"))
      {
        // note: rename call returns a new node, so must store references after renaming
        var derg = ConvertSinusoidalGenToSquare2(doc, node, "DynamicRangeGenerator");
        var levelRatio = derg.SelectSingleNode("LevelRatio");
        derg.RemoveChild(levelRatio);
        derg.AppendChild(levelRatio);
      }
    }

    /// <summary>
    /// Adds the squarewave fields through ConvertSinusoidalGenToSquare, then appends a fresh
    /// eight-channel mapping block. Callers must use the returned node, because the rename replaces
    /// the one passed in.
    /// </summary>
    private static XmlNode ConvertSinusoidalGenToSquare2(XmlDocument doc, XmlNode gen, string genName)
    {
      var newSqwv = ConvertSinusoidalGenToSquare(doc, gen, genName);
      newSqwv.AppendChild(MakeChannelMappings(doc));
      return newSqwv;
    }
    #endregion

    #region From 298 -> 299

    /// <summary>
    /// Squarewave generators that exist before this step get their mappings here. Generators
    /// converted by later steps get them through ConvertSinusoidalGenToSquare2.
    /// </summary>
    private static void ConvertFrom298To299(XmlDocument doc)
    {
      // 1. Add channel mappings node to the squarewave generator...
      foreach (XmlNode node in doc.SelectNodes($"//SquarewaveGenerator"))
      {
        node.AppendChild(MakeChannelMappings(doc));
      }
    }

    /// <summary>
    /// Even indexes map to Left and odd ones to Right. For example, _0_ is Left, _1_ is Right and
    /// _7_ is Right. It produces the same mapping block that CreateArbWfmSettings embeds.
    /// </summary>
    private static XmlNode MakeChannelMappings(XmlDocument doc)
    {
      // assume 8 channels, alternating L, R, L, R... -- classic behavior
      const int channelIndexMax = 8;
      var channelMapsParent = SchemaTransformerHelper.MakeNamedElement(doc, "OutputChannelMappings", "OutputChannelMappings");
      for (int i = 0; i < channelIndexMax; ++i)
      {
        string mapping = (i % 2) == 0 ? "Left" : "Right";
        var map = SchemaTransformerHelper.MakeSimpleElement(doc, $"_{i}_", mapping);
        channelMapsParent.AppendChild(map);
      }
      return channelMapsParent;
    }
    #endregion

    #region From 297 -> 298

    private static void ConvertFrom297To298(XmlDocument doc)
    {
      // if using "sinusoidal generator" for CMRR MEASUREMENT, change it to "squarewave generator"
      foreach (XmlNode node in doc.SelectNodes("//CmrrMeasurement/SinusoidalGenerator"))
      {
        ConvertSinusoidalGenToSquare(doc, node, sqwaveGenName);
      }

      foreach (XmlNode node in doc.SelectNodes("//CmrrIecMeasurement/SinusoidalGenerator"))
      {
        ConvertSinusoidalGenToSquare(doc, node, sqwaveGenName);
      }

      // if using "sinusoidal generator" for MAX OUTPUT MEASUREMENT, change it to "squarewave generator"
      foreach (XmlNode node in doc.SelectNodes("//MaxOutput/SinusoidalGenerator"))
      {
        ConvertSinusoidalGenToSquare(doc, node, sqwaveGenName);
      }
    }

    #endregion

    #region From 296 -> 297

    private static void ConvertFrom296To297(XmlDocument doc)
    {
      // if using "sinusoidal generator" for MEASURING SNR, change it to "squarewave generator"
      foreach (XmlNode node in doc.SelectNodes("//SnrMeasurement/SinusoidalGenerator"))
      {
        ConvertSinusoidalGenToSquare(doc, node, sqwaveGenName);
      }

      // if using "sinusoidal generator" for MEASURING DISTORTION, change it to "squarewave generator"
      foreach (XmlNode node in doc.SelectNodes("//DistortionMeasurement/SinusoidalGenerator"))
      {
        ConvertSinusoidalGenToSquare(doc, node, sqwaveGenName);
      }
    }

    /// <summary>
    /// Renames the generator, sets its Name attribute and appends four squarewave fields: type, a
    /// second frequency of 1000.0, a Degrees phase unit and a 0.0 phase offset. This matches what
    /// the 295 to 296 step gave existing squarewave generators, so converted and native ones have
    /// the same shape.
    /// </summary>
    private static XmlNode ConvertSinusoidalGenToSquare(XmlDocument doc, XmlNode gen, string newName)
    {
      // The rename returns a new node; gen is reassigned so the following edits reach the node
      // that is actually in the document.
      gen = SchemaTransformerHelper.RenameNode(gen, newName, false);
      gen.Attributes["Name"].InnerText = newName;
      // The type is File when the generator carries a waveform blob under
      // ArbWfmSettings/WfmHandle, and Sine otherwise, such as when the handle holds only Null.
      var squareType = gen.SelectSingleNode("ArbWfmSettings/WfmHandle/BlobHandle") != null ? "File" : "Sine";
      gen.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SquarewaveGeneratorType", squareType));
      gen.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Frequency2", "1000.0"));
      gen.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "PhaseDisplayUnit", "Degrees"));
      gen.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "PhaseOffset", "0.0"));
      return gen;
    }
    #endregion

    #region From 295 -> 296

    /// <summary>
    /// Generators renamed to SquarewaveGenerator in the 294 to 295 step get these three fields
    /// here. Later conversions add the same fields themselves through ConvertSinusoidalGenToSquare.
    /// </summary>
    private static void ConvertFrom295To296(XmlDocument doc)
    {
      // 1. Need Frequency2 attribute (for left / right phase measurement) -- target square wave generator ONLY
      foreach (var node in doc.SelectNodes("//SquarewaveGenerator"))
      {
        var generator = (XmlNode)node;
        generator.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Frequency2", "1000.0"));
        generator.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "PhaseDisplayUnit", "Degrees"));
        generator.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "PhaseOffset", "0.0"));
      }
    }

    #endregion

    #region From 294 -> 295

    /// <summary>
    /// First renames the reference-level sinusoidal generator and gives it type Sine. The second
    /// loop then covers every squarewave generator, including the ones just renamed, and switches
    /// the type to File where a waveform blob is present. Each such generator must already have a
    /// SquarewaveGeneratorType child.
    /// </summary>
    private static void ConvertFrom294To295(XmlDocument doc)
    {
      foreach (var node in doc.SelectNodes("//ReferenceLevels/SinusoidalGenerator"))
      {
        var newNode = SchemaTransformerHelper.RenameNode((XmlNode)node, sqwaveGenName, false);
        newNode.Attributes["Name"].InnerText = sqwaveGenName;
        newNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SquarewaveGeneratorType", "Sine"));
      }

      foreach (XmlNode node in doc.SelectNodes("//SquarewaveGenerator"))
      {
        if (node.SelectSingleNode("ArbWfmSettings/WfmHandle/BlobHandle") != null)
        {
          node.SelectSingleNode("SquarewaveGeneratorType").InnerText = "File";
        }
      }
    }

    #endregion

    #region From 293 -> 294

    /// <summary>
    /// Each BitErrorMeters element is renamed to Meter, and its BitErrorAnalysisType child, which
    /// must exist, is removed from the renamed node.
    /// </summary>
    private static void ConvertFrom293To294(XmlDocument doc)
    {
      foreach (var node in doc.SelectNodes("//BitErrorMeters"))
      {
        var n = SchemaTransformerHelper.RenameNode((XmlNode)node, "Meter", false);
        n.RemoveChild(n.SelectSingleNode("BitErrorAnalysisType"));
      }
    }

    #endregion

    #region From 305 -> 306

    /// <summary>
    /// Every ReportInfo gains three children in this order: layout type DefaultWord, a
    /// CustomReportLayoutHandle holding only Null, and ShowAutoSaveDisplayType Default.
    /// </summary>
    private static void Branch_ConvertCustomReports(XmlDocument doc)
    {
      foreach (var node in doc.SelectNodes("//ReportInfo"))
      {
        var reportInfoNode = (XmlElement)node;
        // add custom report node
        reportInfoNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "CustomReportLayoutType", "DefaultWord"));
        // a null report object
        var nullReportObj = doc.CreateElement("CustomReportLayoutHandle");
        nullReportObj.AppendChild(doc.CreateElement("Null"));
        reportInfoNode.AppendChild(nullReportObj);

        reportInfoNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ShowAutoSaveDisplayType", "Default"));
      }
    }

    #endregion

    #region From 292 -> 293

    /// <summary>
    /// Moves each FullScaleVoltageRatio, which the 291 step appended under DigitalInput, to sit
    /// right after the SpdifOutput element of the signal path setup.
    /// </summary>
    private static void ConvertFrom292To293(XmlDocument doc)
    {
      foreach(XmlNode node in doc.SelectNodes("//FullScaleVoltageRatio"))
      {
        // The relative path climbs four ancestors from the ratio element and then descends into
        // SignalPathSetup. If that element is not found, the next line throws on its null parent.
        var spdifOutputElement = node.SelectSingleNode("../../../../SignalPathSetup/SpdifOutput");
        spdifOutputElement.ParentNode.InsertAfter(node, spdifOutputElement);
      }
    }

    #endregion

    #region From 290 -> 291

    /// <summary>
    /// Adds a measured level tolerance to each MOLSweep. 10^0.005 − 1 is about 0.01158 and is
    /// written with the invariant culture.
    /// </summary>
    private static void ConvertFrom290To291(XmlDocument doc)
    {
      // add the default measured level tolerance
      foreach (var node in doc.SelectNodes("//MOLSweep"))
      {
        var bnd = (XmlElement)node;
        var afterMe = bnd.SelectSingleNode("./GeneratorTolerance");
        double tolDb = Math.Pow(10.0, 0.005) - 1.0;
        string tolDbString = tolDb.ToString(CultureInfo.InvariantCulture);
        // Both inserts use the same anchor, so the second lands directly after GeneratorTolerance.
        // The final order is GeneratorTolerance, MeasuredLevelToleranceDisplayUnit,
        // MeasuredLevelTolerance. If GeneratorTolerance is missing, both go to the front.
        bnd.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "MeasuredLevelTolerance", tolDbString), afterMe);
        bnd.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "MeasuredLevelToleranceDisplayUnit", "ToleranceDb"), afterMe);
      }
    }

    #endregion

    #region From 289 -> 290

    /// <summary>
    /// This removes RegulateLevel only under ReferenceLevels; the same element added to MOLSweep by
    /// the 288 to 289 step stays.
    /// </summary>
    private static void ConvertFrom289To290(XmlDocument doc)
    {
      // remove legacy setting: ReferenceLevels/RegulateLevel
      SchemaTransformerHelper.DeleteNodes(doc, new[] { "//ReferenceLevels/RegulateLevel" });
    }

    #endregion

    #region Branch processing conversion #segment to accomodate integration at version 291

    /// <summary>
    /// The order matches the original 286 to 290 sequence of the other line. Each step adds
    /// elements independently of the others, and the generator-step insertion runs last.
    /// </summary>
    private static void Branch_ConvertMultipleAfterIntegrate(XmlDocument doc, ProjectConversionLogMessageHandler transformWarningDel)
    {
      Branch_ConvertFrom286To287_AfterIntegrateFromMain(doc);
      Branch_ConvertFrom287To288_AfterIntegrateFromMain(doc);
      Branch_ConvertFrom288To289_AfterIntegrateFromMain(doc, transformWarningDel);
      Branch_ConvertFrom289To290_AfterIntegrateFromMain(doc, transformWarningDel);

      Branch_ConvertFrom290To291_AfterIntegrateFromMain(doc);
    }

    #endregion

    #region From 290 -> 291

    // Sequence step -- need "EnableGenStepKind"
    private static void Branch_ConvertFrom290To291_AfterIntegrateFromMain(XmlDocument doc)
    {
      // For each sequence step list, TurnGeneratorOn is removed from every PromptStep, and the
      // results are folded into one flag. For example, prompt steps holding "false" and "true"
      // give an enabled generator step. The comparison with "true" is exact and case-sensitive.
      foreach (XmlElement stepListElement in doc.SelectNodes("//SequenceStepListElements"))
      {
        var hasOldGeneratorElement = false;
        var generatorEnabled = false;

        foreach (XmlElement oldPromptStep in stepListElement.SelectNodes("./PromptStep"))
        {
          var oldGeneratorElement = oldPromptStep.SelectSingleNode("./TurnGeneratorOn");
          if (oldGeneratorElement != null)
          {
            hasOldGeneratorElement = true;

            var currentState = oldGeneratorElement.InnerText;
            if (currentState == "true")
            {
              generatorEnabled = true;
            }

            oldPromptStep.RemoveChild(oldGeneratorElement);
          }
        }

        // A list with no old generator flag still gets a disabled generator step when it holds any
        // MeasurementStep.
        var hasMeasurementStep = stepListElement.SelectNodes("./MeasurementStep").Count > 0;

        if (hasOldGeneratorElement || hasMeasurementStep)
        {
          var genElement = CreateEnableGenStepNode(doc, stepListElement, generatorEnabled ?
            "true" :
            "false");
          if (genElement != null)
          {
            // Inserting after a null reference places the new step at the front of the list, ahead
            // of all existing steps.
            stepListElement.InsertAfter(genElement, null);
          }
        }
      }
    }
    /// <summary>
    /// Returns null when the list's context has no generator step name, so the caller then adds
    /// nothing. Otherwise it returns an EnableGeneratorStepKind element with a localized Name and
    /// the given Enabled text.
    /// </summary>
    private static XmlElement CreateEnableGenStepNode(XmlDocument doc, XmlElement stepList, string enabled)
    {
      var stepName = GetGeneratorStepName(stepList);
      if (String.IsNullOrEmpty(stepName))
      {
        return null;
      }

      var stepElement = doc.CreateElement("EnableGeneratorStepKind");
      stepElement.SetAttribute("Name", "EnableGeneratorStep");
      stepElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Name", stepName));
      stepElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Enabled", enabled));
      return stepElement;
    }

    /// <summary>
    /// The context name is the Name attribute of the list's grandparent, which must exist, or the
    /// lookup throws.
    /// </summary>
    private static string GetSequenceStepParentContextName(XmlNode stepListNode)
    {
      return stepListNode.ParentNode.ParentNode.Attributes["Name"].InnerText;
    }

    /// <summary>
    /// Maps the owning measurement's Name attribute to a localized step name. ThdNRespSweep gets
    /// the sweep variant, each listed single-point context gets the plain generator-on name, and
    /// any other context gets an empty string.
    /// </summary>
    private static string GetGeneratorStepName(XmlNode stepListNode)
    {
      var context = GetSequenceStepParentContextName(stepListNode);

      switch (context)
      {
        case "SignalPathDiagnostics":
        case "DistortionMeasurement":
        case "ReferenceLevels":
        case "CrosstalkAllToOne":
        case "Crosstalk":
        case "Multitone":
        case "DigitalErrorRate":
        case "LevelMeasurement":
        case "FrequencyMeasurement":
        case "Measurement Recorder":
        case "ImdMeasurement":
        case "DimMeasurement":
        case "SinglePointPhaseMeasurement":
        case "Metadata Log":
        case "ScopeFft":
          return ResourceService.GetString(ResourceString.GeneratorOnStepName);
        case "ThdNRespSweep":
          return ResourceService.GetString(ResourceString.SweepGeneratorOnStepName);
        default:
          return string.Empty;
      }
    }
    #endregion

    #region From 289 -> 290
    /// <summary>
    /// Adds a Signal element to each Multitone, copied from its generator's ExternalSignal. The
    /// ExternalSignal element stays in place. Enum.Parse is case-sensitive and throws for text that
    /// is not a MultitoneSignalType name.
    /// </summary>
    private static void Branch_ConvertFrom289To290_AfterIntegrateFromMain(XmlDocument doc, ProjectConversionLogMessageHandler warnings)
    {
      // basically, convert ExternalSignal to Signal... 
      foreach (XmlElement multitoneElement in doc.SelectNodes("//Multitone"))
      {
        var externalSignalElement = multitoneElement.SelectSingleNode("./MultitoneGenerator/ExternalSignal");
        var externalSignal = (MultitoneSignalType)Enum.Parse(typeof(MultitoneSignalType), externalSignalElement.InnerText);
        // NotchJig has no equivalent and becomes Ansi. The warning names Ansi through its
        // localized resource string, and one warning is raised per converted element.
        if (externalSignal == MultitoneSignalType.NotchJig)
        {
          externalSignal = MultitoneSignalType.Ansi;
          warnings(String.Format(UserModelResources.MultitoneSignalConversionWarning,
            ResourceService.GetString(externalSignal)));
        }

        multitoneElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Signal", externalSignal.ToString()));
      }
    }
    #endregion

    #region From 288 -> 289
    /// <summary>
    /// Same conversion as for Multitone, applied to SteppedFrequencySweep with the
    /// FrequencySweepSignalType enum. NotchJig again becomes Ansi and raises a warning.
    /// </summary>
    private static void Branch_ConvertFrom288To289_AfterIntegrateFromMain(XmlDocument doc, ProjectConversionLogMessageHandler warnings)
    {
      // basically, convert ExternalSignal to Signal... 
      foreach (XmlElement steppedFreqSweep in doc.SelectNodes("//SteppedFrequencySweep"))
      {
        var externalSignalElement = steppedFreqSweep.SelectSingleNode("./SteppedFrequencyGenerator/ExternalSignal");
        var externalSignal = (FrequencySweepSignalType)Enum.Parse(typeof(FrequencySweepSignalType), externalSignalElement.InnerText);
        if (externalSignal == FrequencySweepSignalType.NotchJig)
        {
          externalSignal = FrequencySweepSignalType.Ansi;
          warnings(String.Format(UserModelResources.SteppedFreqSweepSignalConversionWarning,
            ResourceService.GetString(externalSignal)));
        }

        steppedFreqSweep.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Signal", externalSignal.ToString()));
      }
    }
    /// <summary>
    /// Appends the level regulation settings to every MOLSweep and every ReferenceLevels element.
    /// </summary>
    private static void ConvertFrom288To289(XmlDocument doc)
    {
      foreach (XmlElement node in doc.SelectNodes("//MOLSweep"))
      {
        AddLinearRegulationElements(node, doc);
      }

      foreach (XmlElement node in doc.SelectNodes("//ReferenceLevels"))
      {
        AddLinearRegulationElements(node, doc);
      }
    }

    /// <summary>
    /// Defaults written: regulation off, an analog target of 1.0 in AnalogInputVoltsRms, and a
    /// digital target of -20.0 in DigitalInputRmsDbFs.
    /// </summary>
    private static void AddLinearRegulationElements(XmlElement element, XmlDocument doc)
    {
      element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RegulateLevel", "false"));
      element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TargetLevelDisplayUnitAnalog", "AnalogInputVoltsRms"));
      element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TargetLevelAnalog", "1.0"));
      element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TargetLevelDisplayUnitDigital", "DigitalInputRmsDbFs"));
      element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TargetLevelDigital", "-20.0"));
    }
    #endregion

    #region From 287 -> 288
    /// <summary>
    /// Each DigitalInput gets a FullScaleVoltageRatio of 1.0 as its last child; the 292 to 293 step
    /// moves it under the signal path setup.
    /// </summary>
    private static void Branch_ConvertFrom287To288_AfterIntegrateFromMain(XmlDocument doc)
    {
      foreach (XmlElement digInElement in doc.SelectNodes("//DigitalInput"))
      {
        var defaultRatio = SchemaTransformerHelper.MakeSimpleElement(doc, "FullScaleVoltageRatio", "1.0");
        digInElement.AppendChild(defaultRatio);
      }
    }

    #endregion

    #region From 286 -> 287
    /// <summary>
    /// Inserts an empty wave file path array directly after each
    /// ChannelArrayByConnector_ChannelEnabledKind element, inside the same parent.
    /// </summary>
    private static void Branch_ConvertFrom286To287_AfterIntegrateFromMain(XmlDocument doc)
    {
      // main version created a new element at original 286. Hook in here for version 291...
      foreach (XmlElement channelEnabledElement in doc.SelectNodes("//ChannelArrayByConnector_ChannelEnabledKind"))
      {
        channelEnabledElement.ParentNode.InsertAfter(MakeWaveFilePathArray(doc), channelEnabledElement);
      }
    }
    /// <summary>
    /// Builds a named WaveFilePathArray with sixteen children, File0 to File15, each holding empty
    /// text.
    /// </summary>
    internal static XmlElement MakeWaveFilePathArray(XmlDocument doc)
    {
      var namedParent = SchemaTransformerHelper.MakeNamedElement(doc, "WaveFilePathArray", "WaveFilePathArray");
      for (int i = 0; i < 16; ++i)
      {
        // one empty file path per channel
        namedParent.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, $"File{i}", string.Empty));
      }
      return namedParent;
    }

    /// <summary>
    /// Every DolbyDigitalFileInfo gains a SampleRate of 48000.
    /// </summary>
    private static void ConvertFrom287To288(XmlDocument doc)
    {
      foreach (XmlElement node in doc.SelectNodes("//DolbyDigitalFileInfo"))
      {
        var sampleRate = SchemaTransformerHelper.MakeSimpleElement(doc, "SampleRate", "48000");
        node.AppendChild(sampleRate);
      }
    }

    private static void ConvertFrom286To287(XmlDocument doc)
    {
      // changes:
      // + SerialRxVars1::SampleRateDisplay -> <SignalPathSetup><SerialRxVars Name="SerialRxVars1"><SampleRateUnit>Hertz</SampleRateUnit>
      // + SerialRxVars2::SampleRateDisplay -> <SignalPathSetup><SerialRxVars Name="SerialRxVars2"><SampleRateUnit>Hertz</SampleRateUnit>
      // + SerialTxVars::SampleRateDisplay  -> <SignalPathSetup><SerialTxVars><SampleRateUnit>Hertz</SampleRateUnit>

      InsertSerialSampleRateUnit(doc, "SerialRxVars[@Name='SerialRxVars1']");
      InsertSerialSampleRateUnit(doc, "SerialRxVars[@Name='SerialRxVars2']");
      InsertSerialSampleRateUnit(doc, "SerialTxVars");

      // changes:
      // + SignalPathSetup::DigitalOutputDither -> SignalPathSetup::SerialTxVars::Dither
      // + SignalPathSetup::DcCoupled           -> SignalPathSetup::SerialRx{1|2}Vars::DcCoupled
      foreach (XmlElement node in doc.SelectNodes("//SignalPathSetup"))
      {
        // One DcCoupled value is copied into both receiver blocks, so both receivers start with
        // the same coupling.
        var digitalOutputDither = node.SelectSingleNode("./DigitalOutputDither").InnerText;
        var dcCoupled = node.SelectSingleNode("./DcCoupled").InnerText;
        node.SelectSingleNode("./SerialTxVars").AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Dither", digitalOutputDither));
        node.SelectSingleNode("./SerialRxVars[@Name='SerialRxVars1']").AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DcCoupled", dcCoupled));
        node.SelectSingleNode("./SerialRxVars[@Name='SerialRxVars2']").AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DcCoupled", dcCoupled));
      }
    }

    /// <summary>
    /// Puts a SampleRateUnit of Hertz immediately before each matching SampleRate, inside the same
    /// serial block. A serial block without SampleRate gets no unit.
    /// </summary>
    private static void InsertSerialSampleRateUnit(XmlDocument doc, string parentSerialElementName)
    {
      foreach (var serialElt in doc.SelectNodes($"//{parentSerialElementName}/SampleRate"))
      {
        var xmlNode = (XmlElement)serialElt;
        // insert legacy "Hz" unit as default
        var oldSampleRateUnitElt = SchemaTransformerHelper.MakeSimpleElement(doc, "SampleRateUnit", "Hertz");
        xmlNode.ParentNode.InsertBefore(oldSampleRateUnitElt, xmlNode);
      }
    }
    #endregion

    #region From 285 -> 286
    /// <summary>
    /// Every MlpFileInfo gains four defaults: 7 channels, 1 LFE channel, 48000 sample rate and
    /// SurroundEx off.
    /// </summary>
    private static void ConvertFrom285To286(XmlDocument doc)
    {
      foreach (var node in doc.SelectNodes("//MlpFileInfo"))
      {
        var mlpParamNode = (XmlElement)node;
        mlpParamNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "NumberOfChannels", "7"));
        mlpParamNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "LFECount", "1"));
        mlpParamNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SampleRate", "48000"));
        mlpParamNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SurroundEx", "false"));
      }
    }

    #endregion


    #region From 284 -> 285
    /// <summary>
    /// The two renames are ordered on purpose. If SettlingThd were renamed first, the following
    /// lookup of SettlingLevel could find that renamed block instead of the original level block.
    /// Both blocks must exist in each SteppedImdSweep.
    /// </summary>
    private static void ConvertFrom284To285(XmlDocument doc)
    {
      // Need to update the names of the newly appended settling params...
      foreach (XmlElement stepNode in doc.SelectNodes("//SteppedImdSweep"))
      {
        //first, level settling becomes IMD settling
        var levelSettlingNode = stepNode.SelectSingleNode("./Settling[@Name='SettlingLevel']");
        levelSettlingNode.Attributes["Name"].InnerText = "SettlingImd";

        //second, THD settling becomes level settling
        var thdSettlingNode = stepNode.SelectSingleNode("./Settling[@Name='SettlingThd']");
        thdSettlingNode.Attributes["Name"].InnerText = "SettlingLevel";
      }
    }
    #endregion

    #region From 283 -> 284
    /// <summary>
    /// Only the SteppedLevelSweepGenerator directly under SteppedImdSweep is renamed. Later steps
    /// that select //SteppedLevelSweepGenerator therefore no longer match it.
    /// </summary>
    private static void ConvertFrom283To284(XmlDocument doc)
    {
      // Need to update the name of the generator...
      foreach (XmlElement stepNode in doc.SelectNodes("//SteppedImdSweep"))
      {
        var lvlGen = stepNode.SelectSingleNode("./SteppedLevelSweepGenerator");
        SchemaTransformerHelper.RenameNode(lvlGen, "ImdSteppedLevelSweepGeneratorKind", false);
      }
    }
    #endregion

    #region From 282 -> 283
    /// <summary>
    /// Runs over every SteppedLevelSweepGenerator, including those under SteppedImdSweep before the
    /// next step renames them.
    /// </summary>
    private static void ConvertFrom282To283(XmlDocument doc)
    {
      foreach (XmlElement node in doc.SelectNodes("//SteppedLevelSweepGenerator"))
      {
        ConvertLevelSweepGeneratorParams(doc, node);
      }
    }

    /// <summary>
    /// Moves the analog and digital level sweep parameter blocks into a new SteppedLevelSweepParams
    /// element named SweepParams, appended as the generator's last child.
    /// </summary>
    private static void ConvertLevelSweepGeneratorParams(XmlDocument doc, XmlElement generator)
    {
      var lvlSweepParams = SchemaTransformerHelper.MakeNamedElement(doc, "SteppedLevelSweepParams", "SweepParams");
      lvlSweepParams.AppendChild(generator.SelectSingleNode("./LevelSweepParams[@Name='AnalogSweepParams']"));
      lvlSweepParams.AppendChild(generator.SelectSingleNode("./LevelSweepParams[@Name='DigitalSweepParams']"));
      generator.AppendChild(lvlSweepParams);
    }
    #endregion

    #region From 280 -> 281
    /// <summary>
    /// Example: a LevelAndDistortionVsAmplSweep has its Frequency and FrequencyDisplayUnit moved
    /// into the new generator, which is placed after Append. A SteppedImdSweep has Frequency1 and
    /// Frequency1DisplayUnit moved and renamed, and its generator is placed after IMDType.
    /// </summary>
    private static void ConvertFrom280To281(XmlDocument doc)
    {
      // level sweep generator settings of LevelAndDistortionVsAmplSweep and SteppedImdSweep move into a "SteppedLevelSweepGenerator"

      foreach (XmlElement node in doc.SelectNodes("//LevelAndDistortionVsAmplSweep"))
      {
        ConvertLevelSweepGenerator(doc, node, "Frequency", node.SelectSingleNode("./Append"));
      }

      foreach (XmlElement node in doc.SelectNodes("//SteppedImdSweep"))
      {
        ConvertLevelSweepGenerator(doc, node, "Frequency1", node.SelectSingleNode("./IMDType"));
      }
    }

    /// <summary>
    /// Each moved element is renamed right after it is appended, while it is still LastChild. The
    /// unit element must be handled before the frequency element, because the second rename targets
    /// the new last child. The analog and digital parameter blocks and ChannelsEnabled then move
    /// unchanged.
    /// </summary>
    private static void ConvertLevelSweepGenerator(XmlDocument doc, XmlElement generatorParent, string frequencyName, XmlNode insertAfterNode)
    {
      // combine "level" sweep parameters to create new "SteppedLevelSweepGenerator" enitities
      var sweepGeneratorElement = SchemaTransformerHelper.MakeNamedElement(doc, "SteppedLevelSweepGenerator", "Generator");

      // move old elements, then rename the frequency elements
      var freqDispUnitVar = $"{frequencyName}DisplayUnit";
      sweepGeneratorElement.AppendChild(generatorParent.SelectSingleNode($"./{freqDispUnitVar}"));
      SchemaTransformerHelper.RenameNode(sweepGeneratorElement.LastChild, "FrequencyDisplayUnit", false);
      sweepGeneratorElement.AppendChild(generatorParent.SelectSingleNode($"./{frequencyName}"));
      SchemaTransformerHelper.RenameNode(sweepGeneratorElement.LastChild, "Frequency", false);

      sweepGeneratorElement.AppendChild(generatorParent.SelectSingleNode("./LevelSweepParams[@Name='AnalogSweepParams']"));
      sweepGeneratorElement.AppendChild(generatorParent.SelectSingleNode("./LevelSweepParams[@Name='DigitalSweepParams']"));
      sweepGeneratorElement.AppendChild(generatorParent.SelectSingleNode("./ChannelsEnabled"));

      // insert after the given node
      generatorParent.InsertAfter(sweepGeneratorElement, insertAfterNode);
    }
    #endregion

    #region From 279 -> 280
    private static void ConvertFrom279To280(XmlDocument doc)
    {

      foreach (XmlElement node in doc.SelectNodes("//ImdMeasurement/OmImdGenerator"))
      {
        ConvertImdVars(doc, node, node.SelectSingleNode("./ArbWfmSettings"));
      }

      foreach (XmlElement node in doc.SelectNodes("//SteppedImdSweep"))
      {
        ConvertImdVars(doc, node, node.SelectSingleNode("./Frequency1"));
      }
    }

    /// <summary>
    /// Moves Frequency2 and the two amplitude ratios into a new ImdGeneratorVars element. For the
    /// OmImdGenerator these ratios come from ConvertImdMeasurement in the 276 to 277 step.
    /// </summary>
    private static void ConvertImdVars(XmlDocument doc, XmlElement imdVarsParent, XmlNode insertAfterNode)
    {
      // combine amplitude ratio values and move them to "ImdGeneratorVars"
      var imdGeneratorVars = SchemaTransformerHelper.MakeNamedElement(doc, "ImdGeneratorVars", "ImdGeneratorVars");
      imdGeneratorVars.AppendChild(imdVarsParent.SelectSingleNode("./Frequency2"));
      imdGeneratorVars.AppendChild(imdVarsParent.SelectSingleNode("./SmpteAmplitudeRatio"));
      imdGeneratorVars.AppendChild(imdVarsParent.SelectSingleNode("./ModAmplitudeRatio"));

      // add after pre-existing node; so output is readable; xml document order otherwise does not matter
      imdVarsParent.InsertAfter(imdGeneratorVars, insertAfterNode);
    }

    #endregion

    #region From 276 -> 277

    /// <summary>
    /// Every DFD, modulation and SMPTE measurement is copied into an ImdMeasurement placed after
    /// it. All originals are deleted only after the three loops. RatioDb axis units are switched to
    /// SnrDb everywhere, not only under IMD measurements.
    /// </summary>
    private static void ConvertFrom276To277(XmlDocument doc)
    {
      // make a new IMD measurement node from each old one, then delete the old ones
      foreach (XmlElement node in doc.SelectNodes("//DfdMeasurement"))
      {
        ConvertImdMeasurement(doc, node, "Dfd");
      }
      foreach (XmlElement node in doc.SelectNodes("//ModDistMeasurement"))
      {
        ConvertImdMeasurement(doc, node, "Mod");
      }
      foreach (XmlElement node in doc.SelectNodes("//Smpte"))
      {
        ConvertImdMeasurement(doc, node, "Smpte");
      }
      SchemaTransformerHelper.DeleteNodes(doc, new[] { "//DfdMeasurement" });
      SchemaTransformerHelper.DeleteNodes(doc, new[] { "//ModDistMeasurement" });
      SchemaTransformerHelper.DeleteNodes(doc, new[] { "//Smpte" });

      // also need to fix any axis config pointing to Ratio rather than SnrDb
      foreach (XmlElement node in doc.SelectNodes("//AxisConfig/DisplayUnit"))
      {
        if (node.InnerText == "RatioDb")
        {
          node.InnerText = "SnrDb";
        }
      }
    }

    /// <summary>
    /// imdTypeName must be Dfd, Mod or Smpte; it selects the generator element name and the IMDType
    /// text. The ActiveMeasurement test reads the original, but all later edits apply to the copy.
    /// For example, DfdRatioMeter becomes ImdRatioMeter.
    /// </summary>
    private static void ConvertImdMeasurement(XmlDocument doc, XmlElement oldImd, string imdTypeName)
    {
      // Copy data/state from existing measurement to a new one, with name appropriate 
      // for IMD measurement type
      var imdNode = SchemaTransformerHelper.CopyElement((XmlNode)oldImd, doc, "ImdMeasurement");
      imdNode.SetAttribute("Name", "ImdMeasurement");
      oldImd.ParentNode.InsertAfter(imdNode, oldImd);

      // Special case fix-up for the ImdAnalyzerSetup step 
      if (oldImd.SelectSingleNode("./ActiveMeasurement").InnerText == $"{imdTypeName}RatioMeter")
      {
        imdNode.SelectSingleNode("./ActiveMeasurement").InnerText = "ImdRatioMeter";
      }

      // The copy must hold an Om{type}Generator child, for example OmSmpteGenerator. It is copied
      // into an OmImdGenerator that takes its place.
      var oldGen = imdNode.SelectSingleNode($"./Om{imdTypeName}Generator");
      var oldRatio = oldGen.SelectSingleNode("./AmplitudeRatio");

      var ratioNode = SchemaTransformerHelper.CopyElement(oldGen, doc, "OmImdGenerator");
      // A single AmplitudeRatio is split into two fields. Only the matching type keeps its old
      // value and the other gets FourToOne. For example, Smpte keeps its ratio as
      // SmpteAmplitudeRatio with ModAmplitudeRatio FourToOne, while Dfd gets FourToOne for both.
      if (oldRatio != null)
        ratioNode.RemoveChild(ratioNode.SelectSingleNode("./AmplitudeRatio"));
      if ((imdTypeName == "Smpte") && (oldRatio != null))
      {
        ratioNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SmpteAmplitudeRatio", oldRatio.InnerText));
      }
      else
      {
        ratioNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SmpteAmplitudeRatio", "FourToOne"));
      }
      if ((imdTypeName == "Mod") && (oldRatio != null))
      {
        ratioNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ModAmplitudeRatio", oldRatio.InnerText));
      }
      else
      {
        ratioNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ModAmplitudeRatio", "FourToOne"));
      }
      imdNode.InsertAfter(ratioNode, oldGen);
      imdNode.RemoveChild(oldGen);

      // The meter and result are handled the same way as the generator: copy under the new element
      // name, insert after the old one, then remove the old one. This keeps the position while
      // changing the name.
      var oldMeter = imdNode.SelectSingleNode("./Meter");
      var ratioMeter = SchemaTransformerHelper.CopyElement(oldMeter, doc, "ImdMeter");
      ratioMeter.SetAttribute("Name", "RatioMeter");
      imdNode.InsertAfter(ratioMeter, oldMeter);
      imdNode.RemoveChild(oldMeter);

      var oldResult = imdNode.SelectSingleNode("./ImdResult");
      var ratioResult = SchemaTransformerHelper.CopyElement(oldResult, doc, "ImdResultWithName");
      ratioResult.SetAttribute("Name", "DistortionProductRatio");
      imdNode.InsertAfter(ratioResult, oldResult);
      imdNode.RemoveChild(oldResult);

      // Maps the type to the uppercase IMDType text, for example Smpte to SMPTE; any other value
      // would leave it empty.
      string type = "";
      switch (imdTypeName)
      {
        case "Dfd":
          type = "DFD";
          break;
        case "Mod":
          type = "MOD";
          break;
        case "Smpte":
          type = "SMPTE";
          break;
      }

      // MeasurementMode is added only when missing, so an existing value is kept.
      if (imdNode.SelectSingleNode("./MeasurementMode") == null)
      {
        imdNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "MeasurementMode", "d23"));
      }

      var typeElement = SchemaTransformerHelper.MakeSimpleElement(doc, "IMDType", type);
      imdNode.AppendChild(typeElement);
    }
    #endregion

    #region From 275 -> 276
    /// <summary>
    /// Raises one warning for each Landscape element set to true, then deletes every Landscape
    /// element, whether or not it was set.
    /// </summary>
    private static void ConvertFrom275To276(XmlDocument doc, ProjectConversionLogMessageHandler transformWarningDel)
    {

      // warn when landscape was set, then remove the obsolete setting
      foreach (var node in doc.SelectNodes("//ReportInfo/Landscape"))
      {
        if (XmlProtectedDocument.ParseBool(((XmlElement)node).InnerText))
        {
          transformWarningDel(UserModelResources.LandscapeObsoleteConversionMessage);
        }
      }

      SchemaTransformerHelper.DeleteNodes(doc, new[] { "//ReportInfo/Landscape" });
    }
    #endregion
  }
}
