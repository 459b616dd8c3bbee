/*
 * Upgrades a project file's XML from one schema version to the next, for the versions from 356 up
 * to 370. TransformVersion reads the major version from the project state and runs the single
 * ConvertFrom step named for that version, editing the shared XmlDocument in place. Later steps
 * rely on nodes that earlier steps create. For example, 366→367 adds TriggerDelay and
 * TriggerToleranceDisplayUnit to each Multitone; 367→368 then fills TriggerDelay, and 370→371
 * deletes the unit again. Likewise, 363→364 creates the DistortionProductResult nodes that 365→366
 * extends.
 */
namespace DalleVex.FenmeVio.UserModel.Schema;

using System.Collections.Generic;
using System.Linq;
using System.Xml;
using static DalleVex.FenmeVio.State.Facade.OmManager;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Core;
using DalleVex.Om.Common;

internal class SchemaTransformer_Version_2_7 : SchemaTransformerBase
{
    /// <summary>
    /// XPath queries with a leading "//", so Ampl elements under either generator type are found
    /// anywhere in the document.
    /// </summary>
    private static readonly string[] eqgenerators = new[]
    {
        "//ChirpGenerator/Ampl",
        "//SteppedFrequencyGenerator/Ampl",
    };

    /// <summary>
    /// Lower bound of the version range this transformer reports; 370 is the upper bound, and the
    /// switch also has a case for it.
    /// </summary>
    public override int MinVer => 356;

    public override int MaxVer => 370;

    public override void TransformVersion(
        ProjectFileState state,
        IList<int> alreadyConverted,
        ProjectConversionLogMessageHandler transformWarningDel)
    {
        // Every step edits this document in place, and nothing is returned, so the caller sees the
        // changes through the state it passed in.
        XmlDocument doc = state.XmlDoc;
        // Only the major version picks the step, so a version with no case here leaves the
        // document untouched.
        switch (state.Version.Major)
        {
            case 356:
                ConvertFrom356To357(doc);
                return;
            case 357:
                ConvertFrom357To358(doc);
                return;
            case 358:
                ConvertFrom358To359(doc);
                return;
            case 359:
                ConvertFrom359To360(doc);
                return;
            case 361:
                ConvertFrom361To362(doc);
                return;
            case 362:
                ConvertFrom362To363(doc);
                return;
            case 363:
                ConvertFrom363To364(doc);
                return;
            case 365:
                ConvertFrom365To366(doc);
                return;
            case 366:
                ConvertFrom366To367(doc, transformWarningDel);
                return;
            case 367:
                ConvertFrom367To368(doc);
                return;
            case 368:
                ConvertFrom368To369(doc);
                return;
            case 369:
                ConvertFrom369To370(doc);
                return;
            /* Version to version conversion when no data changes is needed. */
            case 360:
            case 364:
                return;
            case 370:
                ConvertFrom370To371(doc);
                return;
        }
    }

    private static void ConvertFrom370To371(XmlDocument doc)
    {
        // Removes every TriggerToleranceDisplayUnit element wherever it occurs, including the ones
        // the 366→367 step appended to each Multitone.
        SchemaTransformerHelper.DeleteNodes(doc, "//TriggerToleranceDisplayUnit");
    }

    private static void ConvertFrom369To370(XmlDocument doc)
    {
        // For each CrossTalkOne result, its SourceCh child is dropped first so that the copy made
        // below no longer carries it.
        foreach (XmlNode xmlNode in doc.SelectNodes("//Multitone/ResultsCollection/ResultsListElements/CrossTalkOne"))
        {
            xmlNode.RemoveChild(xmlNode.SelectSingleNode("SourceCh"));
            // The copy is built under the name DataResultConfig and placed directly after its
            // source, so the result keeps its position in the list.
            XmlNode replacementNode = SchemaTransformerHelper.CopyElement(xmlNode, doc, "DataResultConfig");
            xmlNode.ParentNode.InsertAfter(replacementNode, xmlNode);
        }

        // The originals are removed in a separate pass after the loop, once every replacement sits
        // beside its source.
        SchemaTransformerHelper.DeleteNodes(doc, "//Multitone/ResultsCollection/ResultsListElements/CrossTalkOne");
    }

