/*
 * Rewrites a 5.2 project XmlDocument in place into the 5.3 layout. First it normalizes display
 * strings and report result names. Then it rebuilds every old SignalPath, with its contexts,
 * meters, pre-sequence steps and report settings, inside a detached
 * OmEnvelope/StateBaseEnvelope/Fenmevio tree. All reads from the old content happen while that
 * tree is still detached; only then is the root element emptied and refilled with the envelope
 * plus a copy of the BlobStore. ConvertFrom52to53 drives the private converters, which share a
 * dictionary of old Step nodes keyed by TargetGuid, and a final pass drops contexts that do not
 * suit each path's OutputConnector.
 */
using System;
using System.Linq;
using System.Xml;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using DalleVex.Core;
using DalleVex.Core.Services;

namespace DalleVex.FenmeVio.UserModel.Schema
{
	/// <summary>
	/// Upgrades SchemaVerison 5.2 to SchemaVersion 5.3
	/// </summary>
	internal static class SchemaTransformer52to53
	{
		/// <summary>
		/// Pairs of "oldElement:newTestType". The part before the colon is the context element
		/// looked up under the old Fenmevio node, and it stays as the new element's name. The part
		/// after is the TestType used to find the old item and to pick the meter name mappings. For
		/// example, "ScopeFft:SignalAnalyzer" reads a ScopeFft element but matches items and meters
		/// as SignalAnalyzer. The array order is the order of contexts inside each new
		/// ContextCollection.
		/// </summary>
		private static readonly string[] contextTranslation52to53 = new string[]
		{
			"Chirp:ContinuousFrequencySweep",
			"LevelMeasurement:LevelAndGain",
			"DistortionMeasurement:ThdN",
			"SnrMeasurement:SignalToNoiseRatio",
			"SinglePointPhaseMeasurement:InterchannelPhase",
			"SinglePointCrosstalk:Crosstalk",
			"DcMeasurement:DCLevel",
			"SteppedFrequencySweep:SteppedFrequencySweep",
			"LevelAndDistortionVsAmplSweep:SteppedLevelSweep",
			"FrequencyResponseMeasurement:FrequencyResponse",
			"Smpte:SMPTE",
			"DfdMeasurement:DFD",
			"ModDistMeasurement:MOD",
			"ScopeFft:SignalAnalyzer",
			"MeasurementRecorder:MeasurementRecorder",
			"Multitone:MultitoneAnalyzer",
			"ExternalCrosstalk:ExternalCrosstalk",
			"MOLSweep:RegulatedFrequencySweep",
			"MaxOutput:MaxOutput",
			"MaxOutputBurst:MaxOutputBurst",
			"CmrrMeasurement:Cmrr",
			"CmrrIecMeasurement:CmrrIec"
		};

		/// <summary>
		/// Mutates doc in place and returns nothing. The steps must stay in this order: everything
		/// that queries old nodes runs before the root is emptied, and the final clean-up pass runs
		/// afterwards against the new tree only.
		/// </summary>
		internal static void ConvertFrom52to53(XmlDocument doc)
		{ 
			// Update any old display strings. Not being 100% consistent on this is fine, since we're just running on lab .ats files anyway
			foreach (XmlNode node in doc.SelectNodes("//*[contains(text(),'OutputTermination')]"))
			{
				// Keeps everything from the first underscore and swaps the prefix, so
				// "OutputTermination_Ch1" becomes "SourceImpedance_Ch1". The text must contain an
				// underscore, because Substring cannot take the -1 that IndexOf returns when there
				// is none.
				node.InnerText = "SourceImpedance" + node.InnerText.Substring(node.InnerText.IndexOf('_'));
			}

			// This normalization runs before any context is converted, so the later
			// ReportDefinition lookups by ResultName can match the plain "Deviation" string that
			// GetReportResultName returns.
			foreach (XmlNode node in doc.SelectNodes("//ReportDefinition"))
			{
				XmlAttribute attr = node.Attributes["ResultName"];
				  
				// Any suffix after "Deviation" is dropped, e.g. "Deviation (Ch1)" becomes
				// "Deviation"; attributes that are absent or start differently are left alone.
				if(attr != null && attr.InnerText.StartsWith("Deviation"))
				{
					attr.InnerText = "Deviation";
				}
			}
			 
			// make dictionary for easy lookup
			Dictionary<string, XmlNode> stepDictionary = new Dictionary<string, XmlNode>();
			// Every Step in the document, nested or not, is indexed here, so both path-level and
			// measurement-level steps can later be found by the ItemID of the item they target.
			foreach (XmlNode node in doc.SelectNodes("//Step"))
			{

				XmlNode targetGuidNode = node.SelectSingleNode("TargetGuid");
				if (targetGuidNode != null)
				{
					string guid = targetGuidNode.InnerText;
					// Dictionary.Add throws on a repeated key, so each TargetGuid must occur only
					// once in the old document; Steps without a TargetGuid child are skipped.
					stepDictionary.Add(guid, node);
				}
			}

			// make envelope around TelvirixState node 
			XmlElement omEnvelope = doc.CreateElement("OmEnvelope");
			// These new elements are created but not attached to the document until the root is
			// refilled, so the many "//..." XPath queries below only ever see old content.
			XmlElement stateBase = doc.CreateElement("StateBaseEnvelope");
			omEnvelope.AppendChild(stateBase);
			// The converted signal paths, monitors, sequencer and report all become children of
			// this element.
			XmlElement appState = doc.CreateElement("Fenmevio");
			appState.SetAttribute("Name", "Telvirix");
			stateBase.AppendChild(appState);

			// transform contexts
			XmlElement signalPaths = doc.CreateElement("SignalPaths");
			// Reads the first SignalPaths element in the old tree; its ActivePath attribute must
			// exist, or the InnerText access throws.
			signalPaths.SetAttribute("Name", "SignalPaths");
			// The active path's ItemID is used twice: to mark one new path as visible and to
			// choose the path whose monitor and GPO settings seed the application state.
			string activePath = doc.SelectSingleNode("//SignalPaths").Attributes["ActivePath"].InnerText;
			// Each old SignalPath yields exactly one new SignalPath, in document order.
			foreach (XmlNode oldSignalPath in doc.SelectNodes("//SignalPath"))
			{
				// All per-path contexts are read from the Fenmevio node nested somewhere under the
				// old signal path.
				XmlNode oldContexts = oldSignalPath.SelectSingleNode(".//Fenmevio");
				XmlElement newSignalPath = doc.CreateElement("SignalPath");
				newSignalPath.SetAttribute("Name", "SignalPath");
				// Only the path whose ItemID equals ActivePath gets Visible="true"; the others
				// carry no Visible attribute at all.
				if (oldSignalPath.Attributes["ItemID"].InnerText == activePath)
					newSignalPath.SetAttribute("Visible", "true"); 
				XmlElement name = SchemaTransformerHelper.MakeSimpleElement(doc, "Name", oldSignalPath.Attributes["Name"].InnerText);
				newSignalPath.AppendChild(name);
				// SignalPathSetup and ReferenceLevels are placed directly under the new path,
				// ahead of the ContextCollection; each is added only if the old path has an item
				// of that TestType.
				ConvertContext52to53(newSignalPath, "SignalPathSetup", oldSignalPath, oldContexts.SelectSingleNode("SignalPathSetup"), stepDictionary);
				ConvertContext52to53(newSignalPath, "ReferenceLevels", oldSignalPath, oldContexts.SelectSingleNode("ReferenceLevels"), stepDictionary);

				// Collects the per-measurement contexts produced from the translation table for
				// this one path.
				XmlElement contextCollection = SchemaTransformerHelper.MakeNamedElement(doc, "ContextCollection", "DynamicContextCollection");

				// For each pair, ConvertContext52to53 appends a context only when the old path has
				// an Items/Item with the matching TestType, so a path may end up with any subset
				// of these contexts.
				foreach(string translation in contextTranslation52to53)
				{
					// Split gives the old element name at index 0 and the new test type at index
					// 1; every entry has exactly one colon.
					string[] split = translation.Split(':');
					string oldContextType = split[0];
					string newContextType = split[1];
					// The old context node is dereferenced inside the call before the item check,
					// so each listed element must exist under the old Fenmevio node even when the
					// path does not use it.
					ConvertContext52to53(contextCollection, newContextType, oldSignalPath, oldContexts.SelectSingleNode(oldContextType), stepDictionary);
				} 

				// Appended after the Name and the two fixed contexts; the CheckedState follows as
				// the last child.
				newSignalPath.AppendChild(contextCollection);

				// Add the Checked State
				XmlNode stepNode = stepDictionary[oldSignalPath.Attributes["ItemID"].InnerText];
				// The path's checked state is the text of that step's Enabled child, copied as is.
				newSignalPath.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "CheckedState", stepNode.SelectSingleNode("Enabled").InnerText));

