/*
 * Upgrades the XML of a project file's OLC sub-schema by one minor version per call:
 * TransformVersion reads the minor version from ProjectFileState and runs the matching ConvertN
 * step, which edits the shared XmlDocument in place. The steps depend on each other's output, so
 * they have to run in ascending order from the file's current minor version. For example,
 * PilotToneSettings is created in the minor-0 work, split into PilotGeneration and PilotDetection
 * by Convert4, and dissolved into ChirpGenerator by Convert13. Minor version 0 runs seven older
 * ConvertFrom steps in a fixed order. The static name tables and FrequencyTolerance are read-only
 * inputs shared by several steps, and the overridden version members report the limits the caller
 * checks.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Schema
{
    /// <summary>
    /// Sub-schema transformer whose conversion steps are private and reached only through
    /// TransformVersion; several are static because they read nothing but the static tables.
    /// </summary>
    internal class SchemaTransformer_OLC : SubSchemaTransformerBase
    {
        /// <summary>
        /// Analysis element names that Convert6 searches under for
        /// SequenceSteps/SequenceStepListElements; the same two names also appear in OLCSettings.
        /// </summary>
        string[] contextName = { "Chirp", "AcousticResponse"};

        public SchemaTransformer_OLC()
        {
        }

        /// <summary>
        /// Fractional pilot frequency tolerance (0.03 is 3 percent), used only by Convert21 to size
        /// the longest silence that can stay inside the chirp period.
        /// </summary>
        static double FrequencyTolerance = 0.03; // pilot frequency +/- tolerance

        /// <summary>
        /// Settings element names that Convert19 prefixes to
        /// ChirpBaseSettings/ResultsCollection/ResultTypeList, so result type lists under any of
        /// the three parents get the frequency shift entry.
        /// </summary>
        static string[] OLCSettings 
            = new string[] {"SignalPathSetup", "AcousticResponse", "Chirp"};

        /// <summary>
        /// Generator element names that Convert10 and Convert11 look for as descendants of each
        /// MeasurementContextCollectionElements; the array is sized to exactly ten entries, so
        /// adding a name also means changing the size.
        /// </summary>
        static string[] generators = new string[10]
        {
            "ChirpGenerator",
            "SquarewaveGenerator",
            "DynamicRangeGenerator",
            "SteppedFrequencyGenerator",
            "DcLevelSweepGenerator",
            "DimGeneratorKind",
            "BurstGenerator",
            "PesqGenerator",
            "PolqaGenerator",
            "MultitoneGenerator",
        };

        /// <summary>
        /// Lowest sub-schema minor version this transformer accepts.
        /// </summary>
        public override int MinVer { get { return 0; } }

        /// <summary>
        /// Highest sub-schema minor version; it equals the number of the last step, Convert21,
        /// which the switch runs for minor 20.
        /// </summary>
        public override int MaxVer
        {
            get { return 21; }
        }

        /// <summary>
        /// Reports that conversion is needed only while the main schema version is below 4925, the
        /// same value GetMinProjectFileVersion returns for sub-schema versions above 1.
        /// </summary>
        public override bool NeedConversion(int mainSchemaVersion)
        {
            return mainSchemaVersion < 4925;
        }

        /// <summary>
        /// Applies one step: for minor N the switch calls ConvertN+1, so minor 5 runs Convert6. A
        /// minor value without a case leaves the document unchanged.
        /// </summary>
        public override void TransformVersion(ProjectFileState projectFileState, IList<int> alreadyConverted, OmManager.ProjectConversionLogMessageHandler transformWarningDel)
        {
            // All steps edit this one XmlDocument in place; nothing is copied or returned.
            XmlDocument xmlDoc = projectFileState.XmlDoc;

            // Only the minor part of the version selects the step; the major part is not read
            // here.
            switch (projectFileState.Version.Minor)
            {
                case 0:
                    // Minor 0 is the oldest format, and its upgrade is the seven-step chain in
                    // Convert1.
                    Convert1(xmlDoc);
                    break;
                case 1:
                    Convert2(xmlDoc);
                    break;
                case 2:
                    Convert3(xmlDoc);
                    break;
                case 3:
                    Convert4(xmlDoc);
                    break;
                case 4:
                    Convert5(xmlDoc);
                    break;
                case 5:
                    Convert6(xmlDoc);
                    break;
                case 6:
                    Convert7(xmlDoc);
                    break;
                case 8:
                    Convert9(xmlDoc);
                    break;
                case 9:
                    Convert10(xmlDoc);
                    break;
                case 10:
                    Convert11(xmlDoc);
                    break;
                case 11:
                    Convert12(xmlDoc);
                    break;
                case 12:
                    Convert13(xmlDoc);
                    break;
                case 13:
                    Convert14(xmlDoc);
                    break;
                case 14:
                    Convert15(xmlDoc);
                    break;
                case 15:
                    Convert16(xmlDoc);
                    break;
                case 16:
                    Convert17(xmlDoc);
                    break;
                case 17:
                    Convert18(xmlDoc);
                    break;
                case 18:
                    Convert19(xmlDoc);
                    break;
                case 19:
                    Convert20(xmlDoc);
                    break;
                case 20:
                    Convert21(xmlDoc);
                    break;
            }
        }

        /// <summary>
        /// Swaps the ChirpGenerator Interval for an AdditionalPostSilence value, renames the pilot
        /// Interval to PostSilenceDuration, and drops the pilot Tolerance that Convert12 added.
        /// </summary>
        static void Convert21(XmlDocument xmlDoc)
        {
            // The Tolerance node is removed only where it exists, so PilotDetection elements
            // without one pass through unchanged.
            foreach (XmlElement pilotDetection in xmlDoc.SelectNodes("//PilotDetection"))
            {
                XmlNode tolerance = pilotDetection.SelectSingleNode("Tolerance");
                if (tolerance != null)
                {
                    pilotDetection.RemoveChild(tolerance);
                }
            }

            // Each ChirpGenerator needs PreRatio, Duration, Interval and PilotGeneration with
            // Duration and Interval; a missing node makes the SelectSingleNode result null and the
            // InnerText read throws.
            foreach (XmlElement chirpGenerator in xmlDoc.SelectNodes("//ChirpGenerator"))
            {
                XmlNode pilotGeneration = chirpGenerator.SelectSingleNode("PilotGeneration");
                XmlNode interval = chirpGenerator.SelectSingleNode("Interval");
                double preRatio = XmlProtectedDocument.ParseDouble(chirpGenerator.SelectSingleNode("PreRatio").InnerText);
                double pilotDuration = XmlProtectedDocument.ParseDouble(pilotGeneration.SelectSingleNode("Duration").InnerText);
                XmlNode pilotInterval = pilotGeneration.SelectSingleNode("Interval");
                double pilotIntervalDuration = XmlProtectedDocument.ParseDouble(pilotInterval.InnerText);
                double sweepDuration = XmlProtectedDocument.ParseDouble(chirpGenerator.SelectSingleNode("Duration").InnerText);
                // The period is the sum of the four parsed durations, PreRatio included as a time
                // value. For example, PreRatio 0.1, pilot Duration 0.2, pilot Interval 0.1 and
                // sweep Duration 1.0 give a period of 1.4.
                double period = preRatio + pilotDuration + pilotIntervalDuration + sweepDuration;
                // With FrequencyTolerance 0.03 the factor is 2 × 0.03 / 0.97 ≈ 0.06186. For a
                // period of 1.4 that gives about 0.0866, so the pilot duration of 0.2 is the
                // larger value and is kept.
                double maxAllowableSilence = Math.Max(pilotDuration, period * (2 * FrequencyTolerance / (1d - FrequencyTolerance)));
                double intervalDuration = XmlProtectedDocument.ParseDouble(interval.InnerText);
                // Only silence beyond the allowed amount carries over, and the value is clamped at
                // zero. With Interval 0.25 and a maximum of 0.2 the result is 0.05; with Interval
                // 0.1 it is 0.
                double additionalPostSilence = Math.Max(0, intervalDuration - maxAllowableSilence);

                XmlNode additionalInterval = SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "AdditionalPostSilence",
                                                                            XmlProtectedDocument.DoubleToXmlString(additionalPostSilence));
                // The new element takes the old Interval's position among the ChirpGenerator's
                // children, so the child order is kept.
                chirpGenerator.ReplaceChild(additionalInterval, interval);

                // The pilot Interval node keeps its value and position; only its name changes to
                // PostSilenceDuration.
                SchemaTransformerHelper.RenameNode(pilotInterval, "PostSilenceDuration", false);
            }
        }

        /// <summary>
        /// Appends a Warnings element with the value None as the last child of every ChirpGenerator
        /// in the document.
        /// </summary>
        private void Convert20(XmlDocument xmlDoc)
        {
            foreach (XmlElement chirpGenerator in xmlDoc.SelectNodes("//ChirpGenerator"))
            {
                chirpGenerator.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Warnings", "None"));
            }
        }

        /// <summary>
        /// Gives each ResultTypeList under the three OLCSettings parents exactly one ResultType
        /// with Id 325 for the frequency shift meter, replacing any existing entry with that Id.
        /// </summary>
        static void Convert19(XmlDocument xmlDoc)
        {
            foreach (string olcSettings in OLCSettings)
            {
                foreach (XmlElement typeList in xmlDoc.SelectNodes("//" + olcSettings + "/ChirpBaseSettings/ResultsCollection/ResultTypeList"))
                {
                    // A fresh element is built for each list because an XmlNode can have only one
                    // parent; reusing one node would move it from list to list.
                    XmlElement frequencyShiftType = xmlDoc.CreateElement("ResultType");
                    frequencyShiftType.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Id", "325"));
                    frequencyShiftType.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "InternalName", "FrequencyShiftMeter"));
                    frequencyShiftType.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "DisplayString", "Frequency Shift"));
                    frequencyShiftType.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "XAxis", "None"));
                    frequencyShiftType.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "DataAxis", "FrequencyShift"));
                    frequencyShiftType.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "IsDerived", "false"));
                    frequencyShiftType.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "DisplayType", "Meter"));

                    // The match on Id 325 makes the step repeatable: running it twice replaces the
                    // entry instead of adding a second one.
                    XmlNode frequencyShiftTypeId = typeList.SelectSingleNode("ResultType[Id='325']");
                    if(frequencyShiftTypeId != null)
                    {
                        typeList.ReplaceChild(frequencyShiftType, frequencyShiftTypeId);
                    }
                    else
                    {
                        typeList.AppendChild(frequencyShiftType);
                    }
                }
            }
        }

        /// <summary>
        /// Flattens the pilot amplitude to its AmplArray, then gives bench-mode chirp generators
        /// the squarewave generator's channel weights while keeping their own generator EQ.
        /// </summary>
        static void Convert18(XmlDocument xmlDoc)
        {
            // PilotGeneration/Level
            foreach (XmlElement pilotGeneration in xmlDoc.SelectNodes("//ChirpGenerator/PilotGeneration"))
            {
                // PilotGeneration here is the one Convert13 moved under ChirpGenerator, and its
                // Ampl is the one Convert15 built; Ampl must exist, or the next line fails on
                // null.
                XmlNode level = pilotGeneration.SelectSingleNode("Ampl");
                // Inserting an existing node moves it, so AmplArray leaves Ampl and becomes a
                // sibling right after it, which lets the following delete remove Ampl without
                // losing the array.
                pilotGeneration.InsertAfter(level.SelectSingleNode("AmplArray"), level);
            }
            SchemaTransformerHelper.DeleteNodes(xmlDoc,
                new string[] { "//ChirpGenerator/PilotGeneration/Ampl" });

            // Chirp (acoustic)
            foreach (XmlElement chirpElement in xmlDoc.SelectNodes("//SignalPath[@IsBenchMode='true']"))
            {
                foreach (XmlElement chirpContext
                        in chirpElement.SelectNodes("ContextCollection/MeasurementContextCollectionElements/SignalPathSetup"))
                {
                    // The squarewave Ampl from the same SignalPathSetup is the template for every
                    // chirp generator in that setup. If it is absent, CopyElement receives null.
                    XmlNode channelWeights = chirpContext.SelectSingleNode("SquarewaveGenerator/Ampl");
                    foreach (XmlElement generator
                        in chirpContext.SelectNodes("ChirpBaseSettings/ChirpGenerator"))
                    {
                        XmlNode ampl = generator.SelectSingleNode("Ampl");
                        // A separate CopyElement result is taken per generator because the element
                        // is inserted into the tree and can belong to only one parent.
                        XmlElement newChannelWeights = SchemaTransformerHelper.CopyElement(channelWeights);
                        XmlNode genEq = ampl.SelectSingleNode("GenEQSettings");
                        if(genEq != null)
                        {
                            // The generator's own GenEQSettings is moved out of the old Ampl and
                            // placed after AmplArray in the new element, so the EQ survives when
                            // the old Ampl is replaced.
                            newChannelWeights.InsertAfter(genEq, newChannelWeights.SelectSingleNode("AmplArray"));
                        }
                        generator.ReplaceChild(newChannelWeights, ampl);
                    }
                }
            }
        }

        /// <summary>
        /// Renames the FrequencyAdjustmentFactorMeter meter and its result types to
        /// FrequencyShiftMeter and resets the left axis to a percent display. This reverses the
        /// names Convert16 set, so a file starting below minor 16 passes through both.
        /// </summary>
        static void Convert17(XmlDocument xmlDoc)
        {
            foreach (XmlElement olcSettings in xmlDoc.SelectNodes("//ChirpBaseSettings"))
            {
                XmlNode results = olcSettings.SelectSingleNode("ResultsCollection/ResultsListElements");
                if (results != null)
                {
                    // Only a meter whose Name attribute is exactly FrequencyAdjustmentFactorMeter
                    // is changed. Once matched, it must contain ResultType/ResultType with
                    // InternalName, DisplayString and DataAxis, and a Graph with a LeftAxis
                    // AxisConfig holding DisplayUnit and TitleText.
                    XmlNode frequencyMeter = results.SelectSingleNode("Meter[@Name='FrequencyAdjustmentFactorMeter']");
                    if (frequencyMeter != null)
                    {
                        frequencyMeter.Attributes["Name"].Value = "FrequencyShiftMeter";
                        var frequencyType = frequencyMeter.SelectSingleNode("ResultType/ResultType");
                        frequencyType.SelectSingleNode("InternalName").InnerText = "FrequencyShiftMeter";
                        frequencyType.SelectSingleNode("DisplayString").InnerText = "Frequency Shift";
                        frequencyType.SelectSingleNode("DataAxis").InnerText = "FrequencyShift";
                        XmlNode leftAxis = frequencyMeter.SelectSingleNode("Graph").SelectSingleNode("AxisConfig[@Name='LeftAxis']");
                        leftAxis.SelectSingleNode("DisplayUnit").InnerText = "MultitoneTolerancePercent";
                        leftAxis.SelectSingleNode("TitleText").InnerText = "Frequency Shift (%)";
                    }
                    // Result types in the lists are matched by InternalName with an ordinal,
                    // case-sensitive comparison, and DisplayString and DataAxis are updated only
                    // if present.
                    foreach (XmlElement resultTypeList in olcSettings.SelectNodes("ResultsCollection/ResultTypeList"))
                    {
                        foreach (XmlElement resultType in resultTypeList.SelectNodes("ResultType"))
                        {
                            XmlNode internalName = resultType.SelectSingleNode("InternalName");
                            if (internalName != null)
                            {
                                if (String.CompareOrdinal(internalName.InnerText, "FrequencyAdjustmentFactorMeter") == 0)
                                {
                                    internalName.InnerText = "FrequencyShiftMeter";
                                    XmlNode display = resultType.SelectSingleNode("DisplayString");
                                    if (display != null)
                                    {
                                        display.InnerText = "Frequency Shift";
                                    }
                                    XmlNode dataAxis = resultType.SelectSingleNode("DataAxis");
                                    if (dataAxis != null)
                                    {
                                        dataAxis.InnerText = "FrequencyShift";
                                    }
                                }

                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Renames a FrequencyShiftMeter meter to FrequencyAdjustmentFactorMeter, updates its
        /// nested result type, and swaps its left axis for one built from an XML resource.
        /// </summary>
        static void Convert16(XmlDocument xmlDoc)
        {
            foreach (XmlElement olcSettings in xmlDoc.SelectNodes("//ChirpBaseSettings"))
            {
                XmlNode results = olcSettings.SelectSingleNode("ResultsCollection/ResultsListElements");
                if(results != null)
                {
                    // A ChirpBaseSettings without ResultsListElements or without this meter is
                    // skipped; a matched meter must have all nested nodes used below.
                    XmlNode shiftMeter = results.SelectSingleNode("Meter[@Name='FrequencyShiftMeter']");
                    if(shiftMeter != null)
                    {
                        shiftMeter.Attributes["Name"].Value = "FrequencyAdjustmentFactorMeter";
                        var frequencyType = shiftMeter.SelectSingleNode("ResultType/ResultType");
                        frequencyType.SelectSingleNode("InternalName").InnerText = "FrequencyAdjustmentFactorMeter";
                        frequencyType.SelectSingleNode("DisplayString").InnerText = "Frequency Adjustment Factor";
                        frequencyType.SelectSingleNode("DataAxis").InnerText = "FrequencyAdjustmentFactor";
                        XmlNode graph = shiftMeter.SelectSingleNode("Graph");
                        XmlNode leftAxis = graph.SelectSingleNode("AxisConfig[@Name='LeftAxis']");
                        // The axis node comes from the UserModelResources resource, is created in
                        // this document, and takes the old LeftAxis position in Graph.
                        graph.ReplaceChild(
                            SchemaTransformerHelper.CreateNodeFromXmlResource(xmlDoc, UserModelResources.Schema_FrequencyAdjustmentFactorAxis),
                            leftAxis);
                    }
                }
            }
        }

        /// <summary>
        /// For every generator that has ChannelsEnabled, adds ExternalChannelCount, converts the
        /// pilot Level into a full amplitude block, and clears ChannelCount from waveform-save file
        /// settings.
        /// </summary>
        void Convert15(XmlDocument xmlDoc)
        {
            foreach (XmlElement channelsEnabled in xmlDoc.SelectNodes("//ChannelsEnabled"))
            {
                // The generator is taken to be whatever element holds ChannelsEnabled, which
                // covers all generator kinds at once.
                XmlNode generator = channelsEnabled.ParentNode;
                // Default channel count of 2, used when the generator has no
                // GeneratedFileSettings/ChannelCount; the null-conditional covers generators
                // without GeneratedFileSettings.
                string nChannels = XmlProtectedDocument.IntToXmlString(2);
                XmlNode generatedFile = generator.SelectSingleNode("GeneratedFileSettings");
                XmlNode channelCount = generatedFile?.SelectSingleNode("ChannelCount");
                if (channelCount != null)
                {
                    // For chirp generators, the ChannelCount that Convert11 put in
                    // GeneratedFileSettings (moved into ChirpGenerator by Convert13) supplies the
                    // value and is removed from there.
                    nChannels = channelCount.InnerText;
                    generatedFile.RemoveChild(channelCount);
                }
                generator.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "ExternalChannelCount", nChannels),
                    channelsEnabled);

                XmlNode pilotGeneration = generator.SelectSingleNode("PilotGeneration");
                if(pilotGeneration != null)
                {
                    // The pilot amplitude starts from the generator's own Ampl, so it has the same
                    // channel entries; the generator must have an Ampl, or CopyElement receives
                    // null.
                    XmlElement amplitude = SchemaTransformerHelper.CopyElement(generator.SelectSingleNode("Ampl"), xmlDoc, null);
                    amplitude.SelectSingleNode("TrackFirst").InnerText = XmlProtectedDocument.BoolToXmlString(true);
                    XmlNode level = pilotGeneration.SelectSingleNode("Level");
                    XmlNode offsetArray = amplitude.SelectSingleNode("OffsetArray");
                    XmlNode amplArray = amplitude.SelectSingleNode("AmplArray");
                    // Every channel gets the old pilot Level and a zero offset. Indexing
                    // OffsetArray by the AmplArray position requires OffsetArray to have at least
                    // as many children as AmplArray.
                    for (int i = 0; i < amplArray.ChildNodes.Count; ++i)
                    {
                        amplArray.ChildNodes[i].InnerText = level.InnerText;
                        offsetArray.ChildNodes[i].InnerText = XmlProtectedDocument.DoubleToXmlString(0);
                    }
                    XmlNode genEq = amplitude.SelectSingleNode("GenEQSettings");
                    if (genEq != null)
                    {
                        // GenEQSettings is dropped from the pilot amplitude so that only the sweep
                        // Ampl keeps the EQ.
                        amplitude.RemoveChild(genEq);
                    }
                    // The single Level value is replaced in place by the per-channel amplitude
                    // block that Convert18 later reduces to its AmplArray.
                    pilotGeneration.ReplaceChild(amplitude, level);
                }
            }

            // Removes the copy of ChannelCount that Convert11 added to SaveGeneratorWaveformStep
            // file settings; missing ones are skipped.
            foreach (XmlElement generatedFileSettings in xmlDoc.SelectNodes("//SaveGeneratorWaveformStep/GeneratedFileSettings"))
            {
                XmlNode channelCount = generatedFileSettings.SelectSingleNode("ChannelCount");
                if(channelCount != null)
                {
                    generatedFileSettings.RemoveChild(channelCount);
                }
            }
        }

        /// <summary>
        /// Removes any ChannelCount left directly under ChirpGenerator, and gives the two
        /// loudspeaker settings elements a FrequencyCorrection flag when they lack one.
        /// </summary>
        static void Convert14(XmlDocument xmlDoc)
        {
            foreach (XmlElement chirpGenerator in xmlDoc.SelectNodes("//ChirpGenerator"))
            {
                XmlNode channelCount = chirpGenerator.SelectSingleNode("ChannelCount");
                if(channelCount != null)
                {
                    chirpGenerator.RemoveChild(channelCount);
                }
            }

            foreach (string thieleSmallSettings in new string[] { "ImpedanceThieleSmallSettings", "LoudspeakerTestSettings" })
            {
                foreach (XmlElement reflectionFeatures in xmlDoc.SelectNodes("//" + thieleSmallSettings))
                {
                    XmlNode frequencyCorrection = reflectionFeatures.SelectSingleNode("FrequencyCorrection");
                    // Existing FrequencyCorrection values are kept, so only missing flags are
                    // added with true.
                    if (frequencyCorrection == null)
                    {
                        XmlNode nestedSweep = reflectionFeatures.SelectSingleNode("NestedSweepSettings");
                        frequencyCorrection = SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "FrequencyCorrection",
                            XmlProtectedDocument.BoolToXmlString(true));
                        // FrequencyCorrection goes right after NestedSweepSettings. If that node
                        // is missing, XmlNode.InsertAfter with a null reference inserts at the
                        // start of the child list.
                        reflectionFeatures.InsertAfter(frequencyCorrection, nestedSweep);
                    }
                }
            }
        }

        /// <summary>
        /// Dissolves ChirpGeneratorParams and PilotToneSettings: their contents move into the
        /// sibling ChirpGenerator, and PilotDetection moves up next to IsOpenLoop.
        /// </summary>
        static void Convert13(XmlDocument xmlDoc)
        {
            foreach (XmlElement chirpGeneratorParams in xmlDoc.SelectNodes("//ChirpGeneratorParams"))
            {
                // The parent must hold ChirpGeneratorParams, a ChirpGenerator, PilotToneSettings
                // and IsOpenLoop as direct children; this is the layout that the 5100-to-5101 and
                // 5104-to-5105 steps produce.
                XmlNode generatorKind = chirpGeneratorParams.ParentNode;
                XmlNode chirpGenerator = generatorKind.SelectSingleNode("ChirpGenerator");
                // The loop always takes the first child because AppendChild removes the node from
                // its old parent; the list shrinks until it is empty, whereas iterating over it
                // would skip nodes.
                while (chirpGeneratorParams.ChildNodes.Count > 0)
                    chirpGenerator.AppendChild(chirpGeneratorParams.ChildNodes[0]);
                generatorKind.RemoveChild(chirpGeneratorParams);
                XmlNode pilotToneSettings = generatorKind.SelectSingleNode("PilotToneSettings");
                // PilotGeneration ends up as the last child of ChirpGenerator, after all the moved
                // parameter nodes.
                chirpGenerator.AppendChild(pilotToneSettings.SelectSingleNode("PilotGeneration"));
                XmlNode isOpenLoop = generatorKind.SelectSingleNode("IsOpenLoop");
                // PilotDetection is placed directly before IsOpenLoop, which takes the former
                // PilotToneSettings position, because IsOpenLoop was inserted right after
                // PilotToneSettings.
                generatorKind.InsertBefore(pilotToneSettings.SelectSingleNode("PilotDetection"), isOpenLoop);
                generatorKind.RemoveChild(pilotToneSettings);
            }
        }

        /// <summary>
        /// Replaces the DoubleClipped detection bandwidth under each PilotToneSettings with a
        /// Tolerance value.
        /// </summary>
        static void Convert12(XmlDocument xmlDoc)
        {
            foreach (XmlElement element in xmlDoc.SelectNodes("//PilotToneSettings"))
            {
                XmlNode detection = element.SelectSingleNode("PilotDetection");
                XmlNode doubleClippedChild = element.SelectSingleNode("PilotDetection/DoubleClipped");
                // PilotDetection, DoubleClipped with its Value child, and
                // PilotGeneration/Frequency must exist for each PilotToneSettings; these are the
                // nodes built by the 5100-to-5101 step and moved by Convert4.
                XmlNode doubleClippedValueChild = doubleClippedChild.SelectSingleNode("Value");
                XmlNode pilotFrequencyChild = element.SelectSingleNode("PilotGeneration/Frequency");
                double doubleClippedValue, pilotFrequency;
                if (XmlProtectedDocument.TryParseDouble(doubleClippedValueChild.InnerText, out doubleClippedValue)
                    && XmlProtectedDocument.TryParseDouble(pilotFrequencyChild.InnerText, out pilotFrequency))
                {
                    double tolerance = doubleClippedValue / (pilotFrequency * 2);
                }
                double toleranceAsPercent = 0.5;
                // The Tolerance element is written with 0.5 and takes DoubleClipped's position
                // inside PilotDetection.
                detection.ReplaceChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc,
                    "Tolerance", XmlProtectedDocument.DoubleToXmlString(toleranceAsPercent)),
                    doubleClippedChild);
            }
        }

        /// <summary>
        /// Removes ChannelCount from every listed generator kind under measurement contexts. The
        /// chirp generator's value moves into its file settings and is also copied into a sibling
        /// waveform-save step.
        /// </summary>
        static void Convert11(XmlDocument xmlDoc)
        {
            foreach (XmlElement element in xmlDoc.SelectNodes("//MeasurementContextCollectionElements"))
            {
                foreach (string generatorName in generators)
                {
                    foreach (XmlElement generator
                        in element.SelectNodes("descendant::" + generatorName))
                    {
                        XmlNode channelCount = generator.SelectSingleNode("ChannelCount");
                        // Every matched generator must have the ChannelCount that Convert10
                        // inserted; passing null to RemoveChild throws.
                        generator.RemoveChild(channelCount);
                        if (generatorName == "ChirpGenerator")
                        {
                            // The removed node itself is re-appended, so the chirp generator's
                            // count keeps its text in ChirpGeneratorParams/GeneratedFileSettings,
                            // which must exist beside the generator.
                            generator.ParentNode.SelectSingleNode("ChirpGeneratorParams/GeneratedFileSettings").AppendChild(channelCount);
                            // Two levels up from ChirpGenerator is the element holding
                            // SequenceSteps; its SaveGeneratorWaveformStep, added by Convert6,
                            // gets a new ChannelCount with the same text.
                            XmlNode toneFileSettings = generator.ParentNode.ParentNode.SelectSingleNode("SequenceSteps/SequenceStepListElements/SaveGeneratorWaveformStep/GeneratedFileSettings");
                            if (toneFileSettings != null)
                            {
                                toneFileSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "ChannelCount", channelCount.InnerText));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gives every listed generator kind a ChannelCount equal to the context's analog output
        /// count, then lets the chirp parameters' own ChannelCount override the value for
        /// ChirpGenerator.
        /// </summary>
        static void Convert10(XmlDocument xmlDoc)
        {
            foreach (XmlElement context in xmlDoc.SelectNodes("//MeasurementContextCollectionElements"))
            {
                // Each MeasurementContextCollectionElements must contain
                // SignalPathSetup/NumAnalogOutputChannels; its text is shared by all generators
                // found under that context.
                XmlNode outputs = context.SelectSingleNode("SignalPathSetup/NumAnalogOutputChannels");
                foreach (string generatorName in generators)
                {
                    foreach (XmlElement generator
                        in context.SelectNodes("descendant::" + generatorName))
                    {
                        XmlNode enabled = generator.SelectSingleNode("ChannelsEnabled");
                        // The count is placed directly after ChannelsEnabled, which is where
                        // Convert11 later looks for it.
                        generator.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "ChannelCount", outputs.InnerText), enabled);
                    }
                }
            }
            // This loop must follow the first one, because it overwrites the ChirpGenerator
            // ChannelCount that loop created. For example, with 8 outputs and a parameter count of
            // 2, the chirp generator ends with 2.
            foreach (XmlElement chirpSettings in xmlDoc.SelectNodes("//ChirpBaseSettings"))
            {
                XmlNode generatorParams = chirpSettings.SelectSingleNode("ChirpGeneratorParams");
                // The ChannelCount read here is the one Convert9 moved from GeneratedFileSettings
                // up into ChirpGeneratorParams; it is deleted once copied.
                XmlNode count = generatorParams.SelectSingleNode("ChannelCount");
                chirpSettings.SelectSingleNode("ChirpGenerator").SelectSingleNode("ChannelCount").InnerText = count.InnerText;
                generatorParams.RemoveChild(count);
            }
        }

        /// <summary>
        /// Cleans every GeneratedFileSettings. Ampl and PilotLevel are dropped; Interval,
        /// Iterations, SampleRate and ChannelCount move to ChirpGeneratorParams when that is the
        /// parent and are dropped otherwise.
        /// </summary>
        static void Convert9(XmlDocument xmlDoc)
        {
            foreach (XmlElement fileSettings in xmlDoc.SelectNodes("//GeneratedFileSettings"))
            {
                // A null new parent makes MoveOrDelete discard the removed node, so file settings
                // outside ChirpGeneratorParams simply lose these four values.
                XmlNode chirpParams = fileSettings.ParentNode.Name == "ChirpGeneratorParams" ? fileSettings.ParentNode : null;
                MoveOrDelete("Ampl", fileSettings);
                MoveOrDelete("PilotLevel", fileSettings);
                // Appending in this order leaves Interval, Iterations, SampleRate and ChannelCount
                // as the last four children of ChirpGeneratorParams.
                MoveOrDelete("Interval", fileSettings, chirpParams);
                MoveOrDelete("Iterations", fileSettings, chirpParams);
                MoveOrDelete("SampleRate", fileSettings, chirpParams);
                MoveOrDelete("ChannelCount", fileSettings, chirpParams);
            }

        }

        /// <summary>
        /// Detaches the named child through RemoveAt and, when a new parent is given, appends the
        /// returned node there; with no new parent the node is dropped.
        /// </summary>
        static void MoveOrDelete(string remove, XmlNode oldParent, XmlNode newParent = null)
        {
            XmlNode rec = SchemaTransformerHelper.RemoveAt(oldParent, remove);
            newParent?.AppendChild(rec);
        }

        /// <summary>
        /// Adds FrequencyCorrection, set to true, right after NestedSweepSettings in every
        /// ChirpBaseSettings that does not already have it.
        /// </summary>
        void Convert7(XmlDocument xmlDoc)
        {
            foreach (XmlElement olcSetting in xmlDoc.SelectNodes("//ChirpBaseSettings"))
            {
                XmlNode frequencyCorrection = olcSetting.SelectSingleNode("FrequencyCorrection");
                if (frequencyCorrection == null)
                {
                    XmlNode nestedSweep = olcSetting.SelectSingleNode("NestedSweepSettings");
                    frequencyCorrection = SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "FrequencyCorrection",
                        XmlProtectedDocument.BoolToXmlString(true));
                    olcSetting.InsertAfter(frequencyCorrection, nestedSweep);
                }
            }
        }

        /// <summary>
        /// Renames the generator step and inserts a waveform-save step and an Analyze step after
        /// it, in each sequence step list under the Chirp and AcousticResponse elements.
        /// </summary>
        void Convert6(XmlDocument xmlDoc)
        {
            foreach (string analysis in contextName)
            {
                foreach (XmlElement sequenceStepList in xmlDoc.SelectNodes("//" + analysis + "/SequenceSteps/SequenceStepListElements"))
                {
                    // Each step list must contain EnableGeneratorStepKind with a Name; the Name is
                    // rewritten only when it matches Turn Generator On, ignoring case under the
                    // invariant culture.
                    XmlNode enableGeneratoNameStep = sequenceStepList.SelectSingleNode("EnableGeneratorStepKind/Name");
                    if (string.Compare(enableGeneratoNameStep.InnerText, "Turn Generator On", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        enableGeneratoNameStep.InnerText = "Generate";
                    }

                    XmlElement saveWaveformStep = SchemaTransformerHelper.MakeNamedElement(xmlDoc,
                                                                                            "SaveGeneratorWaveformStep",
                                                                                            "SaveGeneratorWaveformStep");
                    saveWaveformStep.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc,
                                                                                            "Name",
                                                                                            "Save Generator Waveform"));
                    // The check-state and waveform-save children come from XML resources and are
                    // created in this document. New nodes are built for each list because a node
                    // can sit in only one place.
                    saveWaveformStep.AppendChild(SchemaTransformerHelper.CreateNodeFromXmlResource(xmlDoc,
                                                                                            UserModelResources.SchemaCheckStateTrue));
                    saveWaveformStep.AppendChild(SchemaTransformerHelper.CreateNodeFromXmlResource(xmlDoc,
                                                                                            UserModelResources.SchemaSaveGeneratorWfm));

                    XmlNode nodeBeforeSaveStep =
                            sequenceStepList.SelectSingleNode("EnableGeneratorStepKind");
                    // The save step goes directly after EnableGeneratorStepKind. The Analyze step
                    // is then placed after the save step, so the final order is generate, save,
                    // analyze.
                    sequenceStepList.InsertAfter(saveWaveformStep, nodeBeforeSaveStep);


                    XmlElement analysisStep = SchemaTransformerHelper.MakeNamedElement(xmlDoc,
                                                                                         "MeasurementStep",
                                                                                         "AnalyzeStep");
                    analysisStep.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc,
                                                                                         "Name",
                                                                                         "Analyze"));

                    analysisStep.AppendChild(SchemaTransformerHelper.CreateNodeFromXmlResource(xmlDoc,
                                                                                         UserModelResources.SchemaCheckStateTrue));
                    analysisStep.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc,
                                                                                         "DisplayName",
                                                                                         "Analyze"));
                    // The data note settings are built with DataNoteType None and empty PromptText
                    // and CustomText elements, then attached as the Analyze step's last child.
                    XmlElement dataNote = SchemaTransformerHelper.MakeNamedElement(xmlDoc,
                                                                                        "DataNoteStepSettings",
                                                                                        "DataNoteStepSettings");
                    dataNote.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc,
                                                                                        "DataNoteType", "None"));
                    dataNote.AppendChild(xmlDoc.CreateElement("PromptText"));
                    dataNote.AppendChild(xmlDoc.CreateElement("CustomText"));
                    analysisStep.AppendChild(dataNote);

                    sequenceStepList.InsertAfter(analysisStep, saveWaveformStep);
                }
            }
        }

        /// <summary>
        /// Appends a ChannelCount of 2 to every GeneratedFileSettings; Convert9 later moves or
        /// drops it depending on the parent.
        /// </summary>
        void Convert5(XmlDocument xmlDoc)
        {
            foreach (XmlElement genFile in xmlDoc.SelectNodes("//GeneratedFileSettings"))
            {
                genFile.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "ChannelCount",
                                                            XmlProtectedDocument.IntToXmlString(2)));   //stereo
            }
        }

        /// <summary>
        /// Splits each PilotToneSettings into a PilotGeneration group and a PilotDetection group,
        /// each marked IsExpanded false. Only GeneratePilotTone and FrequencyDisplayUnit stay
        /// directly under PilotToneSettings.
        /// </summary>
        void Convert4(XmlDocument xmlDoc)
        {
            foreach (XmlElement pilotToneSettings in xmlDoc.SelectNodes("//PilotToneSettings"))
            {
                XmlElement pilotGenerator = MoveElements(xmlDoc, pilotToneSettings, "PilotGeneration",
                                                    new string[] { "Frequency", "Level", "Duration", "Interval" });
                pilotGenerator.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "IsExpanded", XmlProtectedDocument.BoolToXmlString(false)));
                XmlElement pilotDetection = MoveElements(xmlDoc, pilotToneSettings, "PilotDetection", new string[] { "LevelTrigger", "DoubleClipped", "TriggerChannel", "Timeout" });
                pilotDetection.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "IsExpanded", XmlProtectedDocument.BoolToXmlString(false)));
                // Both groups are appended after the remaining children, with PilotGeneration
                // before PilotDetection.
                pilotToneSettings.AppendChild(pilotGenerator);
                pilotToneSettings.AppendChild(pilotDetection);
            }
        }

        /// <summary>
        /// Builds a new element named newElement and moves the listed children into it in array
        /// order, then returns it still detached so the caller chooses where it goes.
        /// </summary>
        XmlElement MoveElements(XmlDocument xmlDoc, XmlElement fromElement, string newElement, string[] elementNames)
        {
            XmlElement toElement = SchemaTransformerHelper.MakeNamedElement(xmlDoc, newElement, newElement);

            foreach (string elementName in elementNames)
            {
                XmlNode node = fromElement.SelectSingleNode(elementName);
                // RemoveChild throws when the named child is missing, because SelectSingleNode
                // then returns null.
                fromElement.RemoveChild(node);
                toElement.AppendChild(node);
            }

            return toElement;
        }

        /// <summary>
        /// Replaces SignalLevel with an amplitude node from a resource, drops LevelDisplayUnit, and
        /// appends a 48000 SampleRate in every GeneratedFileSettings.
        /// </summary>
        void Convert3(XmlDocument xmlDoc)
        {
            foreach (XmlElement genFile in xmlDoc.SelectNodes("//GeneratedFileSettings"))
            {
                // SignalLevel and LevelDisplayUnit are the elements Convert2 appended, so both
                // must exist when this step runs.
                XmlNode signalLevel = genFile.SelectSingleNode("SignalLevel");
                XmlNode levelDisplayUnit = genFile.SelectSingleNode("LevelDisplayUnit");
                XmlNode theNewChild = SchemaTransformerHelper.CreateNodeFromXmlResource(xmlDoc, UserModelResources.SchemaGeneratorAmpl);
                genFile.ReplaceChild(theNewChild, signalLevel);
                genFile.RemoveChild(levelDisplayUnit);
                genFile.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "SampleRate", XmlProtectedDocument.DoubleToXmlString(48000.0)));
            }
        }

        /// <summary>
        /// Maps a sub-schema version to the lowest project file version that holds it: 0 gives
        /// 4911, 1 gives 4912, and any other value gives 4925.
        /// </summary>
        public override int GetMinProjectFileVersion(int subSchemaVersion)
        {
            switch (subSchemaVersion)
            {
                case 0:
                    return 4911;
                case 1:
                    return 4912;
                default:
                    return 4925;
            }
        }

        /// <summary>
        /// Configuration name this transformer reports for the OLC sub-schema.
        /// </summary>
        public override string ConfigName
        {
            get
            {
                return "OLC";
            }
        }

        /// <summary>
        /// Upgrades minor 0 by running seven steps in a fixed order; each step relies on nodes the
        /// earlier ones create or move, so the order must not change.
        /// </summary>
        static void Convert1(XmlDocument doc)
        {
            ConvertFrom5099To5100(doc);
            ConvertFrom5100To5101(doc);
            ConvertFrom5101To5102(doc);
            ConvertFrom5102To5103(doc);
            ConvertFrom5103To5104(doc);
            ConvertFrom5104To5105(doc);
            ConvertFrom5105To5106(doc);
        }

        /// <summary>
        /// Appends LevelDisplayUnit, SignalLevel and PilotLevel defaults to every
        /// GeneratedFileSettings, including the ones the 5102-to-5103 step created. Convert3 and
        /// Convert9 later replace or drop them.
        /// </summary>
        private static void Convert2(XmlDocument xmlDoc)
        {
            //LevelDisplayUnit
            foreach (XmlElement genFile in xmlDoc.SelectNodes("//GeneratedFileSettings"))
            {
                genFile.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "LevelDisplayUnit", "DigitalOutputFs"));
                genFile.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "SignalLevel", XmlProtectedDocument.DoubleToXmlString(1.0)));
                genFile.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "PilotLevel", XmlProtectedDocument.DoubleToXmlString(1.0)));
            }
        }

        /// <summary>
        /// Deletes the AcquisitionLengthType and AcquisitionLengthSamples children of DelaySettings
        /// wherever they appear.
        /// </summary>
        static void ConvertFrom5105To5106(XmlDocument xmlDoc)
        {
            SchemaTransformerHelper.DeleteNodes(xmlDoc,
                new string[] { "//DelaySettings/AcquisitionLengthType" });
            SchemaTransformerHelper.DeleteNodes(xmlDoc,
                new string[] { "//DelaySettings/AcquisitionLengthSamples" });
        }

        /// <summary>
        /// Adds IsOpenLoop after each PilotToneSettings, then renames FullAnalysisChirpSettings to
        /// ChirpBaseSettings, which is the name the later steps search for.
        /// </summary>
        static void ConvertFrom5104To5105(XmlDocument doc)
        {
            // IsOpenLoop added after PilotToneSettings
            foreach (XmlElement pilotToneSetup in doc.SelectNodes("//PilotToneSettings"))
            {
                // PilotToneSettings is a sibling of ChirpGeneratorParams at this point, because
                // the 5100-to-5101 step moved it out; IsOpenLoop therefore lands in that shared
                // parent.
                XmlNode chirpBase = pilotToneSetup.ParentNode;
                XmlNode isOpenLoop = SchemaTransformerHelper.MakeSimpleElement(doc, "IsOpenLoop", XmlProtectedDocument.BoolToXmlString(false));
                chirpBase.InsertAfter(isOpenLoop, pilotToneSetup);
            }

            // ChirpBaseSettings renamed from FullAnalysisChirpSettings
            foreach (XmlElement chirpSettings in doc.SelectNodes("//FullAnalysisChirpSettings"))
            {
                SchemaTransformerHelper.RenameNode(chirpSettings,
                                            "ChirpBaseSettings", false);
            }

        }

        /// <summary>
        /// Inserts AudioTypeToRecord with LinearPcm before BitDepth in the file settings that the
        /// 5102-to-5103 step added to ChirpGeneratorParams.
        /// </summary>
        static void ConvertFrom5103To5104(XmlDocument doc)
        {
            // AudioType
            foreach (XmlElement element in doc.SelectNodes("//ChirpGeneratorParams/GeneratedFileSettings"))
            {
                XmlNode bitDepth = element.SelectSingleNode("BitDepth");
                XmlNode newChild = SchemaTransformerHelper.MakeSimpleElement(doc, "AudioTypeToRecord", "LinearPcm");
                element.InsertBefore(newChild, bitDepth);
            }
        }

        /// <summary>
        /// Appends a GeneratedFileSettings block of default recording values to every
        /// ChirpGeneratorParams. The later steps rely on this block, so it has to be created before
        /// the 5103-to-5104 step runs.
        /// </summary>
        static void ConvertFrom5102To5103(XmlDocument doc)
        {
            // GeneratedFileSettings added to ChirpGeneratorParams
            foreach (XmlElement chirpGenParams in doc.SelectNodes("//ChirpGeneratorParams"))
            {
                XmlElement element = SchemaTransformerHelper.MakeNamedElement(doc, "GeneratedFileSettings", "GeneratedFileSettings");
                element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RecordToFile", XmlProtectedDocument.BoolToXmlString(false)));
                element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RecordingFolderName", "$(MyDocuments)"));
                element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RecordingFileName", "TelviRixGeneratedFile"));
                element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ReplaceRecordedFile", XmlProtectedDocument.BoolToXmlString(false)));

                element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "BitDepth", "BitDepth16"));
                element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Interval", XmlProtectedDocument.DoubleToXmlString(0.25)));
                element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Iterations", XmlProtectedDocument.IntToXmlString(1)));

                chirpGenParams.AppendChild(element);
            }
        }

        /// <summary>
        /// Moves AudioTypeToRecord and then OutputFileBitDepth to the end of every
        /// RecordFileSettings, because appending an existing child moves it.
        /// </summary>
        static void ConvertFrom5101To5102(XmlDocument doc)
        {
            foreach (XmlElement recordFile in doc.SelectNodes("//RecordFileSettings"))
            {
                XmlNode audioType = recordFile.SelectSingleNode("AudioTypeToRecord");
                recordFile.AppendChild(audioType);  //reorder
                XmlNode bitDepth = recordFile.SelectSingleNode("OutputFileBitDepth");
                recordFile.AppendChild(bitDepth);   //reorder
            }
        }

        /// <summary>
        /// Renames MultitoneLevelTrigger to LevelTrigger, fills the pilot tone settings with
        /// trigger and detection defaults, and moves them out of ChirpGeneratorParams to sit right
        /// after it.
        /// </summary>
        static void ConvertFrom5100To5101(XmlDocument doc)
        {
            // New name
            foreach (XmlElement multiLevelTrigger in doc.SelectNodes("//MultitoneLevelTrigger"))
            {
                SchemaTransformerHelper.RenameNode(multiLevelTrigger, "LevelTrigger", true);
            }

            // Where to put the peak units
            foreach (XmlElement chirpGeneratorParam in doc.SelectNodes("//ChirpGeneratorParams"))
            {
                XmlNode chirpMeasurement = chirpGeneratorParam.ParentNode;
                XmlNode pilotGenerator = chirpGeneratorParam.SelectSingleNode("PilotToneSettings");
                // Finds the SignalPathSetup of the enclosing SignalPath; it must hold
                // InputConnector and AcousticInputs, while MeasureJitter is optional and is passed
                // on as null when absent.
                XmlElement chirpContext = (XmlElement)chirpMeasurement.SelectSingleNode("ancestor::"
                                                                        + "SignalPath/ContextCollection/MeasurementContextCollectionElements/SignalPathSetup");
                string inputConnector = chirpContext.SelectSingleNode("InputConnector").InnerText;
                bool acousticMics = XmlProtectedDocument.ParseBool(chirpContext.SelectSingleNode("AcousticInputs").InnerText);
                XmlNode measureJitterChild = chirpContext.SelectSingleNode("MeasureJitter");
                XmlNode peakUnits = SchemaTransformerHelper.MakeSimpleElement(doc, "TriggerLevelDisplayUnit",
                                    GetPeakUnitFromInputDomain(inputConnector,
                                    acousticMics,
                                        measureJitterChild != null ? measureJitterChild.InnerText : null));
                XmlElement pilotTrigger = SchemaTransformerHelper.MakeNamedElement(doc, "LevelTrigger", "LevelTrigger");
                pilotTrigger.AppendChild(peakUnits);
                // The trigger level is the pilot Level that the 5099-to-5100 step copied from the
                // first sweep amplitude entry, so that step must run first.
                string pilotLevel = pilotGenerator.SelectSingleNode("Level").InnerText;

                pilotTrigger.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TriggerLevel", pilotLevel));

                pilotGenerator.AppendChild(pilotTrigger);

                // Create DetectionBandwidth from appropriate guts
                XmlElement detectionBandwidth = SchemaTransformerHelper.MakeNamedElement(doc, "DoubleClipped",
                                                                                         "DetectionBandwidth");
                detectionBandwidth.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Value",
                                                                                 XmlProtectedDocument.DoubleToXmlString(10d)));
                detectionBandwidth.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Minimum",
                                                                                XmlProtectedDocument.DoubleToXmlString(10d)));
                detectionBandwidth.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Maximum",
                                                                                XmlProtectedDocument.DoubleToXmlString(10d)));
                detectionBandwidth.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "LogScale",
                                                                                XmlProtectedDocument.BoolToXmlString(false)));     //was always false
                detectionBandwidth.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Precision",
                                                                                XmlProtectedDocument.IntToXmlString(
                                                                                4)));
                detectionBandwidth.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "OctaveSpacing",
                                                                                "None"));    //reasonable choice
                detectionBandwidth.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "LinSpacing",
                                                                                XmlProtectedDocument.DoubleToXmlString(1d)));     //reasonable choice
                pilotGenerator.AppendChild(detectionBandwidth);

                pilotGenerator.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TriggerChannel",
                                                                                XmlProtectedDocument.IntToXmlString(-1)));    //all channels was default

                pilotGenerator.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Timeout",
                                                                                XmlProtectedDocument.DoubleToXmlString(30d)));

                // RemoveChild returns the detached PilotToneSettings, which is then inserted
                // directly after ChirpGeneratorParams in the same parent.
                chirpMeasurement.InsertAfter(
                    chirpGeneratorParam.RemoveChild(pilotGenerator),
                    chirpGeneratorParam);
            }
        }

        /// <summary>
        /// Appends a PilotToneSettings default block to every ChirpGeneratorParams: pilot tone off,
        /// 1000 Hz, Duration 0.2, Interval 0.1, and Level copied from the sweep.
        /// </summary>
        static void ConvertFrom5099To5100(XmlDocument doc)
        {
            foreach (XmlElement chirpGeneratorParam in doc.SelectNodes("//ChirpGeneratorParams"))
            {
                // Put in default pilot tone settings where there were none
                XmlElement pilotToneSettings =
                    SchemaTransformerHelper.MakeNamedElement(doc, "PilotToneSettings", "PilotToneSettings");
                pilotToneSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc,
                                                                                        "GeneratePilotTone",
                                                                                        XmlProtectedDocument.BoolToXmlString(false)));
                pilotToneSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc,
                                                                                        "FrequencyDisplayUnit",
                                                                                        "Hertz"));
                pilotToneSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc,
                                                                                        "Frequency",
                                                                                        XmlProtectedDocument.DoubleToXmlString(1000d)));
                // The sweep level is the first AmplArray entry. It is searched first under the
                // parameters' own ChirpGenerator/AmplEq and then under a sibling
                // ChirpGenerator/Ampl; if neither exists, reading InnerText throws.
                XmlNode sweepLevel = chirpGeneratorParam.SelectSingleNode("ChirpGenerator/AmplEq/AmplArray/_0_");
                if (sweepLevel == null)
                {
                    sweepLevel = chirpGeneratorParam.ParentNode.SelectSingleNode("ChirpGenerator/Ampl/AmplArray/_0_");
                }
                pilotToneSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc,
                                                                                        "Level",
                                                                                        sweepLevel.InnerText));
                pilotToneSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc,
                                                                                        "Duration",
                                                                                        XmlProtectedDocument.DoubleToXmlString(0.200d)));
                pilotToneSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc,
                                                                                        "Interval",
                                                                                        XmlProtectedDocument.DoubleToXmlString(0.100d)));
                chirpGeneratorParam.AppendChild(pilotToneSettings);
            }
        }

        /// <summary>
        /// Chooses the trigger level display unit from the input settings. The checks run in order,
        /// so the first match wins: digital or PDM, then current, then voltage or file, then
        /// acoustic, and volts otherwise.
        /// </summary>
        public static string GetPeakUnitFromInputDomain(string inputConnector, bool acousticInputs, string measureJitter)
        {
            // inputConnector must not be null. For digital and PDM connectors, the jitter setting
            // decides the unit, and acousticInputs is not consulted.
            if (inputConnector.StartsWith("Digital") ||
                inputConnector.StartsWith("PDM"))
            {
                // A MeasureJitter value starting with Jitter selects a jitter unit: one ending in
                // UI gives InstantaneousJitterUI, any other gives JitterSec. A null or non-jitter
                // value gives InstantaneousD.
                if (measureJitter != null && measureJitter.StartsWith("Jitter"))
                {
                    if (measureJitter.EndsWith("UI"))
                    {
                        return "InstantaneousJitterUI";
                    }
                    else
                    {
                        return "JitterSec";
                    }
                }
                return "InstantaneousD";
            }
            else if (inputConnector.EndsWith("Current"))
            {
                return "InstantaneousAmps";
            }
            else if (inputConnector.EndsWith("Voltage") ||
                 inputConnector.EndsWith("File"))
            {
                return "InstantaneousVolts";
            }
            else if (acousticInputs)
            {
                return "InstantaneousPa";
            }
            // Any connector that matches no rule and has acoustic inputs off falls back to volts.
            return "InstantaneousVolts";
        }
    }
}
