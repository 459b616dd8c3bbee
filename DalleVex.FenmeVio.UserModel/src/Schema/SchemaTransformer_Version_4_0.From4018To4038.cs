/*
 * Upgrades a project's XML document one schema step at a time, from 4018 up to 4038, with each
 * ConvertFromXToY method changing only what differs in that step by moving, renaming, inserting or
 * deleting elements in place. Later steps expect the shape that earlier ones leave behind. The
 * 4030 step reshapes the FullAnalysisChirpSettings that the 4022 step made from ChirpBaseSettings,
 * the 4037 step extends the NestedSweepSettings added at 4028 and 4029, and the 4035 step merges
 * the AutoGeneratorLevelSettings grouped at 4034. Shared builders such as CreateSweepParams,
 * CreateSwitcherSweepSettings and CreateNestedSweepSettings supply default subtrees, and
 * ResultTypeMapping holds the result-type renames used in the last step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Core;
using System.Xml;
using DalleVex.Om.Common;
using System.Globalization;


namespace DalleVex.FenmeVio.UserModel.Schema
{
	public partial class SchemaTransformer_Version_4_0 : SchemaTransformerBase
	{
        /// <summary>
        /// Maps each old result type name (key) to its current name (value). The dictionary is
        /// built on first access and the same instance is returned afterward. Keys compare
        /// case-sensitively, which is why DCLevelMeter and FFTSpectrumMonitor can map to names that
        /// differ from them only in letter case. Several keys share a value, for example both
        /// PesqDelayVsTime and PolqaDelayVsTime become DelayVsTime, so the table cannot be inverted
        /// to recover an old name.
        /// </summary>
        public static Dictionary<string, string> ResultTypeMapping
		{
			get {
				if (_resulttypeMapping == null) {
					_resulttypeMapping = new Dictionary<string, string>();
					_resulttypeMapping["GainVsAmplitude"] = "GainVsGeneratorLevel";
					_resulttypeMapping["ThdNLevelVsAmplitude"] = "ThdNLevelVsGeneratorLevel";
					_resulttypeMapping["ThdNRatioVsAmplitude"] = "ThdNRatioVsGeneratorLevel";
					_resulttypeMapping["ThdLevelVsAmplitude"] = "ThdLevelVsGeneratorLevel";
					_resulttypeMapping["ThdRatioVsAmplitude"] = "ThdRatioVsGeneratorLevel";
					_resulttypeMapping["LevelVsAmplitude"] = "LevelVsGeneratorLevel";
					_resulttypeMapping["RelativeLevel"] = "RelativeLevelVsFrequency";
					_resulttypeMapping["RmsLevelMeter"] = "LevelMeter";
					_resulttypeMapping["RmsLevelMeterMonitor"] = "LevelMeterMonitor";
					_resulttypeMapping["SignalToNoiseMeter"] = "SignalToNoiseRatioMeter";
					_resulttypeMapping["DCLevelMeter"] = "DcLevelMeter";
					_resulttypeMapping["Bits"] = "BitsMeter";
					_resulttypeMapping["DynamicRange"] = "DynamicRangeMeter";
					_resulttypeMapping["NoiseRmsMeter"] = "NoiseRmsLevelMeter";
					_resulttypeMapping["SinadRatioVsAmplitude"] = "SinadRatioVsGeneratorLevel";
					_resulttypeMapping["Enob"] = "EnobMeter";
					_resulttypeMapping["NoiseLevelVsTime"] = "LevelVsTime";
					_resulttypeMapping["PesqAverageDelayMeter"] = "AverageDelayMeter";
					_resulttypeMapping["PesqDelayVsTime"] = "DelayVsTime";
					_resulttypeMapping["PesqReferenceWaveform"] = "ReferenceWaveform";
					_resulttypeMapping["PolqaAverageDelayMeter"] = "AverageDelayMeter";
					_resulttypeMapping["PolqaDelayVsTime"] = "DelayVsTime";
					_resulttypeMapping["PolqaReferenceWaveform"] = "ReferenceWaveform";
					_resulttypeMapping["DcLevelVsLevel"] = "DcLevelVsGeneratorLevel";
					_resulttypeMapping["NoiseLevelVsLevel"] = "LevelVsGeneratorLevel";
					_resulttypeMapping["VddAcquisition"] = "AcquiredWaveform";
					_resulttypeMapping["ModulatedNoiseRatio"] = "ModulatedNoiseRatioMeter";
					_resulttypeMapping["FFTSpectrumMonitor"] = "FftSpectrumMonitor";
					_resulttypeMapping["ImdRatioVsLevel"] = "ImdRatioVsGeneratorLevel";
					_resulttypeMapping["BandpassLevelVsAmplitude"] = "BandpassLevelVsGeneratorLevel";
					_resulttypeMapping["DcLevelVsAmplitude"] = "DcLevelVsGeneratorLevel";
					_resulttypeMapping["PhaseVsAmplitude"] = "PhaseVsGeneratorLevel";
				}
				return _resulttypeMapping;
			} 
        }

	/// <summary>
	/// Passes the document, the rename table and six element names to ConvertResultTypes, with null
	/// as its last argument.
	/// </summary>
	private static void ConvertFrom4037To4038(XmlDocument doc)
	{
		string[] xpaths = new string[] { "DataResultConfig", "Meter", "RelativeLevel", "RatioToneMeter", "FFTMonitorResult", "DisplayTwoChannelsMeter" };
		ConvertResultTypes(doc, ResultTypeMapping, xpaths, null);
	}

		/// <summary>
		/// Gives every NestedSweepSettings in the document, including those built by
		/// CreateNestedSweepSettings in the 4028 and 4029 steps, a DcxSweepSettings child. That
		/// child holds Parameter Dcv1 and a DcvSweepParams sweep from -0.1 to 0.1 volts in 31
		/// linear points, and it is appended after the existing children.
		/// </summary>
		private static void ConvertFrom4036To4037(XmlDocument doc)
        {
            
            foreach (XmlElement measurementNode in doc.SelectNodes("//NestedSweepSettings"))

            {
				XmlElement dcxNode = SchemaTransformerHelper.MakeNamedElement(doc, "DcxSweepSettings", "DcxSweepSettings");
				dcxNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Parameter", "Dcv1"));
				// Only the range, point count, unit and step type follow these arguments;
				// SweepIncrement and SourceValues come out the same as in any other
				// CreateSweepParams call.
				XmlElement dcSweepParamsNode = CreateSweepParams(doc, "DcvSweepParams", -0.1, 0.1, 31, Unit.Volts, SweepStepType.LinearSteps);
				dcxNode.AppendChild(dcSweepParamsNode);
				measurementNode.AppendChild(dcxNode);
			}
        }

		/// <summary>
		/// Default names are rebuilt here for output channels 1 through 16 from one resource
		/// string, then compared against the stored path channel names.
		/// </summary>
		private static void ConvertFrom4035To4036(XmlDocument doc)
        {
			// The host will generate channel names that are resource strings
			// We store a a blank name because the host will dynamically generate it and the
			// path will use whatever language the host is using.

			string[] channelNames = new string[16];
			for (int i = 0; i < channelNames.Length; i++)
			{
				// i+1 makes the names one-based while the element indices are zero-based: the name
				// built for i = 3 is the one for channel 4, and it is compared against _3_
				// elements.
				channelNames[i] = ResourceService.GetString(ResourceString.FormatOutputChannelName, i+1);
			}

			for (int i =0; i< 16; i++)
			{
				string xpath = string.Format("//PathChannelNames/_{0}_", i);

				foreach (XmlElement nameNode in doc.SelectNodes(xpath))
				{
					// The comparison ignores case under the invariant culture, so a stored name
					// that differs from the default only in letter case is also cleared; any other
					// text is kept.
					if (string.Compare(nameNode.InnerText, channelNames[i], true, CultureInfo.InvariantCulture) == 0)
					{
						nameNode.InnerText = string.Empty;
					}
				}
			}
		}

		/// <summary>
		/// Returns the SignalPathSetup that FindParentMeasurement locates for the node. The 4035
		/// step uses it both for each ReferenceLevels being merged and for the setup that a
		/// CopyFromGuid points at.
		/// </summary>
		private static XmlElement FindSignalPathSetup(XmlNode node)
        {

			return SchemaTransformerHelper.FindParentMeasurement(node, "SignalPathSetup");
        }

		/// <summary>
		/// Merges every ReferenceLevels block into the SignalPathSetup found for it, then deletes
		/// all ReferenceLevels. Settings, results, sequence steps and wave file paths end up on the
		/// host setup. The deletion waits until every block is merged because CopyFromGuid values
		/// are resolved by searching for a ReferenceLevels element with that GUID.
		/// transformWarningDel receives a message from ResourceService when the host and reference
		/// generator settings conflict.
		/// </summary>
		private static void ConvertFrom4034To4035(XmlDocument doc, OmManager.ProjectConversionLogMessageHandler transformWarningDel)
        {

			foreach(XmlElement refLevelNode in doc.SelectNodes("//ReferenceLevels"))
            {
				XmlElement measurementSetupNode= FindSignalPathSetup(refLevelNode);
				XmlNode genOutputNode = refLevelNode.SelectSingleNode("SquarewaveGenerator");
				XmlNode originalGenOutputNode = measurementSetupNode.SelectSingleNode("SquarewaveGenerator");
				// Generator settings are compared as text ignoring case. When they differ, the
				// reference-level element replaces the host's, and a warning naming the enclosing
				// SignalPath is sent.
				if (string.Compare(genOutputNode.InnerText, originalGenOutputNode.InnerText, StringComparison.InvariantCultureIgnoreCase) != 0)
				{
					measurementSetupNode.ReplaceChild(genOutputNode, originalGenOutputNode);
					XmlNode nameNode = measurementSetupNode.SelectSingleNode("ancestor::SignalPath/Name");
					transformWarningDel(ResourceService.GetString(ProjectConversionWarning.ReferenceLevelParamsMerged, nameNode.InnerText));
				}
				// AnalogInputRanges moves just ahead of SequenceSteps; if the setup has no
				// SequenceSteps, InsertBefore with a null reference appends it at the end instead.
				measurementSetupNode.InsertBefore(refLevelNode.SelectSingleNode("AnalogInputRanges"), measurementSetupNode.SelectSingleNode("SequenceSteps"));

				// Results
				// find results and internal guids
				Guid emptyGuid = Guid.Empty;
				string emptyGuidAsString = emptyGuid.ToString();
	
				XmlNode mResultsCollectionNode = measurementSetupNode.SelectNodes("ResultsCollection")[0];
				XmlNode rResultsCollectionNode = refLevelNode.SelectSingleNode("ResultsCollection");
				
			
				//fix up potential duplicate guids
				List<XmlNode> addResults = new List<XmlNode>();
				// Children are copied into a list first because the ReplaceChild, InsertAfter and
				// AppendChild calls below move each node out of the reference level, which would
				// shift the live ChildNodes collection while it is being enumerated.
				foreach(XmlElement nodeToAdd in rResultsCollectionNode.SelectSingleNode("ResultsListElements").ChildNodes)
                {
					addResults.Add(nodeToAdd);
					

				}
				XmlNode mResultsListRoot = mResultsCollectionNode.SelectSingleNode("ResultsListElements");
				XmlNode mResultDagsRoot = mResultsCollectionNode.SelectSingleNode("ResultsDag");
				XmlNode insertAfterNode = null;

				//For appending and replacing in the correct order. I am using the implicit ordering of id
				// based on assuming the last id is the end of results when both files are in sequence order alread

				foreach (XmlNode resultNodeToAdd in addResults)
                {
					
					// Results are matched by element name plus Name attribute. The Name value is
					// compared directly against each child, so any characters in it are allowed.
					string nameInMeasurement = resultNodeToAdd.Attributes["Name"].InnerText;
					XmlNode measurementMatchingResultNode = mResultsListRoot.ChildNodes.Cast<XmlNode>().FirstOrDefault(n => n.Name == resultNodeToAdd.Name && n.Attributes != null && n.Attributes["Name"] != null && n.Attributes["Name"].InnerText == nameInMeasurement);
                    
					if(measurementMatchingResultNode != null)
                    {

						// DAG targets refer to results by this GUID. Once the host result is
						// replaced, the first ResultDag Target holding the old GUID is rewritten
						// to the incoming result's GUID, and the search stops there.
						string matchingKey = measurementMatchingResultNode.Attributes["GUID"].InnerText;
						
						foreach(XmlNode targetNode in mResultDagsRoot.SelectNodes("ResultDag/Target"))

                        {
						
							if(targetNode.InnerText == matchingKey)
                            {
								targetNode.InnerText = resultNodeToAdd.Attributes["GUID"].InnerText;
								break;
                            }
						}
						

							// The incoming node takes the host result's position and becomes the
							// anchor for later unmatched results. Example: incoming A matches host
							// A and then B has no match, so B is placed directly after the new A.
							mResultsListRoot.ReplaceChild(resultNodeToAdd, measurementMatchingResultNode);
						insertAfterNode = resultNodeToAdd;
						
					}
					else
                    {
						// An unmatched result goes after the anchor; with no anchor yet, it is
						// appended to the end of the host list and becomes the anchor itself.
						if(insertAfterNode != null)
                        {
                            mResultsListRoot.InsertAfter(resultNodeToAdd, insertAfterNode);
                        }
						else 
						
						{ 

							mResultsListRoot.AppendChild(resultNodeToAdd);
							insertAfterNode = resultNodeToAdd;
						}
						
						// add stamdalone DAGs for a result that has no dependenceies
						XmlNode newDag = doc.CreateElement("ResultDag");
						// The new DAG holds only a Target equal to the result's GUID and is
						// appended after the existing DAGs.
						newDag.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Target", resultNodeToAdd.Attributes["GUID"].InnerText));
						mResultDagsRoot.AppendChild(newDag);
					}
				
				}

				// COPY all new reference level stuff
				XmlNode insertAfterRefLevelsChildNode = null;
                // The four parameter blocks keep this order. The first goes directly before the
                // host's ResultsCollection and each next one goes right after the previous, so the
                // host gets References, RunRegulation, CopyFromGuid and AutoGeneratorLevelSettings
                // ahead of its results.
                foreach (string refParameter in new string[] { "References", "RunRegulation", "CopyFromGuid", "AutoGeneratorLevelSettings" })
                {
					XmlNode refParameterNode = refLevelNode.SelectSingleNode(refParameter);
					if(insertAfterRefLevelsChildNode == null)
                    {
						measurementSetupNode.InsertBefore(refParameterNode, mResultsCollectionNode); 
					}
					else
                    {
						measurementSetupNode.InsertAfter(refParameterNode, insertAfterRefLevelsChildNode);

					}
					// When the text differs from emptyGuidAsString, it is looked up as the GUID of
					// another ReferenceLevels and replaced with the GUID of that block's
					// SignalPathSetup, because all ReferenceLevels are removed once the merge
					// finishes.
					if((refParameter == "CopyFromGuid") && refParameterNode.InnerText != emptyGuidAsString )
                    {
						XmlNode copyFromMeasurement = FindSignalPathSetup(doc.SelectSingleNode(string.Format("//ReferenceLevels[@GUID='{0}']", refParameterNode.InnerText)));
						refParameterNode.InnerText = copyFromMeasurement.Attributes["GUID"].InnerText;
					}
					insertAfterRefLevelsChildNode = refParameterNode;
				}

				// make sure we're enabled if old reference level is enabled
				XmlNode originalCheckStateNode = measurementSetupNode.SelectSingleNode("CheckedState");
				XmlNode oldCheckStateNode = refLevelNode.SelectSingleNode("CheckedState");
				// The merged setup is checked if either the host or the reference level was;
				// bool.Parse accepts only true or false text, in any letter case, and throws
				// otherwise.
				originalCheckStateNode.InnerText = (bool.Parse(originalCheckStateNode.InnerText) || bool.Parse(oldCheckStateNode.InnerText)).ToXmlString();
				// copy sequence steps
				SchemaTransformerHelper.DeleteNodes(measurementSetupNode, "SequenceSteps/SequenceStepListElements/EnableGeneratorStepKind");
				XmlNode hostSequenceStepsNode = measurementSetupNode.SelectSingleNode("SequenceSteps/SequenceStepListElements");
				List<XmlNode> reflevelSequenceStepNodes = new List<XmlNode>();
				// Uses the same snapshot-then-move pattern as the results, since appending moves
				// each step out of the reference level's live child list.
				foreach (XmlElement refSequenceStepNode in refLevelNode.SelectSingleNode("SequenceSteps/SequenceStepListElements").ChildNodes)
				{
					reflevelSequenceStepNodes.Add(refSequenceStepNode);
				}
			
			
				foreach (XmlNode refSequenceStepNode in reflevelSequenceStepNodes)
				{
					hostSequenceStepsNode.AppendChild(refSequenceStepNode);
				}

				// copy waveforms to acquire
				XmlNode refWaveFormCollectionNode = refLevelNode.SelectSingleNode("WaveFilePathArray");
				XmlNode mWaveFormCollectionNode = measurementSetupNode.SelectSingleNode("WaveFilePathArray");
				// For each non-empty reference-level wave path, the host element of the same name
				// takes its text. Names the host lacks are skipped, and empty reference paths
				// leave the host paths unchanged.
				foreach (XmlElement refWavePathNode in refWaveFormCollectionNode.ChildNodes)
                {
					if (!string.IsNullOrEmpty(refWavePathNode.InnerText))
                    {
						XmlNode mWaveFIlePathNode = mWaveFormCollectionNode.SelectSingleNode(refWavePathNode.Name);
						if(mWaveFIlePathNode != null)
                        {
							mWaveFIlePathNode.InnerText = refWavePathNode.InnerText;
                        }
						
					}
				}
			}
			// Remove all Reference Level SignalPathSetups
			SchemaTransformerHelper.DeleteNodes(doc, "//ReferenceLevels");
		}

		/// <summary>
		/// Groups seven regulation settings of each ReferenceLevels under a new
		/// AutoGeneratorLevelSettings element placed before its ResultsCollection. The settings are
		/// moved, not copied, and the 4035 step later moves this group into the host
		/// SignalPathSetup.
		/// </summary>
		private static void ConvertFrom4033To4034(XmlDocument doc)
        {

			foreach (XmlElement refLevelNode in doc.SelectNodes("//ReferenceLevels"))
			{
				XmlElement autoRefLevel = SchemaTransformerHelper.MakeNamedElement(doc, "AutoGeneratorLevelSettings", "AutoGeneratorLevelSettings");
				autoRefLevel.AppendChild(refLevelNode.SelectSingleNode("TargetDistortionDisplayUnit"));
				autoRefLevel.AppendChild(refLevelNode.SelectSingleNode("TargetDistortion"));
				autoRefLevel.AppendChild(refLevelNode.SelectSingleNode("RegulationType"));
				autoRefLevel.AppendChild(refLevelNode.SelectSingleNode("RegulateWorstChannel"));
				autoRefLevel.AppendChild(refLevelNode.SelectSingleNode("RegulationChannel"));
				autoRefLevel.AppendChild(refLevelNode.SelectSingleNode("RegulationGenSettings"));
				autoRefLevel.AppendChild(refLevelNode.SelectSingleNode("RegulationTargetSettings"));
				refLevelNode.InsertBefore(autoRefLevel, refLevelNode.SelectSingleNode("ResultsCollection"));
			}
		}
		/// <summary>
		/// Adds a DmmRate child with the value Fast to DCxSettings elements, skipping any element
		/// that carries a DmmRate attribute.
		/// </summary>
		private static void ConvertFrom4032To4033(XmlDocument doc)
		{
			foreach (XmlElement measurementNode in doc.SelectNodes("//DCxSettings"))
			{
				if (measurementNode.GetAttributeNode("DmmRate") == null)
				{
					measurementNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DmmRate", "Fast"));
				}
			}
		}

		/// <summary>
		/// Adds DmmOhms and DmmVolts children, both set to Auto; the presence check looks only at a
		/// DmmOhms attribute, and the two elements are added together.
		/// </summary>
		private static void ConvertFrom4031To4032(XmlDocument doc)
		{
			foreach (XmlElement measurementNode in doc.SelectNodes("//DCxSettings"))
			{
				if (measurementNode.GetAttributeNode("DmmOhms") == null)
				{
					measurementNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DmmOhms", "Auto"));
					measurementNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DmmVolts", "Auto"));
				}
			}
		}

		/// <summary>
		/// Removes Custom and CustomStyle from every GraphChannel, in two separate DeleteNodes
		/// calls.
		/// </summary>
		private static void ConvertFrom4030To4031(XmlDocument doc)
		{
			foreach (XmlElement graphChanelNode in doc.SelectNodes("//GraphChannel"))
			{
				SchemaTransformerHelper.DeleteNodes(graphChanelNode, new string[] { "Custom" });
				SchemaTransformerHelper.DeleteNodes(graphChanelNode, new string[] { "CustomStyle" });
			}
		}

		/// <summary>
		/// Uses the node that RenameNode returns after renaming each LoudspeakerTest's
		/// FullAnalysisChirpSettings to LoudspeakerTestSettings, then moves seven measurement-level
		/// settings to its end in the listed order.
		/// </summary>
		private static void ConvertFrom4029To4030(XmlDocument doc)
		{ 
			foreach (XmlElement measurementNode in doc.SelectNodes("//LoudspeakerTest"))
			{
				XmlNode chirpSettingsParent = SchemaTransformerHelper.RenameNode(measurementNode.SelectSingleNode("FullAnalysisChirpSettings"), "LoudspeakerTestSettings", true);
				chirpSettingsParent.AppendChild(measurementNode.SelectSingleNode("TestConfiguration"));
				chirpSettingsParent.AppendChild(measurementNode.SelectSingleNode("AmplifierGainDisplayUnit"));
				chirpSettingsParent.AppendChild(measurementNode.SelectSingleNode("AmplifierGain"));
				chirpSettingsParent.AppendChild(measurementNode.SelectSingleNode("SpeakerVoltageChannel"));
				chirpSettingsParent.AppendChild(measurementNode.SelectSingleNode("ExternalResistanceDisplayUnit"));
				chirpSettingsParent.AppendChild(measurementNode.SelectSingleNode("ExternalResistance"));
				chirpSettingsParent.AppendChild(measurementNode.SelectSingleNode("DriverModel"));

			}
		}

		/// <summary>
		/// Gives each BenchMode a TimeSweepSettings block holding a 0.2 second pre-sweep delay, the
		/// moved TimeRecorderSettings and TimeSweepMode, default RecordFileSettings with recording
		/// off, and a new NestedSweepSettings. Monitor layout elements are then deleted throughout
		/// the document.
		/// </summary>
		private static void ConvertFrom4028To4029(XmlDocument doc)
		{

			foreach (XmlElement measurementNode in doc.SelectNodes("//BenchMode"))
			{
				XmlElement timeSweepSettingsNode = SchemaTransformerHelper.MakeNamedElement(doc, "TimeSweepSettings", "TimeSweepSettings");
				timeSweepSettingsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "PreSweepDelayUnit", "Seconds"));
				timeSweepSettingsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "PreSweepDelay", "0.2"));
				// TimeRecorderSettings and TimeSweepMode move out of BenchMode rather than being
				// copied.
				timeSweepSettingsNode.AppendChild(measurementNode.SelectSingleNode("TimeRecorderSettings"));
				timeSweepSettingsNode.AppendChild(measurementNode.SelectSingleNode("TimeSweepMode"));
				//make recorderSettingsNode and sub settings nodes
				XmlElement recorderSettingsNode = SchemaTransformerHelper.MakeNamedElement(doc, "RecordFileSettings", "RecordFileSettings");
				recorderSettingsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RecordToFile", false.ToXmlString()));
				recorderSettingsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RecordingFolderName", string.Empty));
				recorderSettingsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RecordingFileName", "TelviRixRecordedAudio"));
				recorderSettingsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AudioTypeToRecord", "LinearPcmMono"));
				recorderSettingsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "OutputFileBitDepth", "BitDepth24"));
				recorderSettingsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ReplaceRecordedFile", false.ToXmlString()));

				//Add them in for new file defaults
				timeSweepSettingsNode.AppendChild(recorderSettingsNode);
				timeSweepSettingsNode.AppendChild(CreateNestedSweepSettings(doc));
				measurementNode.AppendChild(timeSweepSettingsNode);
			}
			SchemaTransformerHelper.DeleteNodes(doc, "//MonitorRows");
			SchemaTransformerHelper.DeleteNodes(doc, "//MonitorColumns");
			SchemaTransformerHelper.DeleteNodes(doc, "//MonitorZoomLevel");

		}
		/// <summary>
		/// Adds a default NestedSweepSettings to four kinds of sweep settings, then deletes the
		/// older second-source and switcher elements.
		/// </summary>
		private static void ConvertFrom4027To4028(XmlDocument doc)
		{
			foreach (XmlElement analyzerSettingsNode in doc.SelectNodes("//SignalAnalyzerSettings"))
			{
				XmlElement nestedSweepSettingsNode = CreateNestedSweepSettings(doc);
				analyzerSettingsNode.AppendChild(nestedSweepSettingsNode);
			}
			foreach (XmlElement continuousSweepSettingsNode in doc.SelectNodes("//SteppedSweepSettings"))
			{
				XmlElement nestedSweepSettingsNode = CreateNestedSweepSettings(doc);
				continuousSweepSettingsNode.AppendChild(nestedSweepSettingsNode);
			}
			foreach (XmlElement chirpSettingsParentNode in doc.SelectNodes("//FullAnalysisChirpSettings"))
			{
				XmlElement nestedSweepSettingsNode = CreateNestedSweepSettings(doc);
				chirpSettingsParentNode.AppendChild(nestedSweepSettingsNode);
			}
			foreach (XmlElement chirpBaseChirpSettingsParentNode in doc.SelectNodes("//ChirpBaseSettings"))
			{
				XmlElement nestedSweepSettingsNode = CreateNestedSweepSettings(doc);
				chirpBaseChirpSettingsParentNode.AppendChild(nestedSweepSettingsNode);
			}

			// delete removed source inputs

			SchemaTransformerHelper.DeleteNodes(doc, "//SignalAnalyzerSource2");
			SchemaTransformerHelper.DeleteNodes(doc, "//ContinuousSweepSource2");
			SchemaTransformerHelper.DeleteNodes(doc, "//BenchMode/BenchModeSweepParams");
			SchemaTransformerHelper.DeleteNodes(doc, "//BenchMode/SwitcherSweepSettings");
			// These two paths use a direct-child step, so the Source2 and Source2SweepParams
			// inside the NestedSweepSettings just appended are not matched and stay in place.
			SchemaTransformerHelper.DeleteNodes(doc, "//SteppedSweepSettings/Source2");
			SchemaTransformerHelper.DeleteNodes(doc, "//SteppedSweepSettings/BenchModeSweepParams[@Name='Source2SweepParams']");
		}

        /// <summary>
        /// Adds range and dropout data to each DataSegment: MinMaxX and MinMaxY are computed from
        /// the already stored X and Y values, followed by empty StartDropout and EndDropout lists,
        /// all appended after the existing children.
        /// </summary>
        private static void ConvertFrom4026To4027(XmlDocument doc)
        {
			// Give dropout and NaNsupport. 
			// Compute MinMaxAccum when converting from a previous file

            // deserialize data strings
            foreach (XmlElement node in doc.SelectNodes(string.Format("//{0}", "DataSegment")))
            {
				//x and y are existing serialized doublbe strings

				// deserialize double arrays
				double[] xVals = SerializerHelper.DeserializeDoubleArrayList(node.SelectSingleNode("XValues"));
				double[] yVals = SerializerHelper.DeserializeDoubleArrayList(node.SelectSingleNode("YValues"));

				// write in new minmaxaccums
				node.AppendChild(CreateMinMaxAccumElement(doc, xVals, "MinMaxX"));
				node.AppendChild(CreateMinMaxAccumElement(doc, yVals, "MinMaxY"));
				// write in empty DropOut nodes
				node.AppendChild(CreateDropoutElement(doc, "StartDropout"));
				node.AppendChild(CreateDropoutElement(doc, "EndDropout"));
			}
        }
		/// <summary>
		/// Builds both StartDropout and EndDropout; the two differ only in the outer element name.
		/// </summary>
		static XmlElement CreateDropoutElement(XmlDocument doc, string name)
        {
			// create the dropout node with a zero length list and no attributes
			XmlElement elm = doc.CreateElement(name);
			XmlElement list = doc.CreateElement("ListOfDouble");
			list.SetAttribute("arraySize", XmlProtectedDocument.IntToXmlString(0));
			elm.AppendChild(list);
			return elm;
        }

		/// <summary>
		/// Creates an element named accumName whose Maximum, Minimum and PositiveMinimum attributes
		/// come from a MinMaxAccum built over val, each written with
		/// XmlProtectedDocument.DoubleToXmlString.
		/// </summary>
		static XmlElement CreateMinMaxAccumElement(XmlDocument doc, double[] val, string accumName)
        {
			XmlElement elm = doc.CreateElement(accumName);
			MinMaxAccum minmaxAccum = new MinMaxAccum(val);
			elm.SetAttribute("Maximum", XmlProtectedDocument.DoubleToXmlString(minmaxAccum.Max));
			elm.SetAttribute("Minimum", XmlProtectedDocument.DoubleToXmlString(minmaxAccum.Min));
			elm.SetAttribute("PositiveMinimum", XmlProtectedDocument.DoubleToXmlString(minmaxAccum.PosMin));
			return elm;
		}

		/// <summary>
		/// Builds a default NestedSweepSettings: Source2 set to None, a Source2SweepParams sweep
		/// with the CreateSweepParams defaults (0 to 0, 10 points, Percent, linear), and a default
		/// switcher block. Each call returns a new subtree, so one is appended per parent.
		/// </summary>
		static XmlElement CreateNestedSweepSettings(XmlDocument doc)
		{
			XmlElement nestedSweepSettingsNode = SchemaTransformerHelper.MakeNamedElement(doc, "NestedSweepSettings", "NestedSweepSettings");
			nestedSweepSettingsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Source2", "None"));
			nestedSweepSettingsNode.AppendChild(CreateSweepParams(doc, "Source2SweepParams"));
			nestedSweepSettingsNode.AppendChild(CreateSwitcherSweepSettings(doc, "SwitcherSweepSettings"));
			return nestedSweepSettingsNode;

		}
		/// <summary>
		/// Places a switcher block immediately after each SignalAnalyzerSource2SweepParams and each
		/// ContinuousSweepSource2SweepParams, as a sibling under the same parent, with an xmlName
		/// that matches that source.
		/// </summary>
		private static void ConvertFrom4025To4026(XmlDocument doc)
		{
			foreach (XmlElement switcherSweepSettingsParentNode in doc.SelectNodes("//SignalAnalyzerSource2SweepParams"))
			{
				switcherSweepSettingsParentNode.ParentNode.InsertAfter(CreateSwitcherSweepSettings(doc, "SignalAnalyzerSwitcherSweepSettings"), switcherSweepSettingsParentNode);
			}
			foreach (XmlElement switcherSweepSettingsParentNode in doc.SelectNodes("//ContinuousSweepSource2SweepParams"))
			{
				switcherSweepSettingsParentNode.ParentNode.InsertAfter(CreateSwitcherSweepSettings(doc, "ContinuousSweepSwitcherSweepSettings"), switcherSweepSettingsParentNode);
			}
		}

		/// <summary>
		/// Default switcher settings are an Output switcher, channel type A, offset 1, sweeping 1
		/// through 192 in steps of 1. xmlName is the second MakeNamedElement argument, while the
		/// first is always SwitcherSweepSettings.
		/// </summary>
		private static XmlElement CreateSwitcherSweepSettings(XmlDocument doc, string xmlName)
		{
				XmlElement switcherSweepSettingsNode = SchemaTransformerHelper.MakeNamedElement(doc, "SwitcherSweepSettings", xmlName);
				switcherSweepSettingsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SwitcherType", "Output"));
				switcherSweepSettingsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ChannelType", "A"));
				switcherSweepSettingsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ChannelOffset", "1"));
				switcherSweepSettingsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Start", "1"));
				switcherSweepSettingsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Stop", "192"));
				switcherSweepSettingsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "StepSize", "1"));
				return switcherSweepSettingsNode;
		}
		/// <summary>
		/// Appends a default switcher block named SwitcherSweepSettings to every
		/// SteppedSweepSettings.
		/// </summary>
		private static void ConvertFrom4024To4025(XmlDocument doc)
		{
			foreach ( XmlElement switcherSweepSettingsParentNode in doc.SelectNodes("//SteppedSweepSettings"))
			{
				switcherSweepSettingsParentNode.AppendChild(CreateSwitcherSweepSettings(doc, "SwitcherSweepSettings"));
			}
		}

		/// <summary>
		/// The value SinePlusOffset becomes Sine; the match is exact and case-sensitive, and every
		/// other value is left unchanged.
		/// </summary>
		private static void ConvertFrom4023To4024(XmlDocument doc)
		{
			foreach(XmlElement genModeElem in doc.SelectNodes("//SquarewaveGeneratorType"))
			{
				if(genModeElem.InnerText == "SinePlusOffset")
                {
					genModeElem.InnerText = "Sine";
				}
			}
		}
		private static void ConvertFrom4022To4023(XmlDocument doc)
		{
			// Make sure TrackFirstCheck comes before Unit and testorS
			foreach (XmlElement settlingData in doc.SelectNodes("//TimeDomainSettlingParamsCollection"))
			{
				// Only the first TrackFirst under the channel collection is kept, moved to be the
				// first child of the parent collection. Because it is no longer under
				// TimeDomainSettlingParamsChannelCollection, the deletion that follows removes
				// only the remaining copies.
				XmlNode trkNode = settlingData.SelectSingleNode("TimeDomainSettlingParamsChannelCollection/TrackFirst");
				settlingData.InsertBefore(trkNode, settlingData.FirstChild);
				
			}
			// Now delete the orginamal trkfirst settings
			SchemaTransformerHelper.DeleteNodes(doc, "//TimeDomainSettlingParamsChannelCollection/TrackFirst");
		}
		private static void ConvertFrom4021To4022(XmlDocument doc)
		{
			// SignalAnalyzerChirpSettings moves to its own settings node in a few measurements
			foreach (var setting in new[] { "DelayChirpCalibration", "Chirp", "AcousticResponse", "LoudspeakerTest" }) {
				foreach (XmlNode chirpSettingsNodeContainer in doc.SelectNodes("//" + setting + "/ChirpBaseSettings"))
				{
					// RenameNode is called with true for each match; ChirpBaseSettings under other
					// parents, such as BenchMode, keep their name.
					SchemaTransformerHelper.RenameNode(chirpSettingsNodeContainer, "FullAnalysisChirpSettings", true);
				}
			} 

			// ResultsCollection node has to move after other stuff. Put it at the end of Measurement

			foreach (XmlElement resultsCollectionNode in doc.SelectNodes("//ResultsCollection").Cast<XmlNode>().ToList())
			{
				XmlNode measurementNode = resultsCollectionNode.ParentNode;
				measurementNode.RemoveChild(resultsCollectionNode);
				measurementNode.AppendChild(resultsCollectionNode);
			}

			// insert the bench mode continuous sweep settings
			foreach (XmlElement measurementNode in doc.SelectNodes("//BenchMode"))
			{
				// Each BenchMode gets ContinuousSweepSource2 set to None plus default
				// ContinuousSweepSource2SweepParams, both at the end; the 4026 step later inserts
				// switcher settings right after those params.
				measurementNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ContinuousSweepSource2", "None"));
				measurementNode.AppendChild(CreateSweepParams(doc, "ContinuousSweepSource2SweepParams"));
			}

		}
	/// <summary>
	/// Builds a BenchModeSweepParams element under the given name. From and To use the invariant
	/// culture, so -0.1 is written as -0.1 on any locale. SweepIncrement and the SourceValues table
	/// do not depend on the arguments: the table always comes from NumUtil.ComputeTable(0, 100,
	/// 11), and arraySize is set from its length so it matches the number of Double children.
	/// </summary>
	private static XmlElement CreateSweepParams(XmlDocument doc, string name, double from = 0, double to = 0, int points = 10, Unit unit = Unit.Percent, SweepStepType stepType = SweepStepType.LinearSteps) 
			{
			XmlElement node = SchemaTransformerHelper.MakeNamedElement(doc, "BenchModeSweepParams", name);
			node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FromToDisplayUnit", unit.ToString()));
			node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "From", from.ToString(CultureInfo.InvariantCulture)));
			node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "To", to.ToString(CultureInfo.InvariantCulture)));
			node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Points", points.ToString()));
			node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "StepType", stepType.ToString()));
			node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SweepIncrement", "11.11111"));

			XmlElement sourceValueNode = doc.CreateElement("SourceValues");
			XmlElement sourceValueArray = doc.CreateElement("ArrayOfDouble");

			double[] table = NumUtil.ComputeTable(0, 100, 11);
			foreach(double val in table)
            {
				sourceValueArray.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Double", val.ToString(CultureInfo.InvariantCulture)));
            }

			sourceValueArray.SetAttribute("arraySize", table.Length.ToString());
			sourceValueNode.AppendChild(sourceValueArray);
			node.AppendChild(sourceValueNode);
			return node;

		}

		#region "----- upgrade steps -----"

		#region "-----  4019 to 4020 -----"
		/// <summary>
		/// Adds a ChirpBaseSettings block right after TimeSweepMode in each BenchMode; if
		/// TimeSweepMode is missing, InsertAfter with a null reference puts the block first.
		/// </summary>
		private void ConvertFrom4019To4020(XmlDocument doc)
		{
			// add new chirp settings
			foreach (XmlElement measurementNode in doc.SelectNodes("//BenchMode"))
			{
				measurementNode.InsertAfter(makeChirpBaseSettings(doc, measurementNode), measurementNode.SelectSingleNode("TimeSweepMode"));
			}
		}
		/// <summary>
		/// Builds ChirpBaseSettings by moving parts of the measurement. ChirpGenerator, given a
		/// Name attribute, goes into ChirpGeneratorParams ahead of the five frequency and duration
		/// settings moved out of it, and ChirpAcquisition and Averages move up from the
		/// measurement. The final order is ChirpAcquisition, Averages, ChirpCrosstalkType,
		/// ChannelDelay, ChirpGeneratorParams.
		/// </summary>
		private XmlElement makeChirpBaseSettings(XmlDocument doc, XmlElement measurement)
		{
			XmlElement chirpBaseSettings = SchemaTransformerHelper.MakeNamedElement(doc, "ChirpBaseSettings", "ChirpBaseSettings");
			XmlElement chirpParams = SchemaTransformerHelper.MakeNamedElement(doc, "ChirpGeneratorParams", "ChirpGeneratorParams");
			XmlElement chirpGeneratorNode = (XmlElement)measurement.SelectSingleNode("ChirpGenerator");
			chirpGeneratorNode.SetAttribute("Name", "ChirpGenerator");
			chirpParams.AppendChild(chirpGeneratorNode.SelectSingleNode("FrequencyDisplayUnit"));
			chirpParams.AppendChild(chirpGeneratorNode.SelectSingleNode("StartFreq"));
			chirpParams.AppendChild(chirpGeneratorNode.SelectSingleNode("StopFreq"));
			chirpParams.AppendChild(chirpGeneratorNode.SelectSingleNode("Duration"));
			chirpParams.AppendChild(chirpGeneratorNode.SelectSingleNode("PreRatio"));
		
			SchemaTransformerHelper.DeleteNodes(chirpGeneratorNode, new string[] { "FrequencyDisplayUnit", "StartFreq", "StopFreq", "Duration", "PreRatio" });
			// FrequencyDisplayUnit was already moved into chirpParams above, so ChirpGenerator
			// lands first, ahead of the settings it used to contain.
			chirpParams.InsertBefore(chirpGeneratorNode, chirpParams.SelectSingleNode("FrequencyDisplayUnit"));

			chirpBaseSettings.AppendChild(measurement.SelectSingleNode("ChirpAcquisition"));
			chirpBaseSettings.AppendChild(measurement.SelectSingleNode("Averages"));
			// defaults
			chirpBaseSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ChirpCrosstalkType", "HighSpeed"));
			chirpBaseSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ChannelDelay", "0.5"));
			if(measurement.Name == "Chirp")
            {
				SchemaTransformerHelper.CopyElementContents(chirpBaseSettings.SelectSingleNode("ChirpCrosstalkType"), measurement.SelectSingleNode("ChirpCrosstalkType"));
				SchemaTransformerHelper.CopyElementContents(chirpBaseSettings.SelectSingleNode("ChannelDelay"), measurement.SelectSingleNode("ChannelDelay"));
			}

			chirpBaseSettings.AppendChild(chirpParams);
			return chirpBaseSettings;
		}

		#endregion
		#region "----- 4018 to 4019 -----"
		private void ConvertFrom4018To4019(XmlDocument doc)
		{
			// add repeat to dag build request append elements which become insert elements
			foreach (XmlElement dagBuildRequestAppendNode in doc.SelectNodes("//ResultsCollection/Append"))
			{
				// Each Append directly under a ResultsCollection gets a Repeat sibling set to
				// false immediately after it.
				dagBuildRequestAppendNode.ParentNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "Repeat", false.ToXmlString()), dagBuildRequestAppendNode);
			}
		}
		#endregion
		#endregion
	}
}