				signalPaths.AppendChild(newSignalPath);
			}

			// The child order of the application state is: SignalPaths, SignalMonitorsEnabled, the
			// two monitors, IsManufactureTest, GpoData, Sequencer, and then the report.
			appState.AppendChild(signalPaths);
			// Monitors are switched on for every converted file, whatever the old state was.
			appState.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SignalMonitorsEnabled", "true"));

			// get default scope settings from first Signal Path
			XmlNode firstSignalPath = doc.SelectSingleNode(string.Format("//SignalPath[@ItemID='{0}']", activePath));
			// Both monitor elements must exist somewhere under that path, because
			// ConvertMonitor52to53 reads the node's OwnerDocument right away.
			appState.AppendChild(ConvertMonitor52to53(firstSignalPath.SelectSingleNode(".//TimeDomainMonitor")));
			appState.AppendChild(ConvertMonitor52to53(firstSignalPath.SelectSingleNode(".//FreqDomainMonitor")));

			// Only the single instance under the active path is carried over to the application
			// level.
			appState.AppendChild(SchemaTransformerHelper.CopyElement(firstSignalPath.SelectSingleNode(".//IsManufactureTest")));
			appState.AppendChild(SchemaTransformerHelper.CopyElement(firstSignalPath.SelectSingleNode(".//GpoData")));