    private static void ConvertFrom368To369(XmlDocument doc)
    {
        // The two arrays are matched by position: a name found at index i in the old list becomes
        // the entry at index i in the new list.
        string[] oldDataResultNames =
        {
            "NoiseDensity",
            "DistortionPlusNoise",
            "TotalDistortionPlusNoiseLevelMeter",
            "TotalDistortionPlusNoiseRatioMeter",
            "PassFail",
        };
        string[] newDataResultNames =
        {
            "NoiseDensitySpectrum",
            "TdPlusNSpectrum",
            "TdPlusNLevelMeter",
            "TdPlusNRatioMeter",
            "PassFailResponse",
        };

        // Convert the old names to the new names.
        foreach (XmlElement oldDataResultTypeNode in doc.SelectNodes("//Multitone/ResultsCollection/ResultsListElements"))
        {
            foreach (XmlElement dataResultConfigNode in oldDataResultTypeNode.ChildNodes)
            {
                // For example, "PassFail" is at index 4, so it becomes "PassFailResponse". A name
                // in neither list gives -1 and is left unchanged.
                var index = oldDataResultNames.IndexOf(dataResultConfigNode.Attributes["Name"].Value);
                if (index != -1)
                {
                    dataResultConfigNode.Attributes["Name"].Value = newDataResultNames[index];
                }
            }
        }
    }

    private static void ConvertFrom367To368(XmlDocument doc)
    {
        foreach (XmlNode xmlNode in doc.SelectNodes("//Multitone/PreMeasurementDelay"))
        {
            // Overwrites the TriggerDelay sibling, which the 366→367 step created with the value
            // "0", with the old delay's text.
            xmlNode.ParentNode.SelectSingleNode("TriggerDelay").InnerText = xmlNode.InnerText;
        }

        // We are copying the values from PreMeasurementDelay to TriggerDelay and then deleting this node
        SchemaTransformerHelper.DeleteNodes(doc, "//Multitone/PreMeasurementDelay");
    }

    private static void ConvertFrom366To367(XmlDocument doc, ProjectConversionLogMessageHandler transformWarningDel)
    {
        // Runs over the whole document before the Multitone loop, so every sweep time and trigger
        // timeout unit becomes "Timespan", not only those under Multitone.
        ConvertUnitsToTimespan(doc);
        // Resolved once, from the current user's Personal folder, and then used as the default
        // recording folder for every Multitone.
        var defaultDirectoryPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
        foreach (XmlElement elem in doc.SelectNodes("//Multitone"))
        {
            XmlNode triggerTypeNode = elem.SelectSingleNode("TriggerType");
            // Only the value "Normal" is mapped, to "Signal"; any other trigger type keeps its
            // text.
            if (triggerTypeNode.InnerText == "Normal")
            {
                triggerTypeNode.InnerText = "Signal";
            }

            elem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TriggerToneMatchPercent", "100"));
            elem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TriggerToleranceDisplayUnit", "Db"));
            elem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TriggerToneLevelTolerance", "20"));
            elem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TriggerDelayDisplayUnit", "Seconds"));
            elem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TriggerDelay", "0"));
            elem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TriggerTimeoutEnabled", XmlProtectedDocument.BoolToXmlString(false)));
            elem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TriggerTimeout", "0"));
            elem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Averages", "1"));
            elem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RecordToFile", XmlProtectedDocument.BoolToXmlString(false)));
            elem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RecordingFolderName", defaultDirectoryPath));
            elem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RecordingFileName", "TelviRixRecordedAudio"));
            elem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TriggerLevelAnalogDisplayUnit", "InstantaneousVolts"));
            elem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TriggerLevelAnalog", "0.01"));
            elem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TriggerLevelDigitalDisplayUnit", "InstantaneousD"));
            elem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TriggerLevelDigital", "0.01"));
            elem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ToleranceDisplayUnit", "MultitoneTolerancePercent"));
            elem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SampleRateCorrectionTolerance", "3"));
            elem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SkirtWidthDisplayUnit", "MultitoneTolerancePercent"));
            elem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "NoiseTolerance", "1"));

