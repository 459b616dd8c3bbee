/*
 * Upgrades project XML files whose major schema version lies in this transformer's band by editing
 * the XmlDocument held in ProjectFileState in place. TransformMajorVersion picks one
 * ConvertFromXToY step from the file's current major version. Files saved by certain 4.6 beta
 * builds instead get the 4900–4911 steps as one batch, and the batch is recorded in the shared
 * alreadyConverted list. The steps rename settings elements, move child elements between context,
 * settings and generator nodes, and append elements with default values, using helpers such as
 * MoveSettingsFromContext and ConvertGeneratorToSquareGenerator. Later steps rely on the shape
 * that earlier steps leave, such as generators already renamed to SquarewaveGenerator.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DalleVex.FenmeVio.State;
using DalleVex.Core;

#endregion

namespace DalleVex.FenmeVio.UserModel.Schema
{
  /// <summary>
  /// Schema transformer for major versions 4899 to 4998. It has its own version steps and also
  /// registers sub-schema transformers.
  /// </summary>
  internal class SchemaTransformer_Version_4_6 : SchemaTransformerWithSubSchemas
  {
    /// <summary>
    /// Registers four sub-schema transformers with the base class in this order. What the base
    /// class does with them is defined there.
    /// </summary>
    public SchemaTransformer_Version_4_6()
    {
      AddSubSchemaTransformer(new SchemaTransformer_Eag());
      AddSubSchemaTransformer(new SchemaTransformer_MultiChannelEq());
      AddSubSchemaTransformer(new SchemaTransformer_OLC());
      AddSubSchemaTransformer(new SubSchemaTransformer_TransferFn());
    }

    /// <summary>
    /// Lower and upper major-version bounds this transformer reports. The batch loop in
    /// TransformMajorVersion also starts marking at 4899.
    /// </summary>
    public override int MinVer => 4899;
    public override int MaxVer => 4998;

    /// <summary>
    /// Applies at most one version step per call, chosen by projectFileState.Version.Major, and
    /// mutates projectFileState.XmlDoc directly. alreadyConverted is shared state that this method
    /// reads and appends to. transformWarningDel is not used here.
    /// </summary>
    protected override void TransformMajorVersion(ProjectFileState projectFileState, IList<int> alreadyConverted, DalleVex.FenmeVio.State.Facade.OmManager.ProjectConversionLogMessageHandler transformWarningDel)
    {
      // The batch applies only to files saved by a 4.6.0 beta build at or below changelist 122226,
      // with a major version below 4912. The batch must not already have run, which the presence
      // of 4911 in alreadyConverted shows.
      if (projectFileState.IsFileSavedByBetaBuild && projectFileState.AppBetaVersion.Major == 4 && projectFileState.AppBetaVersion.Minor == 6 && projectFileState.AppBetaVersion.MajorRevision == 0 &&
          projectFileState.AppBetaChangelist <= 122226 &&
          projectFileState.Version.Major < 4912 && !alreadyConverted.Contains(4911))
      {
        // The steps run in ascending order because each expects the layout left by the one before.
        // No 4901-to-4902 step exists, so the chain goes from ConvertFrom4900To4901 straight to
        // ConvertFrom4902To4903.
        ConvertFrom4900To4901(projectFileState.XmlDoc);
        ConvertFrom4902To4903(projectFileState.XmlDoc);
        ConvertFrom4903To4904(projectFileState.XmlDoc);
        ConvertFrom4904To4905(projectFileState.XmlDoc);
        ConvertFrom4905To4906(projectFileState.XmlDoc);
        ConvertFrom4906To4907(projectFileState.XmlDoc);
        ConvertFrom4907To4908(projectFileState.XmlDoc);
        ConvertFrom4908To4909(projectFileState.XmlDoc);
        ConvertFrom4909To4910(projectFileState.XmlDoc);
        ConvertFrom4910To4911(projectFileState.XmlDoc);
        // Marks the thirteen versions 4899 through 4911 as converted. 4911 is the marker that both
        // the batch guard and the early return below test, so the batch runs at most once for a
        // given alreadyConverted list.
        for (int i = 4899; i < 4912; i++)
        {
          alreadyConverted.Add(i);
        }
      }

      // After that block the steps of the versions below 4911 are applied already, so they are
      // not applied a second time here; the 4911 step still runs.
      if (projectFileState.Version.Major < 4911 && alreadyConverted.Contains(4911))
        return;

      // Each case label is the file's current major version, and the case runs the step listed
      // under it. Versions 4899, 4901, 4912, 4915, 4917 and anything above 4923 match no case, so
      // this switch makes no change for them.
      switch (projectFileState.Version.Major)
      {
        case 4900:
          ConvertFrom4900To4901(projectFileState.XmlDoc);
          break;
        case 4902:
          ConvertFrom4902To4903(projectFileState.XmlDoc);
          break;
        case 4903:
          ConvertFrom4903To4904(projectFileState.XmlDoc);
          break;
        case 4904:
          ConvertFrom4904To4905(projectFileState.XmlDoc);
          break;
        case 4905:
          ConvertFrom4905To4906(projectFileState.XmlDoc);
          break;
        case 4906:
          ConvertFrom4906To4907(projectFileState.XmlDoc);
          break;
        case 4907:
          ConvertFrom4907To4908(projectFileState.XmlDoc);
          break;
        case 4908:
          ConvertFrom4908To4909(projectFileState.XmlDoc);
          break;
        case 4909:
          ConvertFrom4909To4910(projectFileState.XmlDoc);
          break;
        case 4910:
          ConvertFrom4910To4911(projectFileState.XmlDoc);
          break;
        case 4911:
          ConvertFrom4911To4912(projectFileState.XmlDoc);
          break;
        case 4913:
          ConvertFrom4912To4913(projectFileState.XmlDoc);
          break;
        case 4914:
          ConvertFrom4913To4914(projectFileState.XmlDoc);
          break;
        case 4916:
          ConvertFrom4916To4917(projectFileState.XmlDoc);
          break;
        case 4918:
          ConvertFrom4917To4918(projectFileState.XmlDoc);
          break;
        case 4919:
          ConvertFrom4919To4920(projectFileState.XmlDoc);
          break;
        case 4920:
          ConvertFrom4920To4921(projectFileState.XmlDoc);
          break;
        case 4921:
          ConvertFrom4921To4922(projectFileState.XmlDoc);
          break;
        case 4922:
          ConvertFrom4922To4923(projectFileState.XmlDoc);
          break;
        case 4923:
          ConvertFrom4923To4924(projectFileState.XmlDoc);
          break;
      }

    }

    /// <summary>
    /// Gives every AacCodecSettings element, wherever it sits in the document, an appended MpegType
    /// child with the fixed text "mpeg_2,mpeg_4". An element that already has one gets a second.
    /// </summary>
    private void ConvertFrom4923To4924(XmlDocument xmlDoc)
    {
      foreach (XmlElement node in xmlDoc.SelectNodes("//AacCodecSettings"))
      {
        node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "MpegType", "mpeg_2,mpeg_4"));
      }
    }

    /// <summary>
    /// Adds NumActualFramesPerAudioFrame = 2 to every DtsXFileInfo. It then renames the
    /// transmit-mode values written by ConvertFrom4921To4922. For example, Layout1_6Mbps became
    /// SingleI2s_6Mbps in that step and becomes FourX_6Mbps here.
    /// </summary>
    private static void ConvertFrom4922To4923(XmlDocument xmlDoc)
    {
      foreach (XmlElement node in xmlDoc.SelectNodes("//DtsXFileInfo"))
      {
        node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "NumActualFramesPerAudioFrame", "2"));
      }

      // This matches DtsXTransmitMode anywhere in the document, not only under ArbWfmSettings.
      // Values other than the three listed are left as they are, with no exception raised.
      foreach (XmlElement node in xmlDoc.SelectNodes("//DtsXTransmitMode"))
      {
        switch (node.InnerText)
        {
          case "FourI2s_24Mbps":
            node.InnerText = "FourX_24Mbps";
            break;
          case "SingleI2s_6Mbps":
            node.InnerText = "FourX_6Mbps";
            break;
          case "SingleI2s_1Mbps":
            node.InnerText = "OneX_1Mbps";
            break;
        }
      }
    }

    /// <summary>
    /// Maps each DtsXTransmitMode under ArbWfmSettings from the Layout names to I2s names. In
    /// ConvertFrom4916To4917 these elements start out as Layout1_24Mbps.
    /// </summary>
    private static void ConvertFrom4921To4922(XmlDocument xmlDoc)
    {
      foreach (XmlElement node in xmlDoc.SelectNodes("//ArbWfmSettings/DtsXTransmitMode"))
      {
        switch (node.InnerText)
        {
          case "Layout0_1Mbps":
            node.InnerText = "SingleI2s_1Mbps";
            break;
          case "Layout1_6Mbps":
            node.InnerText = "SingleI2s_6Mbps";
            break;
          case "Layout1_24Mbps":
            node.InnerText = "FourI2s_24Mbps";
            break;
          // Any other text, including an empty value, throws ArgumentOutOfRangeException. That
          // aborts the conversion partway, with earlier elements already rewritten.
          default:
            throw new ArgumentOutOfRangeException();
        }
      }
    }

    /// <summary>
    /// For each StartAnalogSineGeneratorStep, removes its On child and repositions a child that was
    /// last before the removal.
    /// </summary>
    private static void ConvertFrom4920To4921(XmlDocument xmlDoc)
    {
      foreach (XmlElement node in xmlDoc.SelectNodes("//StartAnalogSineGeneratorStep"))
      {
        // The last child is captured before the deletion, because removing On can change which
        // child is last.
        XmlNode receiverNode = node.LastChild;
        SchemaTransformer_Eag.DeleteNode(node, "On");
        // InsertBefore moves a node already in the tree rather than copying it. The captured node
        // ends up just before whatever child is last after the deletion.
        node.InsertBefore(receiverNode, node.LastChild);
      }
    }

    /// <summary>
    /// The union XPath covers both element names in a single pass. Each match gets Ch1Enabled and
    /// Ch2Enabled appended, using the ToXmlString text of true.
    /// </summary>
    private static void ConvertFrom4919To4920(XmlDocument xmlDoc)
    {
      foreach (XmlElement node in xmlDoc.SelectNodes("//AnalogOutputMonitorSettings|//AnalogOutputMonitor"))
      {
        node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Ch1Enabled", true.ToXmlString()));
        node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Ch2Enabled", true.ToXmlString()));
      }
    }

    /// <summary>
    /// Rebuilds analog output monitor settings into the VBias-based layout, then adds On = true to
    /// every StartAnalogSineGeneratorStep. ConvertFrom4920To4921 later removes that On element
    /// again.
    /// </summary>
    private static void ConvertFrom4917To4918(XmlDocument xmlDoc)
    {
      foreach (XmlElement node in xmlDoc.SelectNodes("//AnalogOutputMonitorSettings"))
      {
        // Only settings without a VBiasSettings child are changed. A node that already has one is
        // skipped entirely, so running the step twice does not add duplicates.
        if (node.SelectSingleNode("VBiasSettings") == null)
        {
          node.AppendChild(MakeVBias(xmlDoc, node));
          // MakeAnalogOutputConfiguration receives the node while the old AnalogUnbalOutputTerm,
          // AnalogBalOutputTerm and AnalogBalOutputConfiguration children are still present. They
          // are deleted only after it returns.
          node.AppendChild(SchemaTransformer_Eag.MakeAnalogOutputConfiguration(xmlDoc, node));
          node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "PrecisionTune", "false"));

          SchemaTransformer_Eag.DeleteNode(node, "AnalogUnbalOutputTerm");
          SchemaTransformer_Eag.DeleteNode(node, "AnalogBalOutputTerm");
          SchemaTransformer_Eag.DeleteNode(node, "AnalogBalOutputConfiguration");
        }
      }

      foreach (XmlElement node in xmlDoc.SelectNodes("//StartAnalogSineGeneratorStep"))
      {
        node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "On", "true"));
      }
    }

    /// <summary>
    /// Builds a new VBiasSettings element, with the Name value VBiasSettings, filled with defaults.
    /// The defaults are display unit Volt, VBias1 0.5, AutoOn and Protection true, and power limits
    /// of 0.0 negative and 1.0 positive. The values are serialized through XmlProtectedDocument's
    /// string converters.
    /// </summary>
    private static XmlElement MakeVBias(XmlDocument doc, XmlElement sps)
    {
      XmlElement pNameSettings = SchemaTransformerHelper.MakeNamedElement(doc, "VBiasSettings", "VBiasSettings");

      pNameSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DisplayUnit", XmlProtectedDocument.EnumToXmlString(Unit.Volt)));
      pNameSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "VBias1", XmlProtectedDocument.DoubleToXmlString(0.5)));
      pNameSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AutoOn", XmlProtectedDocument.BoolToXmlString(true)));
      pNameSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Protection", XmlProtectedDocument.BoolToXmlString(true)));
      pNameSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "NegativePMax1", XmlProtectedDocument.DoubleToXmlString(0.0)));
      pNameSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "PositivePMax1", XmlProtectedDocument.DoubleToXmlString(1.0)));

      return pNameSettings;
    }

    /// <summary>
    /// Appends DtsXTransmitMode = Layout1_24Mbps to every ArbWfmSettings. Through the later steps
    /// this default becomes FourI2s_24Mbps in 4921→4922 and then FourX_24Mbps in 4922→4923.
    /// </summary>
    private static void ConvertFrom4916To4917(XmlDocument xmlDoc)
    {
      foreach (XmlElement node in xmlDoc.SelectNodes("//ArbWfmSettings"))
      {
        node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "DtsXTransmitMode", "Layout1_24Mbps"));
      }
    }

    /// <summary>
    /// Detaches every SetOutputConfigurationStep element from its parent, so these steps disappear
    /// from the project.
    /// </summary>
    private static void ConvertFrom4913To4914(XmlDocument xmlDoc)
    {
      foreach (XmlElement element in xmlDoc.SelectNodes("//SetOutputConfigurationStep"))
      {
        element.ParentNode.RemoveChild(element);
      }
    }

    /// <summary>
    /// Replaces each SetVBiasStep with a fresh EnableVBiasStep element, passing the old tag name
    /// SetVBiasStep as the second MakeNamedElement argument. No children or attributes of the old
    /// element are carried over.
    /// </summary>
    private static void ConvertFrom4912To4913(XmlDocument xmlDoc)
    {
      foreach (XmlElement element in xmlDoc.SelectNodes("//SetVBiasStep"))
      {
        XmlElement newElement = SchemaTransformerHelper.MakeNamedElement(xmlDoc, "EnableVBiasStep", element.Name);
        element.ParentNode.ReplaceChild(newElement, element);
      }
    }

    /// <summary>
    /// Folds loose Polqa, PolqaAverage and DcLevelSweep context children into their settings
    /// elements. The Polqa contexts keep the name PolqaSettings, while DcLevelSweep's
    /// MeasurementSettings becomes DcLevelSweepSettings.
    /// </summary>
    private static void ConvertFrom4911To4912(XmlDocument xmlDoc)
    {
      // insertFirst is false, so the listed nodes keep this order and land just before the
      // settings element's original last child.
      MoveSettingsFromContext(xmlDoc, "Polqa", "PolqaSettings", "PolqaSettings", false,
                              "ExtendAcquisition", "AutoLevelAlignmentAdjustment", "AutoResamplingAdjustment", "ItuVersion", "OlReferenceDisplayUnit", "OlReference", "InputDomain", "HighAccuracyMode", "ReferenceFileHandle", "PolqaSignal");
      MoveSettingsFromContext(xmlDoc, "PolqaAverage", "PolqaSettings", "PolqaSettings", false, "ExtendAcquisition", "AutoLevelAlignmentAdjustment", "AutoResamplingAdjustment", "ItuVersion", "OlReferenceDisplayUnit", "OlReference", "InputDomain", "HighAccuracyMode", "AverageSettings");

      MoveSettingsFromContext(xmlDoc, "DcLevelSweep", "MeasurementSettings", "DcLevelSweepSettings", true, "AcquisitionTime", "DelayTime");
    }

    /// <summary>
    /// Renames the signal child of each PESQ and POLQA generator to Signal. It then moves the Pesq
    /// and PesqAverage context children into PesqSettings.
    /// </summary>
    private static void ConvertFrom4910To4911(XmlDocument xmlDoc)
    {
      foreach (XmlElement element in xmlDoc.SelectNodes("//PesqGenerator"))
      {
        // SelectSingleNode looks only at direct children. A generator without a PesqSignal child
        // passes null to RenameNode.
        SchemaTransformerHelper.RenameNode(element.SelectSingleNode("PesqSignal"), "Signal", false);
      }

      foreach (XmlElement element in xmlDoc.SelectNodes("//PolqaGenerator"))
      {
        SchemaTransformerHelper.RenameNode(element.SelectSingleNode("PolqaSignal"), "Signal", false);
      }


      // The PesqSignal moved here is a direct child of the Pesq context, not the one under
      // PesqGenerator that was renamed above.
      MoveSettingsFromContext(xmlDoc, "Pesq", "PesqSettings", "PesqSettings", false, "ExtendAcquisition", "ConformanceAdjustment", "ReferenceFileHandle", "PesqSignal");
      MoveSettingsFromContext(xmlDoc, "PesqAverage", "PesqSettings", "PesqSettings", false, "ExtendAcquisition", "ConformanceAdjustment", "AverageSettings");
    }

    /// <summary>
    /// For each context element, moves its RecordFileSettings child to sit directly after the named
    /// settings child.
    /// </summary>
    private static void MoveRecorderSettings(XmlDocument xmlDoc, string contextName, string settingsName)
    {
      foreach (XmlElement contextNode in xmlDoc.SelectNodes("//" + contextName))
      {
        XmlNode recordFile = contextNode.SelectSingleNode("RecordFileSettings");

        // If the settings child is missing, the reference node is null. XmlNode.InsertAfter then
        // places RecordFileSettings at the start of the context's children.
        contextNode.InsertAfter(recordFile, contextNode.SelectSingleNode(settingsName));
      }
    }

    /// <summary>
    /// Moves recorder file settings and many loose context children into renamed per-measurement
    /// settings elements.
    /// </summary>
    private static void ConvertFrom4909To4910(XmlDocument xmlDoc)
    {
      // These moves must run before the MoveSettingsFromContext calls below. They locate
      // MeasurementRecorderSettings and NoiseRecorder's MeasurementSettings by their old names,
      // which those calls rename.
      MoveRecorderSettings(xmlDoc, "MeasurementRecorder", "MeasurementRecorderSettings");
      MoveRecorderSettings(xmlDoc, "NoiseRecorder", "MeasurementSettings");
      MoveRecorderSettings(xmlDoc, "Multitone", "MultitoneContextSettings");
      MoveRecorderSettings(xmlDoc, "Pesq", "PesqSettings");
      MoveRecorderSettings(xmlDoc, "Polqa", "PolqaSettings");
      MoveSettingsFromContext(xmlDoc, "DigitalErrorRate", "MeasurementSettings", "DigitalErrorRateSettings", true, "Duration", "DurationDisplayUnit");

      MoveSettingsFromContext(xmlDoc, "MeasurementRecorder", "MeasurementRecorderSettings", "MeasurementRecorderSettings", false,
                              "TimeRecorderSettings", "AnalogInputBandwidth", "Selectivity", "RectBandUnit", "RectBandMinFreq", "RectBandMaxFreq", "FilterTuning");

      MoveSettingsFromContext(xmlDoc, "MetadataLog", "MeasurementSettings", "MetadataSettings", true, "SweepTime", "SweepTimeDisplayUnit");

      // The ResultsCollection is moved into ModulatedNoiseSettings before the MeasurementSettings
      // container is deleted. Deleting first would discard it along with the container.
      foreach (XmlElement contextNode in xmlDoc.SelectNodes("//ModulatedNoise"))
      {
        XmlNode resultsCollection = contextNode.SelectSingleNode("MeasurementSettings/ResultsCollection");
        contextNode.SelectSingleNode("ModulatedNoiseSettings").AppendChild(resultsCollection);
      }
      SchemaTransformerHelper.DeleteNodes(xmlDoc, "//ModulatedNoise/MeasurementSettings");

      // insertFirst is false, so the sixteen trigger and multitone nodes keep their listed order
      // before the settings' last child. For Multitone, RecordFileSettings was already placed
      // after the settings element, not inside it.
      MoveSettingsFromContext(xmlDoc, "Multitone", "MultitoneContextSettings", "MultitoneContextSettings", false, "TriggerType", "TriggerChannel", "TriggerToneMatchPercent", "TriggerToneLevelTolerance", "TriggerDelayDisplayUnit", "TriggerDelay", "TriggerTimeoutEnabled", "TriggerTimeout", "Averages", "ToleranceDisplayUnit", "SampleRateCorrectionTolerance", "SkirtWidthDisplayUnit", "NoiseTolerance", "MultitoneSettings", "BrandNewMultitone", "MultitoneLevelTrigger");

      MoveSettingsFromContext(xmlDoc, "NoiseRecorder", "MeasurementSettings", "NoiseRecorderSettings", false, "TimeRecorderSettings", "AnalogInputBandwidth");

      MoveSettingsFromContext(xmlDoc, "PassFailMeasurement", "MeasurementSettings", "PassFailSettings", false, "Message", "ImageHandle", "DisplayCancel", "Icon", "PassLabel", "FailLabel", "PlayAlert", "TimeoutEnabled", "TimeoutSeconds", "RunMode", "ShellStep", "TextFilePath", "TextFileExpectedContents");

      MoveSettingsFromContext(xmlDoc, "VddRamp", "MeasurementSettings", "VddRampSettings", false, "LevelDisplayUnit", "StartLevel", "StopLevel", "TimeDisplayUnit", "RampTime", "ExtraAcquisitionTime");

      MoveSettingsFromContext(xmlDoc, "TedsDataMeasurement", "MeasurementSettings", "TedsSettings", false, "Channel");
    }

    /// <summary>
    /// Moves measurement and sweep parameters from context elements into renamed settings elements,
    /// creates DcxContextSettings for the DC meter contexts, and reorders sweep generator and
    /// settling nodes.
    /// </summary>
    private static void ConvertFrom4908To4909(XmlDocument xmlDoc)
    {
      MoveSettingsFromContext(xmlDoc, "DimMeasurement", "MeasurementSettings", "DimSettings", true, "MeasurementMode");
      MoveSettingsFromContext(xmlDoc, "DcMeasurement", "MeasurementSettings", "DcLevelSettings", true, "AcquisitionTime", "DelayTime");

      string[] dcParamsToMove = new string[] { "AveragingTime", "DelayTime", "Rate" };
      // Each DcxVoltsMeasurement turns its MeasurementSettings into DcxContextSettings. The old
      // Range value becomes VoltRange, and OhmRange is set to Auto.
      foreach (XmlElement contextNode in xmlDoc.SelectNodes("//DcxVoltsMeasurement"))
      {
        XmlNode newSettings = SchemaTransformerHelper.RenameNode(contextNode.SelectSingleNode("MeasurementSettings"), "DcxContextSettings", true);
        // Every insert goes before the current first child, so later inserts end up in front of
        // earlier ones. The final head order is Rate, DelayTime, AveragingTime, VoltRange,
        // OhmRange, then the old children.
        newSettings.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "OhmRange", "Auto"), newSettings.FirstChild);
        newSettings.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "VoltRange", contextNode.SelectSingleNode("Range").InnerText), newSettings.FirstChild);
        foreach (string param in dcParamsToMove)
        {
          newSettings.InsertBefore(contextNode.SelectSingleNode(param), newSettings.FirstChild);
        }
      }
      foreach (XmlElement contextNode in xmlDoc.SelectNodes("//DcxOhmsMeasurement"))
      {
        XmlNode newSettings = SchemaTransformerHelper.RenameNode(contextNode.SelectSingleNode("MeasurementSettings"), "DcxContextSettings", true);
        // Here OhmRange takes the Range value and VoltRange is Auto. The insert order is swapped
        // compared with the volts loop, so both contexts end with the same child order.
        newSettings.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "OhmRange", contextNode.SelectSingleNode("Range").InnerText), newSettings.FirstChild);
        newSettings.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "VoltRange", "Auto"), newSettings.FirstChild);
        foreach (string param in dcParamsToMove)
        {
          newSettings.InsertBefore(contextNode.SelectSingleNode(param), newSettings.FirstChild);
        }
      }
      // Range is only read by the loops above, not moved, so it is deleted here once both loops
      // have run.
      SchemaTransformerHelper.DeleteNodes(xmlDoc, "//DcxVoltsMeasurement/Range");
      SchemaTransformerHelper.DeleteNodes(xmlDoc, "//DcxOhmsMeasurement/Range");

      MoveSettingsFromContext(xmlDoc, "NoiseMeasurement", "MeasurementSettings", "NoiseSettings", true, "DelayTime", "AcquisitionTime");
      MoveSettingsFromContext(xmlDoc, "QpeakNoiseMeasurement", "MeasurementSettings", "NoiseSettings", true, "DelayTime", "AcquisitionTime");
      MoveSettingsFromContext(xmlDoc, "BandpassLevelMeasurement", "MeasurementSettings", "BandpassLevelSettings", true, "FilterTuning", "RectBandMaxFreq", "RectBandMinFreq", "RectBandUnit", "Selectivity");
      MoveSettingsFromContext(xmlDoc, "ImdMeasurement", "MeasurementSettings", "ImdSettings", true, "MeasurementMode");

      foreach (XmlElement node in xmlDoc.SelectNodes("//SinglePointPhaseMeasurement"))
      {
        XmlNode settings = node.SelectSingleNode("PhaseSettings");
        // MeterRange moves from the SinglePointPhaseMeasurement context into PhaseSettings,
        // directly after RefChannel. If RefChannel is absent it goes to the front.
        settings.InsertAfter(node.SelectSingleNode("MeterRange"), settings.SelectSingleNode("RefChannel"));
      }
      MoveSettingsFromContext(xmlDoc, "DistortionMeasurement", "MeasurementSettings", "ThdnSettings", true, "FilterTuning");
      MoveSettingsFromContext(xmlDoc, "SinadMeasurement", "MeasurementSettings", "SinadSettings", true, "FilterTuning");
      MoveSettingsFromContext(xmlDoc, "Psr", "MeasurementSettings", "PsrSettings", false, "GeneratorType", "DcVoltageUnit", "DcVoltage", "AcLevelUnit", "AcLevel", "FrequencyUnit", "Frequency");
      MoveSettingsFromContext(xmlDoc, "LevelAndDistortionVsAmplSweep", "SteppedLevelSweepSettings", "SteppedLevelSweepSettings", false, "FilterTuning");
      MoveSettingsFromContext(xmlDoc, "BandpassLevelVsAmplSweep", "SteppedLevelSweepSettings", "BandpassLevelSweepSettings", false, "FilterTuning", "Selectivity", "RectBandUnit", "RectBandMinFreq", "RectBandMaxFreq");
      MoveSettingsFromContext(xmlDoc, "CrosstalkFrequencySweepOneChannelUndriven", "MeasurementSettings", "CrosstalkFrequencySweepSettings", true, "SweepParams");
      MoveSettingsFromContext(xmlDoc, "CrosstalkFrequencySweepCustom", "MeasurementSettings", "CrosstalkFrequencySweepSettings", true, "SweepParams");
      MoveSettingsFromContext(xmlDoc, "CrosstalkFrequencySweepOneChannelDriven", "MeasurementSettings", "CrosstalkFrequencySweepSettings", true, "SweepParams");
      MoveSettingsFromContext(xmlDoc, "PsrSweep", "MeasurementSettings", "PsrSweepSettings", false, "DcVoltageUnit", "DcVoltage", "AcLevelUnit", "AcLevel", "FrequencyUnit", "Frequency", "SweepParams");
      MoveSettingsFromContext(xmlDoc, "MOLSweep", "MeasurementSettings", "RegulatedFrequencySweepSettings", true, "MeasureAllChannels", "RegulationSettings", "SweepParams");
      MoveSettingsFromContext(xmlDoc, "SteppedDimSweep", "MeasurementSettings", "DimSweepSettings", true, "MeasurementMode", "LevelSweepParams");
      MoveSettingsFromContext(xmlDoc, "SteppedImdSweep", "SteppedImdSweepSettings", "SteppedImdSweepSettings", true, "MeasurementMode");

      // No node names are given, so this call only renames BandpassFrequencySweepSettings to
      // SteppedFrequencySweepSettings. The loop below then fills in the new children.
      MoveSettingsFromContext(xmlDoc, "BandpassFrequencySweep", "BandpassFrequencySweepSettings", "SteppedFrequencySweepSettings", true);
      foreach (XmlElement contextNode in xmlDoc.SelectNodes("//BandpassFrequencySweep"))
      {
        XmlNode settingsNode = contextNode.SelectSingleNode("SteppedFrequencySweepSettings");

        // PhaseRefChannel = 0 is inserted right after Selectivity. A missing Selectivity puts it
        // first.
        settingsNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "PhaseRefChannel", "0"), settingsNode.SelectSingleNode("Selectivity"));

        // This is the FrequencySweepSignalSettings that ConvertFrom4905To4906 carried into
        // SteppedFrequencyGenerator, which MoveGenerators later placed in the context. It must
        // carry a Name attribute, or the indexer returns null and the assignment throws.
        XmlNode genSettings = contextNode.SelectSingleNode("SteppedFrequencyGenerator/FrequencySweepSignalSettings");
        genSettings.Attributes["Name"].InnerText = "GeneratorSignalSettings";
        // Each of these three inserts goes directly after SweepParams, pushing earlier ones back.
        // The final order is SweepParams, ExternalModeChannelOfInterest,
        // FrequencySweepSignalSettings, then the generator copy renamed GeneratorSignalSettings.
        settingsNode.InsertAfter(genSettings, settingsNode.SelectSingleNode("SweepParams"));
        settingsNode.InsertAfter(contextNode.SelectSingleNode("FrequencySweepSignalSettings"), settingsNode.SelectSingleNode("SweepParams"));
        settingsNode.InsertAfter(contextNode.SelectSingleNode("ExternalModeChannelOfInterest"), settingsNode.SelectSingleNode("SweepParams"));
      }

      MoveSettingsFromContext(xmlDoc, "SteppedFrequencySweep", "SteppedFrequencySweepSettings", "SteppedFrequencySweepSettings", true);
      foreach (XmlElement contextNode in xmlDoc.SelectNodes("//SteppedFrequencySweep"))
      {
        XmlNode settingsNode = contextNode.SelectSingleNode("SteppedFrequencySweepSettings");
        // Selectivity = Octave24 goes before PhaseRefChannel. If that node is missing, the null
        // reference makes InsertBefore append it at the end.
        settingsNode.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Selectivity", "Octave24"), settingsNode.SelectSingleNode("PhaseRefChannel"));

        XmlNode genSettings = contextNode.SelectSingleNode("SteppedFrequencyGenerator/FrequencySweepSignalSettings");
        genSettings.Attributes["Name"].InnerText = "GeneratorSignalSettings";
        settingsNode.InsertAfter(genSettings, settingsNode.SelectSingleNode("SweepParams"));
        settingsNode.InsertAfter(contextNode.SelectSingleNode("FrequencySweepSignalSettings"), settingsNode.SelectSingleNode("SweepParams"));
        settingsNode.InsertAfter(contextNode.SelectSingleNode("ExternalModeChannelOfInterest"), settingsNode.SelectSingleNode("SweepParams"));
      }

      MoveSettingsFromContext(xmlDoc, "ImdFrequencySweep", "ImdFrequencySweepSettings", "ImdFrequencySweepSettings", true, "SweepParams", "MeasurementMode");

      MoveSettingsFromContext(xmlDoc, "JitterLevelSweep", "JitterLevelSweepSettings", "JitterLevelSweepSettings", true, "FilterTuning");

      MoveSettingsFromContext(xmlDoc, "MaxOutput", "MeasurementSettings", "MaxOutputSettings", true, "RegulationSettings");
      MoveSettingsFromContext(xmlDoc, "MaxOutputBurst", "MeasurementSettings", "MaxOutputSettings", true, "RegulationSettings");

      foreach (XmlElement contextNode in xmlDoc.SelectNodes("//SignalPathSetup"))
      {
        XmlNode signalPathSetupContextSettings = contextNode.SelectSingleNode("SignalPathSetupContextSettings");

        // Each settling node found is inserted directly after SignalPathSetupContextSettings. If
        // all three exist, they end up in reverse order: SettlingLevel, SettlingThd,
        // SettlingFrequency.
        foreach (string settling in new string[] { "SettlingFrequency", "SettlingThd", "SettlingLevel" })
        {
          XmlNode settlingNode = contextNode.SelectSingleNode("Settling[@Name='" + settling + "']");
          if (settlingNode != null)
          {
            contextNode.InsertAfter(settlingNode, signalPathSetupContextSettings);
          }
        }
      }
    }

    /// <summary>
    /// For every contextName element anywhere in the document, renames its oldSettingsName child to
    /// newSettingsName and continues with the node RenameNode returns. It then moves each listed
    /// direct child of the context into that settings node.
    /// </summary>
    private static void MoveSettingsFromContext(XmlDocument xmlDoc, string contextName, string oldSettingsName, string newSettingsName, bool insertFirst, params string[] settingsToMove)
    {
      foreach (XmlElement contextNode in xmlDoc.SelectNodes("//" + contextName))
      {
        XmlNode settings = SchemaTransformerHelper.RenameNode(contextNode.SelectSingleNode(oldSettingsName), newSettingsName, true);
        foreach (string nodeName in settingsToMove)
        {
          // With insertFirst, each node goes before the current first child, so names A, B yield
          // B, A, followed by the old children. Without it, each goes before the original last
          // child z, so children x, y, z become x, y, A, B, z. An empty settings node has a null
          // first and last child, and InsertBefore with a null reference appends.
          settings.InsertBefore(contextNode.SelectSingleNode(nodeName), insertFirst ? settings.FirstChild : settings.LastChild);
        }
      }
    }

    /// <summary>
    /// For each listed context type, moves the context's direct generatorType child to just after
    /// its FileAnalysisSettings child. A missing FileAnalysisSettings puts the generator first.
    /// </summary>
    private static void MoveGenerators(XmlDocument xmlDoc, string generatorType, params string[] measurementTypes)
    {
      foreach (string ctype in measurementTypes)
      {
        foreach (XmlElement cnode in xmlDoc.SelectNodes("//" + ctype))
        {
          XmlNode gen = cnode.SelectSingleNode(generatorType);
          cnode.InsertAfter(gen, cnode.SelectSingleNode("FileAnalysisSettings"));
        }
      }
    }

    /// <summary>
    /// Lifts a generator out of a settings element into that element's parent, placing it right
    /// after the parent's FileAnalysisSettings.
    /// </summary>
    private static void MoveGeneratorsFromSettings(XmlDocument xmlDoc, string generatorType, string settingsType)
    {
      foreach (XmlElement settings in xmlDoc.SelectNodes("//" + settingsType))
      {
        XmlNode gen = settings.SelectSingleNode(generatorType);
        settings.ParentNode.InsertAfter(gen, settings.ParentNode.SelectSingleNode("FileAnalysisSettings"));
      }
    }

    /// <summary>
    /// Moves generator elements to sit after FileAnalysisSettings in each context, or lifts them
    /// out of the settings elements. It relies on ConvertFrom4902To4903 and ConvertFrom4906To4907
    /// having already renamed level-sweep and delay generators to SquarewaveGenerator.
    /// </summary>
    private static void ConvertFrom4907To4908(XmlDocument xmlDoc)
    {
      MoveGenerators(xmlDoc,
        "SquarewaveGenerator",
        "DelayCalibration",
        "DcMeasurement",
        "ImdMeasurement",
        "DistortionMeasurement",
        "SinadMeasurement",
        "LevelMeasurement",
        "BandpassLevelMeasurement",
        "NoiseMeasurement",
        "QpeakNoiseMeasurement",
        "FrequencyMeasurement",
        "DelaySettings",
        "ScopeFft",
        "SignalAcquisition",
        "MeasurementRecorder",
        "NoiseRecorder",
        "CrosstalkOneChannelDriven",
        "CrosstalkChannelSweep",
        "CrosstalkCustom",
        "SignalPathSetup",
        "SinglePointPhaseMeasurement",
        "LevelRatioMeasurement",
        "SampleRateMeasurement",
        "SnrMeasurement",
        "CrosstalkFrequencySweepOneChannelUndriven",
        "CrosstalkFrequencySweepCustom",
        "CrosstalkFrequencySweepOneChannelDriven",
        "MOLSweep",
        "MaxOutput",
        "CmrrMeasurement",
        "CmrrIecMeasurement",
        "DigitalErrorRate",
        "MetadataLog",
        "CompareBitstream",
        "ModulatedNoise",
        "DcxVoltsMeasurement",
        "DcxOhmsMeasurement",
        "JitterLevelSweep");

      MoveGenerators(xmlDoc, "DimGeneratorKind", "DimMeasurement", "SteppedDimSweep");
      MoveGenerators(xmlDoc, "MultitoneGenerator", "Multitone");

      MoveGenerators(xmlDoc, "SteppedFrequencyGenerator", "BandpassFrequencySweep");
      MoveGenerators(xmlDoc, "SteppedFrequencyGenerator", "SteppedFrequencySweep");
      MoveGenerators(xmlDoc, "BurstGenerator", "MaxOutputBurst");
      MoveGenerators(xmlDoc, "PesqGenerator", "Pesq", "PesqAverage");
      MoveGenerators(xmlDoc, "PolqaGenerator", "Polqa", "PolqaAverage");

      MoveGenerators(xmlDoc, "DcLevelSweepGenerator", "DcLevelSweep");
      MoveGenerators(xmlDoc, "DynamicRangeGenerator", "DynamicRangeMeasurement");

      MoveGeneratorsFromSettings(xmlDoc, "SquarewaveGenerator", "SteppedLevelSweepSettings");
      MoveGeneratorsFromSettings(xmlDoc, "SquarewaveGenerator", "SteppedImdSweepSettings");
      MoveGeneratorsFromSettings(xmlDoc, "SquarewaveGenerator", "JitterFrequencySweepSettings");
      MoveGeneratorsFromSettings(xmlDoc, "SquarewaveGenerator", "ImdFrequencySweepSettings");

      MoveGeneratorsFromSettings(xmlDoc, "ChirpGenerator", "ChirpGeneratorParams");
    }

    /// <summary>
    /// Turns each DelayGenerator into a SquarewaveGenerator whose delay sequence settings become
    /// following siblings.
    /// </summary>
    private static void ConvertFrom4906To4907(XmlDocument xmlDoc)
    {
      // The matches are copied to a list before any edits, so the loop works on a fixed set while
      // the tree is being changed.
      List<XmlElement> nodes = new List<XmlElement>();
      foreach (XmlElement el in xmlDoc.SelectNodes("//DelayGenerator"))
      {
        nodes.Add(el);
      }

      foreach (XmlElement el in nodes)
      {
        // Length is inserted first and Type second, both directly after the generator, so the
        // result reads generator, DelaySequenceType, DelaySequenceLength. These two children were
        // appended by ConvertFrom4905To4906.
        el.ParentNode.InsertAfter(el.SelectSingleNode("DelaySequenceLength"), el);
        el.ParentNode.InsertAfter(el.SelectSingleNode("DelaySequenceType"), el);

        SchemaTransformerHelper.RenameNode(el, "SquarewaveGenerator", true);
      }

    }

    /// <summary>
    /// Rebuilds every generatorXmlType element as square-generator content and moves
    /// elementsToCopyFromOld from the old element into the new one. With replace, the old element
    /// is swapped for the new SquarewaveGenerator element. Otherwise the old element keeps its tag
    /// and attributes but its children are replaced.
    /// </summary>
    private static void ConvertGeneratorToSquare(XmlDocument xmlDoc, bool replace, string generatorXmlType, string generatorEnumType, params string[] elementsToCopyFromOld)
    {
      // The elements are snapshotted before changes so the edits below do not affect which
      // elements are visited.
      List<XmlElement> himElements = new List<XmlElement>();
      foreach (XmlElement el in xmlDoc.SelectNodes("//" + generatorXmlType))
      {
        himElements.Add(el);
      }

      foreach (XmlElement el in himElements)
      {
        // The new element is built while the old children still exist, because it copies Ampl,
        // ChannelsEnabled and other values from them.
        XmlElement newEl = ConvertGeneratorToSquareGenerator(el, generatorEnumType);
        foreach (string str in elementsToCopyFromOld)
        {
          // AppendChild moves these nodes out of the old element. That must happen before the
          // removal loop below, which would otherwise discard them.
          newEl.AppendChild(el.SelectSingleNode(str));
        }
        if (replace)
        {
          el.ParentNode.ReplaceChild(newEl, el);
        }
        else
        {

          while (el.ChildNodes.Count > 0)
          {
            el.RemoveChild(el.ChildNodes[0]);
          }
          // Appending a child of newEl to el removes it from newEl, so Count drops on each pass
          // and the loop ends.
          while (newEl.ChildNodes.Count > 0)
          {
            el.AppendChild(newEl.ChildNodes[0]);
          }
        }
      }
    }

    /// <summary>
    /// Chirp and delay generators keep their own element names with square-generator content and
    /// type Custom. DelayGenerator also carries its sequence settings along.
    /// DelayCalibrationGenerator is replaced outright by a SquarewaveGenerator element.
    /// </summary>
    private static void ConvertFrom4905To4906(XmlDocument xmlDoc)
    {
      ConvertGeneratorToSquare(xmlDoc, false, "ChirpGenerator", "Custom");
      ConvertGeneratorToSquare(xmlDoc, false, "DelayGenerator", "Custom", "DelaySequenceType", "DelaySequenceLength");
      ConvertGeneratorToSquare(xmlDoc, true, "DelayCalibrationGenerator", "Custom");
    }

    private static void ConvertFrom4904To4905(XmlDocument xmlDoc)
    {
      // The rename runs first because the generator conversion below reads the Ampl child and
      // Ampl/OutputDomain. A missing Ampl makes that lookup throw.
      foreach (XmlElement el in xmlDoc.SelectNodes("//AmplEq"))
      {
        SchemaTransformerHelper.RenameNode(el, "Ampl", false);
      }

      // An empty type makes ConvertGeneratorToSquareGenerator derive the generator type from the
      // old element. FrequencySweepSignalSettings is carried over into the converted element.
      ConvertGeneratorToSquare(xmlDoc, false, "SteppedFrequencyGenerator", string.Empty, "FrequencySweepSignalSettings");
    }

    /// <summary>
    /// Builds a DoubleClipped element with the given name, holding value 1000 within 20 to 20000, a
    /// log scale, precision 6, Octave3 spacing and linear spacing 10.
    /// </summary>
    private static XmlElement MakeDoubleClipped(XmlDocument doc, string name)
    {
      XmlElement node = SchemaTransformerHelper.MakeNamedElement(doc, "DoubleClipped", name);
      node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Value", "1000"));
      node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Minimum", "20"));
      node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Maximum", "20000"));
      node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "LogScale", "true"));
      node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Precision", "6"));
      node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "OctaveSpacing", "Octave3"));
      node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "LinSpacing", "10"));
      return node;
    }

    /// <summary>
    /// Builds default ArbWfmSettings with an empty waveform handle and metadata, Left/Right output
    /// mapping, Ch1 wave mapping on every channel, no offset and no looping.
    /// </summary>
    private static XmlElement MakeArbWfmSettings(XmlDocument doc)
    {
      XmlElement node = SchemaTransformerHelper.MakeNamedElement(doc, "ArbWfmSettings", "ArbWfmSettings");
      node.AppendChild(MakeNullElement(doc, "WfmHandle"));
      node.AppendChild(MakeNullElement(doc, "MetaData"));
      node.AppendChild(MakeChannelMappings(doc, "OutputChannelMappings", "Left", "Right"));
      node.AppendChild(MakeChannelMappings(doc, "WaveChannelMappings", "Ch1", "Ch1"));
      node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "BitExact", "false"));
      node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "StartOffsetInSamples", "0"));
      node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "StartOffsetInSeconds", "0"));
      node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ShowDurationInSeconds", "true"));
      node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DtsOutputSampleRate", "Auto"));
      node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "LoopWfm", "false"));

      return node;
    }

    /// <summary>
    /// Creates an element with a single empty Null child. Unlike MakeNamedElement, no name value is
    /// passed.
    /// </summary>
    private static XmlElement MakeNullElement(XmlDocument doc, string elementName)
    {
      XmlElement el = doc.CreateElement(elementName);
      el.AppendChild(doc.CreateElement("Null"));
      return el;
    }

    /// <summary>
    /// Builds a new, detached SquarewaveGenerator from an old generator element without changing
    /// the old one. The caller decides whether to insert it or to move its children. The old
    /// element must have an Ampl child with an OutputDomain child.
    /// </summary>
    private static XmlElement ConvertGeneratorToSquareGenerator(XmlElement sineGen, string generatorType)
    {
      XmlNode oldFreq = sineGen.SelectSingleNode("DoubleClipped");
      XmlNode ampl = sineGen.SelectSingleNode("Ampl");

      XmlDocument doc = sineGen.OwnerDocument;
      XmlElement newGen = SchemaTransformerHelper.MakeNamedElement(doc, "SquarewaveGenerator", "SquarewaveGenerator");
      newGen.AppendChild(SchemaTransformerHelper.CopyElement(sineGen.SelectSingleNode("Ampl")));
      newGen.AppendChild(SchemaTransformerHelper.CopyElement(sineGen.SelectSingleNode("ChannelsEnabled")));
      XmlNode unit = sineGen.SelectSingleNode("FrequencyDisplayUnit");
      // A FrequencyDisplayUnit child marks the branch that copies the old unit, DoubleClipped
      // frequency and ArbWfmSettings. Without it, Hertz, a default Frequency element from
      // MakeDoubleClipped and default ArbWfmSettings are created instead.
      if (unit != null)
      {
        newGen.AppendChild(SchemaTransformerHelper.CopyElement(unit));
        newGen.AppendChild(SchemaTransformerHelper.CopyElement(SchemaTransformerHelper.CopyElement(oldFreq)));
        newGen.AppendChild(SchemaTransformerHelper.CopyElement(sineGen.SelectSingleNode("ArbWfmSettings")));
      }
      else
      {
        newGen.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FrequencyDisplayUnit", "Hertz"));
        oldFreq = MakeDoubleClipped(doc, "Frequency");
        newGen.AppendChild(oldFreq);
        newGen.AppendChild(MakeArbWfmSettings(doc));
      }

      // An empty type is filled from the old DigitalGeneratorType text if there is one. Otherwise
      // it is File when ArbWfmSettings/WfmHandle/BlobHandle exists, and Sine when it does not.
      if (string.IsNullOrEmpty(generatorType))
      {
        XmlNode dgt = sineGen.SelectSingleNode("DigitalGeneratorType");
        if (dgt != null)
        {
          generatorType = dgt.InnerText;
        }
        else
        {
          generatorType = sineGen.SelectSingleNode("ArbWfmSettings/WfmHandle/BlobHandle") == null ? "Sine" : "File";
        }
      }

      newGen.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SquarewaveGeneratorType", generatorType));

      // Frequency2 is a copy of whichever frequency element was chosen above, with its Name
      // attribute overwritten, so it starts equal to the main frequency.
      XmlElement freq2 = SchemaTransformerHelper.CopyElement(oldFreq);
      freq2.SetAttribute("Name", "Frequency2");
      newGen.AppendChild(freq2);
      newGen.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "PhaseDisplayUnit", "Degrees"));
      newGen.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "PhaseOffset", "0"));
      newGen.AppendChild(MakeChannelMappings(doc, "OutputChannelMappings", "Left", "Right"));
      newGen.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SelectedChannel", "0"));
      newGen.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "IMDType", "SMPTE"));
      newGen.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SmpteAmplitudeRatio", "FourToOne"));
      newGen.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ModAmplitudeRatio", "FourToOne"));
      newGen.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SamplesPerStep", "9600"));

      // Only OutputDomain is taken from the old Ampl. The amplitude and offset arrays get fixed
      // defaults.
      newGen.AppendChild(MakeConstantValues(doc, ampl.SelectSingleNode("OutputDomain").InnerText));

      XmlNode ns = sineGen.SelectSingleNode("NoiseShape");
      // NoiseShape and AnalogSineMode keep the old values when present, and otherwise default to
      // White and HighPerformanceSineGenerator.
      newGen.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "NoiseShape", ns == null ? "White" : ns.InnerText));
      newGen.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ImdSplit", "false"));
      newGen.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "BurstRatioUnit", "Db"));
      newGen.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "BurstCycles", "5"));
      newGen.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "BurstCyclesInterval", "10"));
      newGen.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "BurstLowLevel", "0.1"));
      newGen.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ImdGeneratorType", "Smpte4To1"));
      newGen.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DualSineAmplRatioDisplayUnit", "Ratio"));
      newGen.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DualSineAmplRatio", "1"));
      newGen.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AutoOn", "true"));
      string sineMode = "HighPerformanceSineGenerator";
      XmlNode mode = sineGen.SelectSingleNode("AnalogSineMode");
      if (mode != null)
      {
        sineMode = mode.InnerText;
      }
      newGen.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AnalogSineMode", sineMode));
      newGen.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "BurstLengthType", "Cycles"));
      newGen.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "BurstSecondsOn", "0.005"));
      newGen.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "BurstSecondsInterval", "0.01"));

      return newGen;
    }

    /// <summary>
    /// Creates sixteen children named _0_ to _15_. Even indexes get the even value and odd indexes
    /// the odd value, for example _0_ = Left, _1_ = Right, _2_ = Left.
    /// </summary>
    private static XmlElement MakeChannelMappings(XmlDocument xmlDoc, string elName, string even, string odd)
    {
      XmlElement chanNode = SchemaTransformerHelper.MakeNamedElement(xmlDoc, elName, elName);

      for (int i = 0; i < 16; i++)
      {
        chanNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, string.Format("_{0}_", i), i % 2 == 0 ? even : odd));
      }

      return chanNode;
    }

    /// <summary>
    /// Builds a ConstantValuesArray named ConstantValues. It holds sixteen identical amplitude
    /// entries, sixteen zero offsets, and the given output domain.
    /// </summary>
    private static XmlElement MakeConstantValues(XmlDocument xmlDoc, string outputDomain)
    {
      XmlElement constantValuesNode = SchemaTransformerHelper.MakeNamedElement(xmlDoc, "ConstantValuesArray", "ConstantValues");

      constantValuesNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "DisplayUnit", "Hex"));
      XmlElement amplNode = SchemaTransformerHelper.MakeNamedElement(xmlDoc, "AmplArray", "Amplitude");
      for (int i = 0; i < 16; i++)
      {
        amplNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, string.Format("_{0}_", i), "0.66666662693023682"));
      }
      constantValuesNode.AppendChild(amplNode);
      constantValuesNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "OffsetDisplayUnit", "InstantaneousD"));
      XmlElement offsetNode = SchemaTransformerHelper.MakeNamedElement(xmlDoc, "OffsetArray", "Offset");
      for (int i = 0; i < 16; i++)
      {
        offsetNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, string.Format("_{0}_", i), "0"));
      }
      constantValuesNode.AppendChild(offsetNode);
      constantValuesNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "OutputDomain", outputDomain));
      return constantValuesNode;
    }

    private static void ConvertFrom4903To4904(XmlDocument xmlDoc)
    {
      // Each DigitalErrorGenerator under DigitalErrorRate gets a square generator built from it
      // and inserted as its next sibling. The type is derived because an empty string is passed.
      foreach (XmlElement el in xmlDoc.SelectNodes("//DigitalErrorRate/DigitalErrorGenerator"))
      {
        XmlElement gen = ConvertGeneratorToSquareGenerator(el, string.Empty);
        el.ParentNode.InsertAfter(gen, el);
      }
      // The old generators are removed only after all replacements are inserted, since each
      // replacement is built from the old element's children.
      SchemaTransformerHelper.DeleteNodes(xmlDoc, "//DigitalErrorRate/DigitalErrorGenerator");
    }

    private static void ConvertFrom4902To4903(XmlDocument xmlDoc)
    {
      // Renames each level-sweep generator inside SteppedLevelSweepSettings to SquarewaveGenerator
      // and continues with the node RenameNode returns.
      foreach (XmlElement el in xmlDoc.SelectNodes("//SteppedLevelSweepSettings/SteppedLevelSweepGenerator"))
      {
        XmlNode toKeep = SchemaTransformerHelper.RenameNode(el, "SquarewaveGenerator", true);
        XmlNode levelSweepParams = toKeep.SelectSingleNode("LevelSweepParams");
        // LevelSweepParams moves out of the generator to become the generator's next sibling
        // inside SteppedLevelSweepSettings.
        toKeep.ParentNode.InsertAfter(levelSweepParams, toKeep);
      }
    }

    /// <summary>
    /// For each TriggeredAcquisitionSettings, moves the PropertySet elements that are its siblings
    /// under the same parent into it, right after its RecordFileSettings.
    /// </summary>
    private void ConvertFrom4900To4901(XmlDocument xmlDoc)
    {
      foreach (XmlElement contextNode in xmlDoc.SelectNodes("//TriggeredAcquisitionSettings"))
      {
        var parent = contextNode.ParentNode;
        var recordFileSettings = contextNode.SelectSingleNode("RecordFileSettings");
        foreach (XmlElement node in parent.SelectNodes("PropertySet"))
        {
          // Each PropertySet is inserted directly after RecordFileSettings, so several of them end
          // up in reverse order. Without RecordFileSettings the null reference puts them at the
          // front.
          contextNode.InsertAfter(node, recordFileSettings);
        }
      }
    }
  }
}