			// transform the sequencer
			XmlNode sequencer = SchemaTransformerHelper.MakeNamedElement(doc, "Sequencer", "Sequencer");
			// This is an absolute path from the document node, so the root must be Project, and
			// only the first Step under TestSequence supplies the sequencer's checked state.
			string checkedState = doc.SelectSingleNode("Project/TestSequence/Step/Enabled").InnerText;
			sequencer.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "CheckedState", checkedState));
			appState.AppendChild(sequencer);

			// transform the report
			XmlNode oldReport = doc.SelectSingleNode("//SequenceReport");
			// The report is converted from the first SequenceReport found anywhere in the old
			// tree.
			appState.AppendChild(ConvertReport52to53(oldReport)); 

			// move the blob store to the top-level
			XmlElement blobStore = SchemaTransformerHelper.CopyElement(doc.SelectSingleNode(".//BlobStore"));

			// 3. Clear out the XmlDocument
			doc.DocumentElement.InnerText = "";

			// 4. Re-populate the XmlDocument with the finished envelope
			doc.DocumentElement.AppendChild(omEnvelope);
			// The BlobStore copy was made before the root was emptied, which removed the original;
			// it becomes a sibling of the envelope at the top level.
			doc.DocumentElement.AppendChild(blobStore);

			// more migration steps
			//for any context that does not contain a special channel generator
			//remove both the measurement context and measurement recorder.
			foreach (XmlNode outputConnector in doc.SelectNodes("//SignalPathSetup/OutputConnector"))
			{
				// A fresh list per connector holds the old element names of contexts to delete
				// from that path's collection.
				List<string> contextNames = new List<string>();
				// With OutputConnector "None", every context in this list is removed from the
				// path; with any other value, only ExternalCrosstalk is removed. For example, an
				// output connector "Analog" keeps Chirp but drops ExternalCrosstalk.
				if (outputConnector.InnerText.Equals("None"))
				{
					contextNames.Add("SinglePointCrosstalk");
					contextNames.Add("FrequencyResponseMeasurement");
					contextNames.Add("Chirp");
					contextNames.Add("SnrMeasurement");
					contextNames.Add("LevelAndDistortionVsAmplSweep");
					contextNames.Add("MOLSweep");
					contextNames.Add("MaxOutput");
					contextNames.Add("MaxOutputBurst");
				}
				else
				{
					// The names here are old element names, which the new contexts keep, rather
					// than the new test type names.
					contextNames.Add("ExternalCrosstalk");
				}

				foreach(string context in contextNames)
				{ 
					// From OutputConnector, the relative path goes up to SignalPathSetup, then to
					// the new SignalPath, and then down into its ContextCollection, so the removal
					// only affects the path that owns this connector.
					foreach (XmlNode node in outputConnector.SelectNodes("../../ContextCollection/" + context))
					{
						// A context already missing because the path never had that test type
						// simply yields no matches.
						node.ParentNode.RemoveChild(node);
					}
				} 
			}
		}

		/// <summary>
		/// Builds the application-level report context: a Name, a CheckedState taken from the old
		/// EnabledInSequence attribute, and one ReportInfo in the same child order as the per-meter
		/// report info builders.
		/// </summary>
		private static XmlElement ConvertReport52to53(XmlNode oldSequenceReport)
		{
			// The new nodes are created in the old report's document, so the callers can append
			// them there.
			XmlDocument doc = oldSequenceReport.OwnerDocument;

			// The old SequenceReport must carry an EnabledInSequence attribute, or the
			// checked-state step throws.
			XmlElement rep = SchemaTransformerHelper.MakeNamedElement(doc, "ReportContext", "Report");

			// Name
			rep.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Name", "Report"));

			// CheckedState
			rep.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "CheckedState", oldSequenceReport.Attributes["EnabledInSequence"].InnerText));

			// ReportInfo
			XmlElement reportInfo = SchemaTransformerHelper.MakeNamedElement(doc, "ReportInfo", "ReportInfo");
			
			// Each of these settings is looked up as the first matching descendant of the old
			// report, and all of them must be present.
			reportInfo.AppendChild(SchemaTransformerHelper.CopyElement(oldSequenceReport.SelectSingleNode(".//Title")));
			// Two fields are renamed on the way: LogoScalePercent becomes LogoImageScalePercent,
			// and ShowDateTime becomes ShowDateAndTime, keeping their text.
			reportInfo.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "LogoImageScalePercent", oldSequenceReport.SelectSingleNode(".//LogoScalePercent").InnerText));
			reportInfo.AppendChild(SchemaTransformerHelper.CopyElement(oldSequenceReport.SelectSingleNode(".//LogoAlignment")));
			reportInfo.AppendChild(SchemaTransformerHelper.CopyElement(oldSequenceReport.SelectSingleNode(".//ShowPageNumbers")));
			reportInfo.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ShowDateAndTime", oldSequenceReport.SelectSingleNode(".//ShowDateTime").InnerText));
			reportInfo.AppendChild(SchemaTransformerHelper.CopyElement(oldSequenceReport.SelectSingleNode(".//Landscape")));

			// The margins go between Landscape and the logo handle, the same position used by the
			// other ReportInfo builders.
			FillInMargins(doc, reportInfo);  

			XmlNode logoImage = oldSequenceReport.SelectSingleNode(".//LogoImage");
			// When no LogoImage with a BlobHandle is found, the result is an empty element typed
			// Null.
			reportInfo.AppendChild(ConvertImageHandle52to53(doc, "LogoImageHandle", logoImage));
			rep.AppendChild(reportInfo);

			return rep;
		}

		// Obnoxious layer to get the Meter test type to work with the new meter naming
		// change needed for verify signal path
		private static string GetMeasurementItemName(string contextType, string meterName)
		{
			// Maps a meter's Name attribute, per new test type, to the name the old item uses in
			// its Measurements list (the Meter or Measurement attribute). Unmapped names and
			// unknown test types pass through unchanged. For example, ("SteppedFrequencySweep",
			// "_2_") gives "ThdNRatioVsFrequency". SignalPathSetup always throws, so the SPS
			// context must contain no meter nodes of the kinds ConvertContext52to53 scans.
			switch (contextType)
			{
				case "SignalPathSetup":
					throw new InternalError("Can't translate SPS meter");
				case "ReferenceLevels":
					{
						switch (meterName)
						{
							case "LevelMeter":
								return "RMSLevelMeter";
							case "ThdMeter":
								return "ThdNRatioMeter";
						}
						return meterName;
					}
				case "ContinuousFrequencySweep":
					{
						switch (meterName)
						{
							case "LevelResponse":
								return "LevelVsFrequency";
							case "GainResponse":
								return "GainVsFrequency";
							case "RelativeLevel":
								return "RelativeLevel";
							case "Deviation":
								return "DeviationMeter";
							case "Phase":
								return "PhaseVsFrequency";
							case "ThdRatio":
								return "ThdRatioVsFrequency";
							case "ThdLevel":
								return "ThdLevelVsFrequency";
							case "HarmonicRatio":
								return "DistortionProductRatio";
							case "HarmonicLevel":
								return "DistortionProductLevel";
							case "CrossTalkAll":
								return "AllToOneCrosstalk";
							case "CrossTalkOne":
								return "OneToOneCrosstalk";
							case "GroupDelay":
								return "GroupDelay";
							case "ImpulseResponse":
								return "ImpulseResponse";
							case "Waveform":
								return "OutputWaveform";
						}
						return meterName;
					}
				case "LevelAndGain":
					{
						switch (meterName)
						{
							case "RmsMeter":
								return "RMSLevelMeter";
							case "GainMeter":
								return "GainMeter";
						}
						return meterName;
					}
				case "ThdN":
					{
						switch (meterName)
						{
							case "ThdNRatioMeter":
								return "ThdNRatioMeter";
							case "ThdNAmplitudeMeter":
								return "ThdNLevelMeter";
							case "HarmonicLevel":
								return "DistortionProductLevel";
							case "HarmonicRatio":
								return "DistortionProductRatio";
						}
						return meterName;
					}
				case "SignalToNoiseRatio":
					{
						switch (meterName)
						{
							case "SNRMeter":
								return "SignalToNoiseMeter";
						}
						return meterName;
					}
				case "InterchannelPhase":
					{
						switch (meterName)
						{
							case "PhaseMeter":
								return "PhaseMeter";
						}
						return meterName;
					}
				case "Crosstalk":
					{
						switch (meterName)
						{
							case "CrosstalkMeter":
								return "CrosstalkMeter";
						}
						return meterName;
					}
				case "DCLevel":
					{
						switch (meterName)
						{
							case "DcMeter":
								return "DCLevelMeter";
						}
						return meterName;
					}
				case "SteppedFrequencySweep":
					{
						switch (meterName)
						{
							case "_0_":
								return "LevelVsFrequency";
							case "_1_":
								return "ThdNLevelVsFrequency";
							case "_2_":
								return "ThdNRatioVsFrequency";
							case "_3_":
								return "RelativeLevel";
							case "_4_":
								return "GainVsFrequency";
							case "_5_":
								return "PhaseVsFrequency";
							case "Deviation":
								return "DeviationMeter";
						}
						return meterName;
					}
				case "SteppedLevelSweep":
					{
						switch (meterName)
						{
							case "_0_":
								return "LevelVsAmplitude";
							case "_1_":
								return "ThdNRatioVsAmplitude";
							case "_2_":
								return "ThdNLevelVsAmplitude";
							case "_3_":
								return "GainVsAmplitude";
							case "_4_":
								return "ThdNRatioVsMeasuredLevel";
							case "_5_":
								return "ThdNLevelVsMeasuredLevel";
							case "_6_":
								return "Linearity";
						}
						return meterName;
					}
				case "FrequencyResponse":
					{
						switch (meterName)
						{
							case "LevelResponse":
								return "LevelVsFrequency";
							case "GainResponse":
								return "GainVsFrequency";
							case "RelativeLevel":
								return "RelativeLevel";
							case "Deviation":
								return "DeviationMeter";
						}
						return meterName;
					}
				case "SMPTE":
					{
						switch (meterName)
						{
							case "SmpteMeter":
								return "SmpteRatioMeter";
							case "SmpteResult":
								return "SmpteDistortionProductRatio";
						}
						return meterName;
					}
				case "DFD":
					{
						switch (meterName)
						{
							case "DfdMeter":
								return "DfdRatioMeter";
							case "DfdResult":
								return "DfdDistortionProductRatio";
						}
						return meterName;
					}
				case "MOD":
					{
						switch (meterName)
						{
							case "ModDistMeter":
								return "ModRatioMeter";
							case "ModDistResult":
								return "ModDistortionProductRatio";
						}
						return meterName;
					}
				case "SignalAnalyzer":
					{
						switch (meterName)
						{
							case "FrequencyDomain":
								return "FFTSpectrum";
							case "TimeDomain":
								return "Scope";
						}
						return meterName;
					}
				case "MeasurementRecorder":
					{
						switch (meterName)
						{
							case "ThdNLevel":
								return "ThdNLevelVsTime";
							case "ThdNRatio":
								return "ThdNRatioVsTime";
							case "Level":
								return "LevelVsTime";
						}
						return meterName;
					}
				case "MultitoneAnalyzer":
					{
						switch (meterName)
						{
							case "Level":
								return "LevelVsFrequency";
							case "RelativeLevel":
								return "RelativeLevel";
							case "Deviation":
								return "DeviationMeter";
							case "Gain":
								return "GainVsFrequency";
						}
						return meterName;
					}
				case "ExternalCrosstalk":
					{
						switch (meterName)
						{
							case "CrosstalkMeter":
								return "CrosstalkMeter";
						}
						return meterName;
					}
				case "RegulatedFrequencySweep":
					{
						switch (meterName)
						{
							case "_0_":
								return "LevelVsFrequency";
							case "_1_":
								return "ThdNLevelVsFrequency";
							case "_2_":
								return "ThdNRatioVsFrequency";
						}
						return meterName;
					}
				case "MaxOutput":
				// Both max-output variants share one mapping.
				case "MaxOutputBurst":
					{
						switch (meterName)
						{
							case "LevelMeter":
								return "RMSLevelMeter";
							case "ThdNLevelMeter":
								return "ThdNLevelMeter";
							case "ThdNRatioMeter":
								return "ThdNRatioMeter";
						}
						return meterName;
					}
				case "Cmrr":
					{
						switch (meterName)
						{
							case "CmrrMeter":
								return "CmrrMeter";
						}
						return meterName;
					}
				case "CmrrIec":
					{
						switch (meterName)
						{
							case "CmrrMeter":
								return "CmrrMeter";
							case "Pin2Meter":
								return "CmrrPin2Meter";
							case "Pin3Meter":
								return "CmrrPin3Meter";
						}
						return meterName;
					}
				default:
					{
						return meterName;
					}
			}
		}

		/// <summary>
		/// A parallel table to GetMeasurementItemName, covering the same test types and keys. It
		/// maps the meter's Name to the old ReportDefinition ResultName text; for example,
		/// ("SteppedFrequencySweep", "_2_") gives "THD+N Ratio". Any key added to one table needs a
		/// matching entry in the other, or the meter's checked state and its report settings will
		/// be looked up under different names.
		/// </summary>
		private static string GetReportResultName(string contextType, string meterName)
		{
			switch (contextType)
			{
				case "SignalPathSetup":
					throw new InternalError("Can't translate SPS meter");
				case "ReferenceLevels":
					{
						switch (meterName)
						{
							case "LevelMeter":
								return "RMS Level";
							case "ThdMeter":
								return "THD+N Ratio";
						}
						return meterName;
					}
				case "ContinuousFrequencySweep":
					{
						switch (meterName)
						{
							case "LevelResponse":
								return "Level";
							case "GainResponse":
								return "Gain";
							case "RelativeLevel":
								return "Relative Level";
							case "Deviation":
								return "Deviation";
							case "Phase":
								return "Phase";
							case "ThdRatio":
								return "THD Ratio";
							case "ThdLevel":
								return "THD Level";
							case "HarmonicRatio":
								return "Distortion Product Ratio";
							case "HarmonicLevel":
								return "Distortion Product Level";
							case "CrossTalkAll":
								return "All-to-One Crosstalk";
							case "CrossTalkOne":
								return "One-to-One Crosstalk";
							case "GroupDelay":
								return "Group Delay";
							case "ImpulseResponse":
								return "Impulse Response";
							case "Waveform":
								return "Acquired Waveform";
						}
						return meterName;
					}
				case "LevelAndGain":
					{
						switch (meterName)
						{
							case "RmsMeter":
								return "RMS Level";
							case "GainMeter":
								return "Gain";
						}
						return meterName;
					}
				case "ThdN":
					{
						switch (meterName)
						{
							case "ThdNRatioMeter":
								return "THD+N Ratio";
							case "ThdNAmplitudeMeter":
								return "THD+N Level";
							case "HarmonicLevel":
								return "Distortion Product Level";
							case "HarmonicRatio":
								return "Distortion Product Ratio";
						}
						return meterName;
					}
				case "SignalToNoiseRatio":
					{
						switch (meterName)
						{
							case "SNRMeter":
								return "Signal to Noise Ratio";
						}
						return meterName;
					}
				case "InterchannelPhase":
					{
						switch (meterName)
						{
							case "PhaseMeter":
								return "Interchannel Phase";
						}
						return meterName;
					}
				case "Crosstalk":
					{
						switch (meterName)
						{
							case "CrosstalkMeter":
								return "Crosstalk";
						}
						return meterName;
					}
				case "DCLevel":
					{
						switch (meterName)
						{
							case "DcMeter":
								return "DC Level";
						}
						return meterName;
					}
				case "SteppedFrequencySweep":
					{
						switch (meterName)
						{
							case "_0_":
								return "Level";
							case "_1_":
								return "THD+N Level";
							case "_2_":
								return "THD+N Ratio";
							case "_3_":
								return "Relative Level";
							case "_4_":
								return "Gain";
							case "_5_":
								return "Phase";
							case "Deviation":
								return "Deviation";
						}
						return meterName;
					}
				case "SteppedLevelSweep":
					{
						switch (meterName)
						{
							case "_0_":
								return "Level";
							case "_1_":
								return "THD+N Ratio";
							case "_2_":
								return "THD+N Level";
							case "_3_":
								return "Gain";
							case "_4_":
								return "THD+N Ratio vs Measured Level";
							case "_5_":
								return "THD+N Level vs Measured Level";
							case "_6_":
								return "Linearity";
						}
						return meterName;
					}
				case "FrequencyResponse":
					{
						switch (meterName)
						{
							case "LevelResponse":
								return "Level";
							case "GainResponse":
								return "Gain";
							case "RelativeLevel":
								return "Relative Level";
							case "Deviation":
								return "Deviation";
						}
						return meterName;
					}
				case "SMPTE":
					{
						switch (meterName)
						{
							case "SmpteMeter":
								return "SMPTE Ratio";
							case "SmpteResult":
								return "Distortion Product Ratio";
						}
						return meterName;
					}
				case "DFD":
					{
						switch (meterName)
						{
							case "DfdMeter":
								return "DFD Ratio";
							case "DfdResult":
								return "Distortion Product Ratio";
						}
						return meterName;
					}
				case "MOD":
					{
						switch (meterName)
						{
							case "ModDistMeter":
								return "MOD Ratio";
							case "ModDistResult":
								return "Distortion Product Ratio";
						}
						return meterName;
					}
				case "SignalAnalyzer":
					{
						switch (meterName)
						{
							case "FrequencyDomain":
								return "FFT Spectrum";
							case "TimeDomain":
								return "Scope";
						}
						return meterName;
					}
				case "MeasurementRecorder":
					{
						switch (meterName)
						{
							case "ThdNLevel":
								return "THD+N Level";
							case "ThdNRatio":
								return "THD+N Ratio";
							case "Level":
								return "Level";
						}
						return meterName;
					}
				case "MultitoneAnalyzer":
					{
						switch (meterName)
						{
							case "Level":
								return "Level";
							case "RelativeLevel":
								return "Relative Level";
							case "Deviation":
								return "Deviation";
							case "Gain":
								return "Gain";
						}
						return meterName;
					}
				case "ExternalCrosstalk":
					{
						switch (meterName)
						{
							case "CrosstalkMeter":
								return "Crosstalk";
						}
						return meterName;
					}
				case "RegulatedFrequencySweep":
					{
						switch (meterName)
						{
							case "_0_":
								return "Level";
							case "_1_":
								return "THD+N Level";
							case "_2_":
								return "THD+N Ratio";
						}
						return meterName;
					}
				case "MaxOutput":
				case "MaxOutputBurst":
					{
						switch (meterName)
						{
							case "LevelMeter":
								return "RMS Level";
							case "ThdNLevelMeter":
								return "THD+N Level";
							case "ThdNRatioMeter":
								return "THD+N Ratio";
						}
						return meterName;
					}
				case "Cmrr":
					{
						switch (meterName)
						{
							case "CmrrMeter":
								return "CMRR";
						}
						return meterName;
					}
				case "CmrrIec":
					{
						switch (meterName)
						{
							case "CmrrMeter":
								return "CMRR";
							case "Pin2Meter":
								return "CMRR Pin2";
							case "Pin3Meter":
								return "CMRR Pin3";
						}
						return meterName;
					}
				default:
					{
						return meterName;
					}
			}
		}

		/// <summary>
		/// Copies an old monitor element, with its attributes and every child node (text included),
		/// into a new element of the same name. Each meter-like descendant then gets CheckedState
		/// "false" as its first child and a default ReportInfo.
		/// </summary>
		private static XmlNode ConvertMonitor52to53(XmlNode oldContext)
		{
			XmlDocument doc = oldContext.OwnerDocument;
			XmlElement newElement = doc.CreateElement(oldContext.Name);

			// copy attributes
			foreach (XmlAttribute oldAttribute in oldContext.Attributes)
			{
				newElement.SetAttribute(oldAttribute.Name, oldAttribute.InnerText);
			}

			foreach (XmlNode oldSubNode in oldContext.SelectNodes("node()"))
			{
				newElement.AppendChild(SchemaTransformerHelper.CopyElement(oldSubNode, doc));
			}

			// The search runs on the new copy, so the old monitor stays untouched, and each match,
			// however deeply nested, is updated.
			foreach(XmlNode meterNode in newElement.SelectNodes(".//node()[name()='Meter' or name()='MonitorDataResultConfig' or name()='FreqMonitorDataResultConfig']"))
			{
				meterNode.PrependChild(SchemaTransformerHelper.MakeSimpleElement(doc, "CheckedState", "false"));
				// A new default element is built for each meter; appending one node under several
				// meters would just move it from meter to meter.
				XmlElement reportInfo = MakeDefaultReportInfoElement(doc);
				AddReportInfoToMeter(meterNode, reportInfo); 
			}

			return newElement;
		}

		/// <summary>
		/// Adds one converted context under root, but only if the old path has an Items/Item whose
		/// TestType equals testType. The new element keeps oldContext's name and attributes. To
		/// these it adds Visible, Name and CheckedState, any copied children, pre- and
		/// post-sequence step collections and the Terminate node, and on every meter a CheckedState
		/// and a ReportInfo. The item's ItemID must be a TargetGuid in stepDictionary.
		/// </summary>
		private static void ConvertContext52to53(XmlElement root, string testType, XmlNode oldSignalPath, XmlNode oldContext, Dictionary<string, XmlNode> stepDictionary)
		{ 
			// oldContext must be non-null here, even for test types the path does not use, because
			// OwnerDocument is read before the item check.
			XmlDocument doc = oldContext.OwnerDocument;
			bool isTelvirixSps = testType == "SignalPathSetup";
			// Only the first item of this TestType under the path's Items is used.
			XmlNode measurement = oldSignalPath.SelectSingleNode(string.Format("Items/Item[@TestType='{0}']", testType));
			if (measurement == null)
			{
				// This context is not used by this signal path
				return;
			} 

			// Keeping the old element name, not testType, is what lets the clean-up pass in
			// ConvertFrom52to53 find contexts by their old names.
			XmlElement newContext = doc.CreateElement(oldContext.Name);

			// ContextName
			foreach (XmlAttribute oldAttribute in oldContext.Attributes)
			{
				newContext.SetAttribute(oldAttribute.Name, oldAttribute.InnerText);
			}

			// Visible
			newContext.SetAttribute("Visible", measurement.Attributes["Visible"].InnerText);

			// Find corresponding step in the dictionary
			XmlNode stepNode = stepDictionary[measurement.Attributes["ItemID"].InnerText];

			// Name
			if (testType == "ExternalCrosstalk")
			{
				// External crosstalk gets a fixed display name, and every other context reuses the
				// old item's Name attribute.
				newContext.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Name", "Crosstalk (External Generator)"));
			}
			else
			{
				newContext.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Name", measurement.Attributes["Name"].InnerText));	
			}

			// CheckedState
			newContext.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "CheckedState", stepNode.SelectSingleNode("Enabled").InnerText));

			//MeasurementAlgorithm
			if (isTelvirixSps) // TelviRix SPS is different from the others in that it has an extra test item 
			{
				// For SPS, these two SignalPathVerify children come right after CheckedState, so
				// ActiveMeasurement can anchor the PreSequenceSteps when no AnalogInputRanges
				// exists.
				newContext.AppendChild(SchemaTransformerHelper.CopyElement(oldSignalPath.SelectSingleNode(".//SignalPathVerify/ActiveMeasurement"), doc));
				newContext.AppendChild(SchemaTransformerHelper.CopyElement(oldSignalPath.SelectSingleNode(".//SignalPathVerify/OneSpecialChannelGenerator"), doc)); 
			}
			
			// Copy the rest of the old node
			foreach (XmlNode oldSubNode in oldContext.SelectNodes("node()"))
			{
				newContext.AppendChild(SchemaTransformerHelper.CopyElement(oldSubNode, doc));
			}

			// Insert Pre- and Post-sequence elements
			XmlElement preMeasurement = (XmlElement)newContext.SelectSingleNode("AnalogInputRanges") ?? (XmlElement)newContext.SelectSingleNode("ActiveMeasurement");
			// AnalogInputRanges is preferred as the anchor, then ActiveMeasurement. If neither
			// exists, the anchor is null and InsertAfter puts PreSequenceSteps at the very start
			// of the context.
			XmlNode preStepCollection = newContext.InsertAfter(SchemaTransformerHelper.MakeNamedElement(doc, "SequenceSteps", "PreSequenceSteps"), preMeasurement);

			// Populate Pre-Sequence
			foreach (XmlNode oldSubStep in stepNode.SelectNodes("StepCollection/Step"))
			{
				XmlElement substep;
				// Every old sub-step must have a Type attribute; any value other than Prompt,
				// UserInput or Shell stops the whole conversion.
				string type = oldSubStep.Attributes["Type"].InnerText;
				switch (type)
				{
					case "Prompt":
						{
							substep = SchemaTransformerHelper.MakeNamedElement(doc, "PromptStep", "PromptStep");
							substep.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Name", "Prompt"));
							substep.AppendChild(SchemaTransformerHelper.CopyElement(oldSubStep.SelectSingleNode("Enabled")));
							substep.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Message", oldSubStep.SelectSingleNode("Text").InnerText));
							substep.AppendChild(ConvertImageHandle52to53(doc, "ImageHandle", oldSubStep.SelectSingleNode("ImageHandle")));
							substep.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "PlayAlert", oldSubStep.SelectSingleNode("AlertSound").InnerText));
							bool displayAbort = false;
							string buttons = oldSubStep.SelectSingleNode("Buttons").InnerText;
							// Only these two exact button strings turn on DisplayAbort; for
							// example "Ok" or "Abort, Ok" gives "false".
							if (buttons == "Abort" || buttons == "Ok, Abort")
							{
								displayAbort = true;
							}
							substep.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DisplayAbort", displayAbort ? "true" : "false"));
							substep.AppendChild(SchemaTransformerHelper.CopyElement(oldSubStep.SelectSingleNode("Icon")));
							substep.AppendChild(SchemaTransformerHelper.CopyElement(oldSubStep.SelectSingleNode("TimeoutEnabled")));
							// TimeoutTime text is carried over unchanged into TimeoutSeconds, and
							// generator editing is always turned off for converted prompts.
							substep.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TimeoutSeconds", oldSubStep.SelectSingleNode("TimeoutTime").InnerText));
							substep.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AllowEditGeneratorSettings", "false"));
							break;
						}
					case "UserInput":
						{
							// An input step keeps its Enabled and ReportLabel and takes the old
							// Text as its Message.
							substep = SchemaTransformerHelper.MakeNamedElement(doc, "InputStep", "InputStep");
							string textValue = oldSubStep.SelectSingleNode("Text").InnerText;
							substep.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Name", "Input"));
							substep.AppendChild(SchemaTransformerHelper.CopyElement(oldSubStep.SelectSingleNode("Enabled")));
							substep.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Message", textValue));
							substep.AppendChild(SchemaTransformerHelper.CopyElement(oldSubStep.SelectSingleNode("ReportLabel")));

							break;
						}
					case "Shell":
						{
							// A shell step is always named "Program", and WorkingDir is renamed to
							// WorkingDirectory.
							substep = SchemaTransformerHelper.MakeNamedElement(doc, "ShellStep", "ShellStep");
							string command = oldSubStep.SelectSingleNode("Command").InnerText;

							substep.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Name", "Program"));
							substep.AppendChild(SchemaTransformerHelper.CopyElement(oldSubStep.SelectSingleNode("Enabled")));
							substep.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Command", command));
							substep.AppendChild(SchemaTransformerHelper.CopyElement(oldSubStep.SelectSingleNode("Arguments")));
							substep.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "WorkingDirectory", oldSubStep.SelectSingleNode("WorkingDir").InnerText));   
							break;
						}
					default:
						{
							// Thrown for any sub-step type outside the three handled cases,
							// including a missing or misspelled type.
							throw new InternalError("Unrecognized substep type");
						}
				}

				// Sub-steps keep their old order inside PreSequenceSteps.
				preStepCollection.AppendChild(substep);
			}

			// Insert Post-Sequence Steps
			XmlNode postStepCollection = newContext.InsertAfter(SchemaTransformerHelper.MakeNamedElement(doc, "SequenceSteps", "PostSequenceSteps"), preStepCollection);
			// The result is the order PreSequenceSteps, PostSequenceSteps (always empty),
			// Terminate; the step must have a Terminate child.
			newContext.InsertAfter(SchemaTransformerHelper.CopyElement(stepNode.SelectSingleNode("Terminate")), postStepCollection);

			// Add Enabled nodes to all of the meters based on their state in the test (also for the SPS test)
			foreach(XmlNode meterNode in newContext.SelectNodes(".//node()[name()='Meter' or name()='RefLevelsThdNMeter' or name()='DataResultConfig' or name()='CrossTalkOne' or name()='Phase' or name()='ResultBase']"))
			{ 
				// Grab the old result name from the new type 
				string meterName1 = meterNode.Attributes["Name"].InnerText;
				// Example: in ThdN, a meter named "ThdNAmplitudeMeter" becomes "ThdNLevelMeter"
				// and is searched as Measurements/Item with Meter or Measurement equal to that
				// name.
				string meterName2 = GetMeasurementItemName(testType, meterName1);
				// Every meter node must carry a Name attribute, or the read above throws.
				string measXPath = string.Format("Measurements/Item[@Meter='{0}' or @Measurement='{0}']", meterName2);
				XmlNode oldMeterNode = measurement.SelectSingleNode(measXPath);
				// A meter with no matching old measurement is unchecked; otherwise it takes that
				// item's EnabledInSequence text.
				string checkState = (oldMeterNode == null) ? "false" : oldMeterNode.SelectSingleNode("@EnabledInSequence").InnerText;
				
				// PrependChild makes CheckedState the meter's first child.
				meterNode.PrependChild(SchemaTransformerHelper.MakeSimpleElement(doc, "CheckedState", checkState));
				
				// The lookup uses the original Name and not the mapped one; e.g.
				// "ThdNAmplitudeMeter" gives ResultName "THD+N Level".
				string resultName = GetReportResultName(testType, meterName1);
				// Only ReportDefinitions under the item's Test/Report are searched; the first
				// match wins.
				string reportDefNodeXpath = string.Format("Test/Report/ReportDefinition[@ResultName='{0}']", resultName);
				XmlNode oldReportDef = measurement.SelectSingleNode(reportDefNodeXpath);
				// A missing ReportDefinition produces the default report settings rather than an
				// error.
				XmlElement reportNode = MakeReportInfoElement(doc, oldReportDef);
				AddReportInfoToMeter(meterNode, reportNode);

			}
			// For the SPS test, add the meter that uses to the SPS test results. This element does not have a SPS item.
			if (isTelvirixSps)
			{
				// The SPS meter is added after the meter loop, so it is never passed to the name
				// tables, which throw for SignalPathSetup; it is built from the path's
				// SignalPathVerify/Meter and gets its own report settings.
				newContext.AppendChild(ConvertSpsMeter52to53(oldSignalPath.SelectSingleNode(".//SignalPathVerify/Meter"), doc, measurement));
			}

			// add the new context to the xml doc
			root.AppendChild(newContext);
		}

		/// <summary>
		/// If a GraphLimits child exists, reportInfo goes right after it. Otherwise it goes right
		/// before a Graph child, and with neither it is appended last. When both exist, the
		/// GraphLimits rule wins.
		/// </summary>
		private static void AddReportInfoToMeter(XmlNode meterNode, XmlElement reportInfo)
		{
			//place report info *after* GraphLimits if exists, *before* otherwise
			//thus avoiding either of those as last element

			XmlNode graphLimits = meterNode.SelectSingleNode("GraphLimits");
			// GraphLimits is checked first, so a meter with both GraphLimits and Graph gets the
			// report info after GraphLimits.
			if( graphLimits != null)
			{
				meterNode.InsertAfter(reportInfo, graphLimits);
				return;
			}

			XmlNode graph = meterNode.SelectSingleNode("Graph");
			if (graph != null)
			{
				meterNode.InsertBefore(reportInfo, graph);
				return;
			}

			// With no anchor, the report info becomes the meter's last child.
			meterNode.AppendChild(reportInfo);
		}

		/// <summary>
		/// Used whenever no old report definition applies. The defaults are an empty title, 100
		/// percent logo scale, TopLeft alignment, page numbers and date shown, portrait layout,
		/// margins of 1 and a Null logo handle.
		/// </summary>
		private static XmlElement MakeDefaultReportInfoElement(XmlDocument doc)
		{

			// Child order matches MakeReportInfoElement and the application report, so every
			// ReportInfo has the same layout.
			XmlElement reportInfo = SchemaTransformerHelper.MakeNamedElement(doc, "ReportInfo", "ReportInfo");
			reportInfo.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Title", ""));
			reportInfo.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "LogoImageScalePercent", "100"));
			reportInfo.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "LogoAlignment", "TopLeft"));
			reportInfo.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ShowPageNumbers", "true"));
			reportInfo.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ShowDateAndTime", "true"));
			reportInfo.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Landscape", "false"));
			FillInMargins(doc, reportInfo);

			// Same Null form as ConvertImageHandle52to53 produces when there is no image.
			XmlElement el = SchemaTransformerHelper.MakeSimpleElement(doc, "LogoImageHandle", "");
			el.SetAttribute("Type", "Null");
			reportInfo.AppendChild(el);
			return reportInfo;

		}
		/// <summary>
		/// Converts one old ReportDefinition into a ReportInfo, or returns the defaults when
		/// oldReportDef is null.
		/// </summary>
		private static XmlElement MakeReportInfoElement(XmlDocument doc, XmlNode oldReportDef)
		{

			// Null here means that no ReportDefinition matched the expected ResultName, or that
			// the item had none.
			if (oldReportDef == null)
			{
				// Create default reportinfo
				return MakeDefaultReportInfoElement(doc);
			}

			// Every field read below must exist as a direct child of the old definition, or its
			// InnerText access throws.
			XmlElement reportInfo = SchemaTransformerHelper.MakeNamedElement(doc, "ReportInfo", "ReportInfo");
			{
				reportInfo.AppendChild(SchemaTransformerHelper.CopyElement(oldReportDef.SelectSingleNode("Title")));
				reportInfo.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "LogoImageScalePercent", oldReportDef.SelectSingleNode("LogoScalePercent").InnerText));
				reportInfo.AppendChild(SchemaTransformerHelper.CopyElement(oldReportDef.SelectSingleNode("LogoAlignment")));
				reportInfo.AppendChild(SchemaTransformerHelper.CopyElement(oldReportDef.SelectSingleNode("ShowPageNumbers")));

				reportInfo.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ShowDateAndTime", oldReportDef.SelectSingleNode("ShowDateTime").InnerText));

				reportInfo.AppendChild(SchemaTransformerHelper.CopyElement(oldReportDef.SelectSingleNode("Landscape")));

				FillInMargins(doc, reportInfo);

				XmlNode logoImage = oldReportDef.SelectSingleNode("LogoImage");
				reportInfo.AppendChild(ConvertImageHandle52to53(doc, "LogoImageHandle", logoImage));
				return reportInfo;
			}
		}

		/// <summary>
		/// Returns an element named elementName. It holds a copied BlobHandle and has a Type
		/// attribute naming the BlobHandle type, or it is empty with Type="Null".
		/// </summary>
		private static XmlElement ConvertImageHandle52to53(XmlDocument doc, string elementName, XmlNode logoImageNode)
		{
			XmlElement logoImageHandle;

			// A null node and a node without BlobHandle both go to the Null branch, so callers
			// need not check for a missing image first.
			if (logoImageNode != null && logoImageNode.SelectSingleNode("BlobHandle") != null)
			{
				// Process non-null image
				XmlElement blobHandle = SchemaTransformerHelper.CopyElement(logoImageNode.SelectSingleNode("BlobHandle"));
				// The element is created in doc, which the callers pass as the document the result
				// will be appended into.
				logoImageHandle = doc.CreateElement(elementName);
				logoImageHandle.SetAttribute("Type", "DalleVex.Core.BlobHandle, DalleVex.Core");
				logoImageHandle.AppendChild(blobHandle);
			}
			else
			{
				// This condition can also occur if there is a logo image with no height and width. Treat it as null
				logoImageHandle = SchemaTransformerHelper.MakeSimpleElement(doc, elementName, "");
				// The empty-text element marked Null is how an absent image is written in both the
				// prompt steps and the report settings.
				logoImageHandle.SetAttribute("Type", "Null");
			}

			return logoImageHandle;
		}
		/// <summary>
		/// Appends four margins, each with text "1", in the order Left, Right, Top, Bottom; callers
		/// rely on being able to insert them between Landscape and the logo handle.
		/// </summary>
		private static void FillInMargins(XmlDocument doc, XmlElement reportInfo)
		{
			// The 5.2 report format had no margin settings.
			reportInfo.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "LeftMargin", "1"));
			reportInfo.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RightMargin", "1"));
			reportInfo.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TopMargin", "1"));
			reportInfo.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "BottomMargin", "1"));
		}

		/// <summary>
		/// Copies the SPS meter with its attributes and children, and adds an unchecked
		/// CheckedState and a ReportInfo built from the SPS item's first ReportDefinition.
		/// </summary>
		private static XmlNode ConvertSpsMeter52to53(XmlNode oldMeter, XmlDocument doc, XmlNode item)
		{
			// Takes the first ReportDefinition without filtering by ResultName; if there is none,
			// the defaults are used.
			XmlNode reportDefinition = item.SelectSingleNode("Test/Report/ReportDefinition");

			// oldMeter must be non-null, since its Name and attributes are read at once.
			XmlElement newElement = doc.CreateElement(oldMeter.Name);

			// copy attributes
			foreach (XmlAttribute oldAttribute in oldMeter.Attributes)
			{
				newElement.SetAttribute(oldAttribute.Name, oldAttribute.InnerText);
			}

			// Appended to the still-empty element, so CheckedState ends up first, ahead of the
			// copied children.
			newElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "CheckedState", "false"));

			foreach (XmlNode oldSubNode in oldMeter.SelectNodes("node()"))
			{
				newElement.AppendChild(SchemaTransformerHelper.CopyElement(oldSubNode, doc));
			}

			// Unlike the placement used for other meters, the SPS report info always goes last.
			newElement.AppendChild(MakeReportInfoElement(doc, reportDefinition));

			return newElement;
		}
	}
}