            // The input signal is chosen in priority order. A WAV file that is present and flagged
            // as not IEC 61937 encoded forces "Multitone_32". Otherwise the old Signal value is
            // used unless it is "Unknown". Otherwise the generator's ExternalSignal text is used.
            var measChannel = elem.SelectSingleNode("Signal");
            var multiGenElem = elem.SelectSingleNode("MultitoneGenerator");
            var externalSignalElem = multiGenElem.SelectSingleNode("ExternalSignal");

            string inputSig = string.Empty;

            XmlNode wavInfo = multiGenElem.SelectSingleNode("ArbWfmSettings/MetaData/WavFileInfo/Is61937Encoded");
            // The branch needs the Is61937Encoded node to exist; if it is missing, the choice
            // falls through to the Signal and ExternalSignal checks.
            if (wavInfo != null && !XmlProtectedDocument.ParseBool(wavInfo.InnerText))
            {
                inputSig = "Multitone_32";

                // For Multitone_32 input, we should stop the multitone generator from using a WAV file.
                var arbSettingsElem = multiGenElem.SelectSingleNode("ArbWfmSettings");

                var wfmHandleElem = arbSettingsElem.SelectSingleNode("WfmHandle");
                var blobHandleElem = wfmHandleElem.SelectSingleNode("BlobHandle");
                var metaDataNode = arbSettingsElem.SelectSingleNode("MetaData");

                // The warning names the blob being dropped, so it is read before the BlobHandle
                // element is swapped out below.
                transformWarningDel(string.Format(UserModelResources.ProjectConversionMessage_RemoveMultitoneWavFile, blobHandleElem.Attributes["Name"].Value));
                // The blob handle and the first metadata child are each replaced with an empty
                // Null element, which detaches the WAV file from the generator.
                wfmHandleElem.ReplaceChild(doc.CreateElement("Null"), blobHandleElem);
                metaDataNode.ReplaceChild(doc.CreateElement("Null"), metaDataNode.FirstChild);
            }
            else if (measChannel.InnerText != "Unknown")
            {
                inputSig = measChannel.InnerText;
            }
            else
            {
                inputSig = externalSignalElem.InnerText != "Unknown" ? externalSignalElem.InnerText : "Unknown";
            }

