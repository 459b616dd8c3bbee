/*
 * Upgrades the XML of a project file's BatchSweep sub-schema by rewriting the XmlDocument held in
 * ProjectFileState in place, one minor version per call. TransformVersion picks one migration from
 * the state's minor version. Each migration selects elements with XPath and renames, inserts,
 * moves or removes children through SchemaTransformerHelper. The steps depend on each other in
 * ascending order. Smoothing is placed at minor 0 before SweepType is inserted after it at minor
 * 1. TransitionCycles is added at minor 2 and removed at minor 4. Normalize children from minors 6
 * and 9 become the anchor for Calculation at minor 11.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DalleVex.API;
using static DalleVex.FenmeVio.State.Facade.OmManager;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Schema
{
    class SchemaTransformer_BatchSweep : SubSchemaTransformerBase
    {
        /// <summary>
        /// Shared bound for GetMinProjectFileVersion and NeedConversion: main-schema versions up to
        /// and including this value are converted.
        /// </summary>
        const int ProjectFileIntegrationVersion = 5022;

        public override int MinVer { get { return 0; } }

        /// <summary>
        /// Declared upper bound; the switch below only acts on minors up to 18, so a minor of 19
        /// reaches the default branch and changes nothing.
        /// </summary>
        public override int MaxVer { get { return 19; } }

        public override void TransformVersion(ProjectFileState projectFileState, IList<int> alreadyConverted, ProjectConversionLogMessageHandler transformWarningDel)
        {
            // At most one rewrite per minor version; minors 5, 7 and 10, and any value not listed,
            // leave the document unchanged.
            switch (projectFileState.Version.Minor)
            {
                case +0: MoveOctaveSmoothParameter(projectFileState.XmlDoc); break;

                case +1: AddSweepTypeParameter(projectFileState.XmlDoc); break;

                case +2: AddTransitionPeriod(projectFileState.XmlDoc); break;

                case +3: AddSweepParamsToChirpGenerator(projectFileState.XmlDoc); break;

                case +4: RemoveTransistionPeriod(projectFileState.XmlDoc); break;

                case +6: AddNormalizeSettingToResults(projectFileState.XmlDoc); break;

                case +8: AddLevelAndDistortionResultType(projectFileState.XmlDoc); break;

                case +9: ConvertThdResultsToNormalized(projectFileState.XmlDoc); break;

                case +11: AddDistortionCalculationToThdAndHohd(projectFileState.XmlDoc); break;

                case +12: ConvertBadRangeArrays(projectFileState.XmlDoc); break;

                case +13: RemoveNormalizatonLevelAndDistortion(projectFileState.XmlDoc); break;

                case +14: RenameNormalizedThdXyResults(projectFileState.XmlDoc); break;

                case +15: AddLoudnessToLoudSpeakerTest(projectFileState.XmlDoc); break;

                case +16: AddSoneTracResults(projectFileState.XmlDoc); break;

                case +17: AddSmoothingToSoneTracRubAndBuzz(projectFileState.XmlDoc); break;

                case +18: ChangeSoneTracRubAndBuzzSmoothing(projectFileState.XmlDoc); break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Step 18: renames the Smoothing child that step 17 added to each SoneTracRubAndBuzzResult
        /// element to Decimation.
        /// </summary>
        private void ChangeSoneTracRubAndBuzzSmoothing(XmlDocument xmlDoc)
        {
            foreach (XmlElement node in xmlDoc.SelectNodes("//SoneTracRubAndBuzzResult/Smoothing"))
            {
                // RenameNode returns a replacement element because an XmlElement's name is
                // read-only, so the value edit below goes to newNode rather than node.
                var newNode = SchemaTransformerHelper.RenameNode(node, "Decimation", false);

                // Contains, not equality: any value with Octave9 anywhere in its text is replaced
                // as a whole by Octave6.
                if (newNode.InnerText.Contains("Octave9"))
                    newNode.InnerText = "Octave6";
            }
        }

        /// <summary>
        /// Step 17: turns SoneTracResult elements named SoneTracRubAndBuzz into
        /// SoneTracRubAndBuzzResult elements and appends Smoothing=None and Detector=RMS. Step 18
        /// then renames this Smoothing to Decimation, so the two steps only fit together in that
        /// order.
        /// </summary>
        private void AddSmoothingToSoneTracRubAndBuzz(XmlDocument xmlDoc)
        {
            foreach (XmlElement node in xmlDoc.SelectNodes("//SoneTracResult[@Name='SoneTracRubAndBuzz']"))
            {
                var newNode = SchemaTransformerHelper.RenameNodeAndAttribute(node, "SoneTracRubAndBuzzResult", "SoneTracRubAndBuzz");

                newNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Smoothing", "None"));
                newNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Detector", "RMS"));
            }
        }

        /// <summary>
        /// Step 16: adds the SoneTrac Rub and Buzz and SoneTrac Residual Waveform result types to
        /// PrimaryResults lists. The second query uses // below ResultsCollection, so it also finds
        /// lists nested deeper inside acoustic-response chirp settings.
        /// </summary>
        private void AddSoneTracResults(XmlDocument xmlDoc)
        {
            string[] queries = (new String[] {
                "//LoudspeakerTestSettings/ResultsCollection/ResultTypeList[@Name='PrimaryResults']",
                "//AcousticResponse/ChirpBaseSettings/ResultsCollection//ResultTypeList[@Name='PrimaryResults']"
            });

            foreach (string query in queries)
            {
                foreach (XmlElement node in xmlDoc.SelectNodes(query))
                {
                    // The InternalName check prevents a second entry in a list that already has
                    // the type, including a list matched by both queries.
                    if (!ContainsResult(node, "SoneTracRubAndBuzz"))
                        node.AppendChild(CreateResultTypeElement(xmlDoc, "SoneTracRubAndBuzz", "SoneTrac Rub and Buzz", "Frequency", "SoneTracRubAndBuzz", false, "Xy"));

                    if (!ContainsResult(node, "SoneTracResidualWaveform"))
                        node.AppendChild(CreateResultTypeElement(xmlDoc, "SoneTracResidualWaveform", "SoneTrac Residual Waveform", "Time", "InstantaneousLevel", false, "Xy"));
                }
            }            
        }

        /// <summary>
        /// Step 15: adds RubAndBuzzLoudness, with Phons as its data axis, to each loudspeaker
        /// PrimaryResults list that lacks it.
        /// </summary>
        private void AddLoudnessToLoudSpeakerTest(XmlDocument xmlDoc)
        {
            foreach (XmlElement node in xmlDoc.SelectNodes("//LoudspeakerTestSettings/ResultsCollection/ResultTypeList[@Name='PrimaryResults']"))
            {
                if (!ContainsResult(node, "RubAndBuzzLoudness"))
                    node.AppendChild(CreateResultTypeElement(xmlDoc, "RubAndBuzzLoudness", "Rub and Buzz Loudness", "Frequency", "Phons", false, "Xy"));
            }
        }

        /// <summary>
        /// Step 14: renames every NormalizedThdXyResult, as produced by step 9 and extended at step
        /// 11, to ThdXyResult anywhere in the document.
        /// </summary>
        private static void RenameNormalizedThdXyResults(XmlDocument xmlDoc)
        {
            foreach (XmlElement node in xmlDoc.SelectNodes("//NormalizedThdXyResult"))
                SchemaTransformerHelper.RenameNode(node, "ThdXyResult", false);
        }

        /// <summary>
        /// Step 13: removes the Normalize child that step 8 appended to each LevelAndDistortion
        /// element; elements without one are left as they are by the null check.
        /// </summary>
        private static void RemoveNormalizatonLevelAndDistortion(XmlDocument xmlDoc)
        {
            foreach (XmlElement node in xmlDoc.SelectNodes("//LevelAndDistortion"))
            {
                XmlNode normalize = node.SelectSingleNode("Normalize");

                if (normalize != null)
                    node.RemoveChild(normalize);
            }
        }

        /// <summary>
        /// Step 12: replaces RangeArray entries whose text is exactly NaN (case-sensitive) with
        /// 1e12. Invariant formatting writes it as 1000000000000 whatever the machine's culture.
        /// </summary>
        private void ConvertBadRangeArrays(XmlDocument xmlDoc)
        {
            var nodes = xmlDoc.SelectNodes("//AnalogOutputRanges/RangeArray");

            foreach (XmlElement node in nodes)
            {
                foreach (XmlElement child in node.ChildNodes)
                {
                    if (child.InnerText == "NaN")
                        child.InnerText = (1e12).ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// Step 11: adds Calculation=IEC to three result kinds and extends loudspeaker
        /// PrimaryResults lists with three more result types.
        /// </summary>
        private void AddDistortionCalculationToThdAndHohd(XmlDocument xmlDoc)
        {
            foreach (var type in new[] { "NormalizedThdXyResult", "HohdRatioXyResult", "DistortionProductResult" })
            {
                // InsertAfter with a null reference puts the new child first. HohdRatioXyResult
                // gets no Normalize in this class, so Calculation becomes its first child; the
                // other two kinds get it right after the Normalize from steps 6 and 9.
                foreach (XmlElement node in xmlDoc.SelectNodes("//" + type))
                    node.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Calculation", "IEC"), node.SelectSingleNode("Normalize"));
            }

            foreach (XmlElement node in xmlDoc.SelectNodes("//LoudspeakerTestSettings/ResultsCollection/ResultTypeList[@Name='PrimaryResults']"))
                AddNewResultsToLoudspeakerTest(xmlDoc, node);
        }

        /// <summary>
        /// Builds a detached ResultType element with seven children in a fixed order; callers
        /// append it. Id is "1" for every element made here, and isDerived is written through
        /// ToXmlString.
        /// </summary>
        private static XmlElement CreateResultTypeElement(XmlDocument xmlDoc, string internalName, string displayString, string xAxis, string dataAxis, bool isDerived, string displayType)
        {
            XmlElement element = xmlDoc.CreateElement("ResultType");

            element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Id", "1"));
            element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "InternalName", internalName));
            element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "DisplayString", displayString));
            element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "XAxis", xAxis));
            element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "DataAxis", dataAxis));
            element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "IsDerived", isDerived.ToXmlString()));
            element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "DisplayType", displayType));

            return element;
        }

        /// <summary>
        /// Looks only at direct ResultType children and compares their InternalName text
        /// case-sensitively under the invariant culture. It returns true at the first match; a list
        /// with no ResultType children yields false.
        /// </summary>
        private static bool ContainsResult(XmlElement resultTypeList, string resultType)
        {
            foreach (XmlElement resultType1 in resultTypeList.SelectNodes("ResultType"))
            {
                if (String.Compare(resultType1.SelectSingleNode("InternalName").InnerText, resultType, StringComparison.InvariantCulture) == 0)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Adds the level-and-distortion, HOHD and reference-waveform types to one list, each only
        /// when its InternalName is absent, so a list that already has all three is unchanged.
        /// </summary>
        private static void AddNewResultsToLoudspeakerTest(XmlDocument xmlDoc, XmlElement resultTypeList)
        {
            if (!ContainsResult(resultTypeList, "LevelAndDistortion"))
                resultTypeList.AppendChild(CreateResultTypeElement(xmlDoc, "LevelAndDistortion", "Level and Distortion", "Frequency", "Level", false, "Xy"));

            if (!ContainsResult(resultTypeList, "HOHD"))
                resultTypeList.AppendChild(CreateResultTypeElement(xmlDoc, "HOHD", "HOHD", "Frequency", "HOHD", false, "Xy"));

            if (!ContainsResult(resultTypeList, "ReferenceWaveform"))
                resultTypeList.AppendChild(CreateResultTypeElement(xmlDoc, "ReferenceWaveform", "Reference Waveform", "WaveformTime", "InstantaneousOutputLevel", false, "Xy"));
        }

        /// <summary>
        /// Step 9: turns DataResultConfig entries named ThdRatioVsFrequency or ThdLevelVsFrequency
        /// into NormalizedThdXyResult elements. The two arrays give four queries, each limited to
        /// ResultsListElements directly under ChirpBaseSettings or LoudspeakerTestSettings.
        /// </summary>
        private void ConvertThdResultsToNormalized(XmlDocument xmlDoc)
        {
            string[] configNames = { "ThdRatioVsFrequency", "ThdLevelVsFrequency" };

            string[] cfgTypes = { "ChirpBaseSettings", "LoudspeakerTestSettings" };

            foreach (var configName in configNames)
            {
                foreach (var cfgType in cfgTypes)
                {
                    foreach (XmlElement node in xmlDoc.SelectNodes("//" + cfgType + "/ResultsCollection/ResultsListElements/DataResultConfig[@Name='" + configName + "']"))
                    {
                        var newNode = SchemaTransformerHelper.RenameNode(node, "NormalizedThdXyResult", false);

                        // This Normalize=false child is the anchor after which step 11 inserts
                        // Calculation.
                        newNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Normalize", false.ToXmlString()));
                    }
                }
            }
        }

        /// <summary>
        /// Step 8: matches DataResultConfig named LevelAndDistortion at any depth and renames it;
        /// the Normalize child added here is removed again by step 13.
        /// </summary>
        private void AddLevelAndDistortionResultType(XmlDocument xmlDoc)
        {
            foreach (XmlElement node in xmlDoc.SelectNodes("//DataResultConfig[@Name='LevelAndDistortion']"))
            {
                var newNode = SchemaTransformerHelper.RenameNode(node, "LevelAndDistortion", false);

                newNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Normalize", false.ToXmlString()));
            }
        }

        /// <summary>
        /// Step 6: appends Normalize=false to every DistortionProductResult, later used as the
        /// insertion anchor at step 11.
        /// </summary>
        private void AddNormalizeSettingToResults(XmlDocument xmlDoc)
        {
            foreach (XmlElement node in xmlDoc.SelectNodes("//DistortionProductResult"))
                node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Normalize", false.ToXmlString()));
        }

        /// <summary>
        /// Step 4: removes the TransitionCycles child that step 2 appended to each ChirpGenerator,
        /// skipping generators that have none.
        /// </summary>
        private void RemoveTransistionPeriod(XmlDocument xmlDoc)
        {
            foreach (XmlElement node in xmlDoc.SelectNodes("//ChirpGenerator"))
            {
                XmlNode transitionNode = node.SelectSingleNode("TransitionCycles");

                if (transitionNode != null)
                    node.RemoveChild(transitionNode);
            }
        }

        /// <summary>
        /// Step 3: replaces each ChirpGenerator's display unit and StartFreq/StopFreq with a
        /// ChirpSweepParams block. It then changes BatchSweep sweep types in the chirp settings to
        /// FastSweep.
        /// </summary>
        private void AddSweepParamsToChirpGenerator(XmlDocument xmlDoc)
        {
            foreach (XmlElement node in xmlDoc.SelectNodes("//ChirpGenerator"))
            {
                XmlElement SweepParamsTableNode = SchemaTransformerHelper.MakeNamedElement(xmlDoc, "ChirpSweepParams", "SweepParams");

                // The indexer is zero-based, so this takes the second FrequencyDisplayUnit child,
                // which must exist; the first one stays in the generator.
                XmlNode displayUnitNode = node.SelectNodes("FrequencyDisplayUnit")[1];
                SweepParamsTableNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "FromToDisplayUnit", displayUnitNode.InnerText));

                XmlNode freq1Node = node.SelectSingleNode("StartFreq");
                SweepParamsTableNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "From", freq1Node.InnerText));

                XmlNode freq2Node = node.SelectSingleNode("StopFreq");
                SweepParamsTableNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "To", freq2Node.InnerText));

                // Points, StepType, SweepIncrement and IsoRSpacing get fixed defaults; only the
                // display unit and the From/To values come from the existing generator.
                SweepParamsTableNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Points", "31"));

                SweepParamsTableNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "StepType", "Log"));
                SweepParamsTableNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "SweepIncrement", "0.0"));



                // SourceValues holds an empty ArrayOfDouble, marked by arraySize 0.
                var sourceValuesElem = xmlDoc.CreateElement("SourceValues");
                var sourceValuesArrayElem = xmlDoc.CreateElement("ArrayOfDouble");
                sourceValuesArrayElem.SetAttribute("arraySize", "0");
                sourceValuesElem.AppendChild(sourceValuesArrayElem);
                SweepParamsTableNode.AppendChild(sourceValuesElem);

                SweepParamsTableNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "IsoRSpacing", "R10"));

                // When no Duration child exists, InsertBefore with a null reference appends the
                // block at the end instead.
                node.InsertBefore(SweepParamsTableNode, node.SelectSingleNode("Duration"));

                // The three originals are removed only after their text has been copied into the
                // new block.
                node.RemoveChild(displayUnitNode);
                node.RemoveChild(freq1Node);
                node.RemoveChild(freq2Node);
            }

            // Each matched settings element needs a SweepType child, which step 1 inserts; only
            // the exact value BatchSweep is changed.
            foreach (XmlElement node in xmlDoc.SelectNodes(SchemaTransformerHelper.BuildOrQuery(ChirpSettingsKinds)))
            {
                XmlNode sweepTypeNode = node.SelectSingleNode("SweepType");

                if (sweepTypeNode.InnerText == "BatchSweep")
                    sweepTypeNode.InnerText = "FastSweep";
            }
        }

        /// <summary>
        /// Step 2: appends TransitionCycles with the value 10 to every ChirpGenerator; step 4
        /// removes it again.
        /// </summary>
        private void AddTransitionPeriod(XmlDocument xmlDoc)
        {
            foreach (XmlElement node in xmlDoc.SelectNodes("//ChirpGenerator"))
                node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "TransitionCycles", XmlProtectedDocument.IntToXmlString(10)));
        }

        /// <summary>
        /// Step 1: inserts SweepType=LogChirp right after the Smoothing child from step 0, giving
        /// FrequencyCorrection, Smoothing, SweepType in that order.
        /// </summary>
        private void AddSweepTypeParameter(XmlDocument xmlDoc)
        {
            foreach (XmlElement node in xmlDoc.SelectNodes(SchemaTransformerHelper.BuildOrQuery(ChirpSettingsKinds)))
                node.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "SweepType", "LogChirp"), node.SelectSingleNode("Smoothing"));
        }

        /// <summary>
        /// XPath fragments that BuildOrQuery joins so all three kinds of chirp settings are found
        /// in one query. As a static field, it is initialized before any instance method uses it,
        /// even though it is declared below them.
        /// </summary>
        private static readonly string[] ChirpSettingsKinds = { "//ChirpBaseSettings", "//ImpedanceThieleSmallSettings", "//LoudspeakerTestSettings" };

        /// <summary>
        /// Step 0: moves smoothing values from SignalPathSetup and AcousticResponse into the chirp
        /// settings elements, then deletes the old nodes.
        /// </summary>
        private void MoveOctaveSmoothParameter(XmlDocument xmlDoc)
        {
            // Every chirp settings element first gets Smoothing=None right after
            // FrequencyCorrection; the loops below overwrite it where an old value existed.
            foreach (XmlElement node in xmlDoc.SelectNodes(SchemaTransformerHelper.BuildOrQuery(ChirpSettingsKinds)))
                node.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Smoothing", "None"), node.SelectSingleNode("FrequencyCorrection"));

            // Copies the setup-level value into the sibling ChirpBaseSettings named
            // AcousticResponseSettings, relying on the Smoothing inserted above. For example, a
            // SignalPathSetup whose AcousticResponseSmoothing text is X leaves that settings
            // element with Smoothing X instead of None.
            foreach (XmlElement node in xmlDoc.SelectNodes("//SignalPathSetup/AcousticResponseSmoothing"))
            {
                foreach (XmlElement node2 in node.ParentNode.SelectNodes("ChirpBaseSettings"))
                {
                    if (node2.GetAttribute("Name") == "AcousticResponseSettings")
                        node2.SelectSingleNode("Smoothing").InnerText = node.InnerText;
                }
            }

            // Sources are deleted only after their values have been copied.
            SchemaTransformerHelper.DeleteNodes(xmlDoc, "//SignalPathSetup/AcousticResponseSmoothing");

            // Same move for the per-AcousticResponse value, but the target is optional here. An
            // AcousticResponse without ChirpBaseSettings/Smoothing keeps None there and still
            // loses its old Smoothing below.
            foreach (XmlElement node in xmlDoc.SelectNodes("//AcousticResponse/Smoothing"))
            {
                XmlNode target = node.ParentNode.SelectSingleNode("ChirpBaseSettings/Smoothing");

                if (target != null)
                    target.InnerText = node.InnerText;
            }

            SchemaTransformerHelper.DeleteNodes(xmlDoc, "//AcousticResponse/Smoothing");    // remove this one            
        }

        /// <summary>
        /// Ignores subSchemaVersion; every sub-schema version reports the same minimum.
        /// </summary>
        public override int GetMinProjectFileVersion(int subSchemaVersion)
        {
            return ProjectFileIntegrationVersion;
        }

        /// <summary>
        /// True for main-schema versions up to and including the constant: 5022 needs conversion,
        /// 5023 does not.
        /// </summary>
        public override bool NeedConversion(int mainSchemaVersion)
        {
            return mainSchemaVersion <= ProjectFileIntegrationVersion;
        }

        public override string ConfigName { get { return "BatchSweep"; } }
    }

}