            // The same chosen signal is written into a MultitoneSettings block on both the
            // Multitone element and its generator.
            AppendSettingsElement(elem, inputSig);
            elem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "PhaseRefChannel", "0"));
            // The old Signal and ExternalSignal elements are removed only after their text has
            // been read into inputSig.
            elem.RemoveChild(measChannel);

            multiGenElem.AppendChild(SchemaTransformerHelper.CreateNodeFromXmlResource(doc, UserModelResources.Schema_OutputChannelMappings));
            AppendSettingsElement(multiGenElem, inputSig);
            multiGenElem.RemoveChild(externalSignalElem);
        }
    }

    private static void ConvertUnitsToTimespan(XmlDocument doc)
    {
        // Every element with either name anywhere in the document is rewritten, whatever its
        // current unit.
        foreach (var methodType in new[] { "SweepTimeDisplayUnit", "TriggerTimeoutDisplayUnit" })
        {
            foreach (XmlElement typeElem in doc.SelectNodes("//" + methodType))
            {
                typeElem.InnerText = "Timespan";
            }
        }
    }

    private static void ConvertFrom365To366(XmlDocument doc)
    {
        string[] methodTypes = { "AcousticResponse", "Chirp", "SteppedFrequencySweep" };
        // Builds a predicate that tests name() against the three method names joined with "or", so
        // a single query finds all three method kinds.
        var predicate = SchemaTransformerHelper.BuildCompoundPredicate("name()", "or", methodTypes);
        foreach (XmlElement elem in doc.SelectNodes($"//node()[{predicate}]"))
        {
            foreach (XmlNode node in elem.SelectNodes("ResultsCollection/ResultsListElements/DistortionProductResult"))
            {
                // Each DistortionProductResult gets single-harmonic selection, AllHarmonics set to
                // true, and a SelectedHarmonics array of 19 true flags.
                node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "HarmonicSelectionType", "SingleHarmonic"));
                node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AllHarmonics", XmlProtectedDocument.BoolToXmlString(true)));
                var selectedHarmonics = doc.CreateElement("SelectedHarmonics");
                selectedHarmonics.AppendChild(Enumerable.Repeat(true, 19).ToArray().SerializeBoolArray("ArrayOfBool", new XmlProtectedDocument(doc, (BlobStore)null)));
                node.AppendChild(selectedHarmonics);
            }
        }
    }

    private static void ConvertFrom363To364(XmlDocument document)
    {
        string[] methodTypes = { "AcousticResponse", "Chirp", "SteppedFrequencySweep" };
        var predicate = SchemaTransformerHelper.BuildCompoundPredicate("name()", "or", methodTypes);
        foreach (XmlElement elem in document.SelectNodes($"//node()[{predicate}]"))
        {
            // Each matching method element is handled on its own, so its HarmonicNumber moves only
            // into that method's own results.
            TransformDistortionProductResult(document, elem);
        }
    }

    private static void TransformDistortionProductResult(XmlDocument document, XmlElement context)
    {
        // The method-level harmonic number is read once and then copied into each matching result.
        var harmonicElem = context.SelectSingleNode("HarmonicNumber");
        foreach (
            XmlNode dataResult in
                context.SelectNodes(
                    "ResultsCollection/ResultsListElements/DataResultConfig[@Name='DistortionProductLevelVsFrequency' or @Name='DistortionProductRatioVsFrequency']"))
        {
            dataResult.AppendChild(SchemaTransformerHelper.MakeSimpleElement(document, "HarmonicNumber", harmonicElem.InnerText));
            // After it receives its own HarmonicNumber, each matching entry is renamed to
            // DistortionProductResult, which is the element the 365→366 step later extends.
            SchemaTransformerHelper.RenameNode(dataResult, "DistortionProductResult", false);
        }

        // Removed after the loop, because every matching result above reads its text first.
        context.RemoveChild(harmonicElem);
    }

    private static void ConvertFrom362To363(XmlDocument document)
    {
        var tempDoc = new XmlDocument();
        // The resource table is loaded once into a separate document, and its root is copied into
        // the target document for each converted element.
        tempDoc.LoadXml(UserModelResources.SchemaTable);
        foreach (var node in eqgenerators)
        {
            foreach (XmlElement elem in document.SelectNodes(node))
            {
                // Later edits go to the node that RenameNode returns, not to elem.
                XmlNode renamedNode = SchemaTransformerHelper.RenameNode(elem, "AmplEq", false);
                ConvertToAmplEqElement(tempDoc, document, renamedNode);
            }
        }
    }

    /// <summary>
    /// Adds a GenEQSettings block with no EQ, a Hertz X unit, and absolute and relative Y units,
    /// followed by a copy of the loaded table's root element.
    /// </summary>
    private static void ConvertToAmplEqElement(XmlDocument tempDoc, XmlDocument document, XmlNode element)
    {
        var displayUnit = element.SelectSingleNode("DisplayUnit");
        var newElement = SchemaTransformerHelper.MakeNamedElement(document, "GenEQSettings", "GenEQSettings");
        newElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(document, "EqType", "None"));
        newElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(document, "XUnit", "Hertz"));
        // Both YUnit and YUnitAbsolute take the element's existing display unit; only the relative
        // unit is fixed at "Db".
        newElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(document, "YUnit", displayUnit.InnerText));
        newElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(document, "YUnitAbsolute", displayUnit.InnerText));
        newElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(document, "YUnitRelative", "Db"));
        newElement.AppendChild(SchemaTransformerHelper.CopyElement((XmlNode)tempDoc.DocumentElement, document, null));
        element.AppendChild(newElement);
    }

    private static void ConvertFrom361To362(XmlDocument doc)
    {
        foreach (XmlNode node in doc.SelectNodes("//PassFailMeasurement"))
        {
            // Every PassFailMeasurement gets empty pass and fail labels.
            node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "PassLabel", ""));
            node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FailLabel", ""));
        }
    }

    private static void ConvertFrom359To360(XmlDocument doc)
    {
        // Only an exact text match is renamed: "Mean" becomes "ArithmeticMean" and
        // "MaxDiffFromMean" becomes "MaxDiffFromArithmeticMean".
        foreach (XmlNode node in doc.SelectNodes("//Function[text()='Mean']"))
        {
            node.InnerText = "ArithmeticMean";
        }

        foreach (XmlNode node in doc.SelectNodes("//Function[text()='MaxDiffFromMean']"))
        {
            node.InnerText = "MaxDiffFromArithmeticMean";
        }
    }

    private static void AppendSettingsElement(XmlNode parentNode, string signal)
    {
        // The new block is attached before its children are added. It holds the Signal value and a
        // SignalHandle that contains only a Null element.
        var msElem = SchemaTransformerHelper.MakeNamedElement(parentNode.OwnerDocument, "MultitoneSettings", "MultitoneSettings");
        parentNode.AppendChild(msElem);
        var doc = parentNode.OwnerDocument;
        msElem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Signal", signal));

        var sigHandleElem = doc.CreateElement("SignalHandle");
        sigHandleElem.AppendChild(doc.CreateElement("Null"));
        msElem.AppendChild(sigHandleElem);
    }

    private static void ConvertFrom358To359(XmlDocument doc)
    {
        foreach (XmlNode parentNode in doc.SelectNodes("//SteppedFrequencySweep"))
        {
            // HarmonicNumber "2" goes directly after Signal. If Signal is missing, prevNode is
            // null and InsertAfter puts the new node first among the children.
            var prevNode = parentNode.SelectSingleNode("Signal");
            var newNode = SchemaTransformerHelper.MakeSimpleElement(doc, "HarmonicNumber", "2");
            parentNode.InsertAfter(newNode, prevNode);
        }
    }

    private static void ConvertFrom357To358(XmlDocument doc)
    {
        // Only the first SequenceProperties element in document order receives the two image
        // handles.
        var sequencePropertiesNode = doc.SelectSingleNode("//SequenceProperties");
        var passImageNode = doc.CreateElement("PassImageHandle");
        passImageNode.AppendChild(doc.CreateElement("Null"));
        sequencePropertiesNode.AppendChild(passImageNode);

        // The variable is reused for the fail handle; each handle is a fresh element holding an
        // empty Null child.
        passImageNode = doc.CreateElement("FailImageHandle");
        passImageNode.AppendChild(doc.CreateElement("Null"));
        sequencePropertiesNode.AppendChild(passImageNode);
    }

    private static void ConvertFrom356To357(XmlDocument doc)
    {
        string[] displayUnitVals = new[]
        {
            "Hertz",
            "DeltaHertz",
            "HertzOverR",
            "PercentHertzOverR",
        };

        // The four unit names are combined into one predicate, so each query below matches a unit
        // element whose text equals any of them.
        string pred = SchemaTransformerHelper.BuildCompoundPredicate(".", "or", displayUnitVals);

        string xpath = "//FrequencyMeasurement/descendant::DisplayUnit[" + pred + "]";
        foreach (XmlElement element in doc.SelectNodes(xpath))
        {
            // A match gets the suffix appended; for example, "DeltaHertz" becomes "DeltaHertzRdg".
            element.InnerText += "Rdg";
        }

        // The same renaming is repeated for DisplayUnit and then YUnit elements below
        // MeasurementRecorder.
        xpath = "//MeasurementRecorder/descendant::DisplayUnit[" + pred + "]";
        foreach (XmlElement element in doc.SelectNodes(xpath))
        {
            element.InnerText += "Rdg";
        }

        xpath = "//MeasurementRecorder/descendant::YUnit[" + pred + "]";
        foreach (XmlElement element in doc.SelectNodes(xpath))
        {
            element.InnerText += "Rdg";
        }
    }
}
