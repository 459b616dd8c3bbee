/*
 * Upgrades a saved user-model XML document one schema revision at a time, from 4094 up to 4127,
 * with one private static ConvertFromXToY step per revision that edits the XmlDocument in place.
 * Each step finds elements with XPath and then renames values or attributes, adds default
 * elements, deletes obsolete nodes, or moves subtrees, using the SchemaTransformerHelper
 * utilities. The only state the steps share is the document, but later steps depend on names that
 * earlier ones produce, so they must run in ascending order. For example, 4121→4122 writes
 * "TrackOutputRate", which 4125→4126 renames, and 4124→4125 creates the "Sweep" collection that
 * 4126→4127 moves.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using DalleVex.Core;
using DalleVex.API;

namespace DalleVex.FenmeVio.UserModel.Schema
{
	public partial class SchemaTransformer_Version_4_0 : SchemaTransformerBase
	{
		/// <summary>
		/// Moves each measurement's ResultsCollection child into that measurement's settings
		/// element. AppendChild on a node already in the tree detaches it from its old parent, so
		/// no explicit removal is needed. Each matched element is expected to contain both the
		/// settings child and a ResultsCollection.
		/// </summary>
		private static void ConvertFrom4126To4127(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//DelayChirpCalibration"))
			{
				node.SelectSingleNode("FullAnalysisChirpSettings").AppendChild(node.SelectSingleNode("ResultsCollection"));
			}
			foreach (XmlElement node in doc.SelectNodes("//Chirp"))
			{
				node.SelectSingleNode("FullAnalysisChirpSettings").AppendChild(node.SelectSingleNode("ResultsCollection"));
			}
			foreach (XmlElement node in doc.SelectNodes("//AcousticResponse"))
			{
				node.SelectSingleNode("FullAnalysisChirpSettings").AppendChild(node.SelectSingleNode("ResultsCollection"));
			}
			foreach (XmlElement node in doc.SelectNodes("//FrequencyResponseMeasurement"))
			{
				node.SelectSingleNode("ChirpBaseSettings").AppendChild(node.SelectSingleNode("ResultsCollection"));
			}
			foreach (XmlElement node in doc.SelectNodes("//ImpedanceThieleSmall"))
			{
				node.SelectSingleNode("ImpedanceThieleSmallSettings").AppendChild(node.SelectSingleNode("ResultsCollection"));
			}
			foreach (XmlElement node in doc.SelectNodes("//LoudspeakerTest"))
			{
				node.SelectSingleNode("LoudspeakerTestSettings").AppendChild(node.SelectSingleNode("ResultsCollection"));
			}
			foreach (XmlElement node in doc.SelectNodes("//ScopeFft"))
			{
				// The scope FFT results are renamed to "FFT" before the move, which matches the
				// name the BenchMode branch below looks up.
				XmlNode fft = node.SelectSingleNode("ResultsCollection");
				fft.Attributes["Name"].InnerText = "FFT";
				node.SelectSingleNode("SignalAnalyzerSettings").AppendChild(fft);
			}

			// restructure bench mod measure config and graphs
			foreach (XmlElement node in doc.SelectNodes("//BenchMode"))
			{

				// Only the first SignalPathSetup under this BenchMode is restructured, and the
				// code expects that it and ImdMeterType both exist.
				XmlNode SignalPathSetup = node.SelectSingleNode("SignalPaths/SignalPathListElements/SignalPath/ContextCollection/MeasurementContextCollectionElements/SignalPathSetup");
				XmlNode prevNode = SignalPathSetup.SelectSingleNode("ImdMeterType");
				XmlNode SteppedSweepSettings = node.SelectSingleNode("SteppedSweepSettings");
				// The collection named 'Sweep' is the one that 4124→4125 kept and renamed from the
				// active stepped-sweep source.
				SteppedSweepSettings.AppendChild(SignalPathSetup.SelectSingleNode("ResultsCollection[@Name='Sweep']"));
				// InsertAfter returns the inserted node, so chaining prevNode places the three
				// settings blocks right after ImdMeterType in the order SteppedSweepSettings,
				// SignalAnalyzerSettings, TimeSweepSettings. Inserting them also moves them out of
				// BenchMode.
				prevNode = SignalPathSetup.InsertAfter(SteppedSweepSettings, prevNode);
				XmlNode SignalAnalyzerSettings = node.SelectSingleNode("SignalAnalyzerSettings");
				SignalAnalyzerSettings.AppendChild(SignalPathSetup.SelectSingleNode("ResultsCollection[@Name='FFT']"));
				prevNode = SignalPathSetup.InsertAfter(SignalAnalyzerSettings, prevNode);
				XmlNode TimeSweepSettings = node.SelectSingleNode("TimeSweepSettings");
				TimeSweepSettings.AppendChild(SignalPathSetup.SelectSingleNode("ResultsCollection[@Name='Recorder']"));
				SignalPathSetup.InsertAfter(TimeSweepSettings, prevNode);

				// The continuous-sweep settings are not moved into SignalPathSetup. Only their
				// results are attached, and where the settings are missing the results are
				// deleted.
				XmlNode contSweep = node.SelectSingleNode("FullAnalysisChirpSettings[@Name='FullAnalysisChirpSettings']");
				if (contSweep != null)
				{
					contSweep.AppendChild(SignalPathSetup.SelectSingleNode("ResultsCollection[@Name='ContinuousSweep']"));
				}
				else
				{
					// delete results if no settings exists
					SignalPathSetup.RemoveChild(SignalPathSetup.SelectSingleNode("ResultsCollection[@Name='ContinuousSweep']"));
				}
				XmlNode acousticSettings = node.SelectSingleNode("FullAnalysisChirpSettings[@Name='AcousticResponseSettings']");
				// Unlike the continuous-sweep branch, this one tolerates a missing
				// AcousticResponse collection: it is then neither moved nor removed.
				XmlNode acousticResponse = SignalPathSetup.SelectSingleNode("ResultsCollection[@Name='AcousticResponse']");
				if (acousticSettings != null)
				{
					acousticSettings.AppendChild(acousticResponse);
				}
				else if (acousticResponse != null)
				{
					SignalPathSetup.RemoveChild(acousticResponse);
				}
			}
		}

		/// <summary>
		/// Renames only the exact value "TrackOutputRate", which is the default that 4121→4122
		/// wrote into RefSyncSettings. Any other rate type is left as it is.
		/// </summary>
		private static void ConvertFrom4125To4126(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//OutputRateType"))
			{
				if (node.InnerText == "TrackOutputRate")
				{
					node.InnerText = "TrackOutputSampleRate";
				}
			}
		}

		/// <summary>
		/// Keeps only the stepped-sweep results that belong to the BenchMode's current sweep source
		/// and renames them to "Sweep". Only the first BenchMode in the document is handled. For
		/// example, Source "ImdFrequency1" maps to "GenFreqSweep": the other nine collections are
		/// deleted, and GenFreqSweep becomes "Sweep".
		/// </summary>
		private static void ConvertFrom4124To4125(XmlDocument doc)
		{
			XmlNode benchMode = doc.SelectSingleNode("//BenchMode");
			if (benchMode != null)
			{ 
				XmlNode sweepSourceNode = benchMode.SelectSingleNode("SteppedSweepSettings/Source");
				// These ten names are exactly the targets of the switch below. The jitter names
				// use the spellings set by 4111→4112, and the phase name uses the one set by
				// 4098→4099.
				List<string> possibleSweeps = new List<string>(new string[] { "GenFreqSweep", "GenPhaseBSweep", "GenLevelSweep",
					"GenOffsetSweep", "OutputSampleRateSweep", "JitterFrequencySweep", "JitterLevelUISweep", "JitterLevelsecSweep",
					"DCXDCV1LevelSweep", "DCXDCV2LevelSweep" });

				string sweep;
				switch (sweepSourceNode.InnerText)
				{
					case "ExternalFrequency":
					case "GeneratorFrequency":
					case "DualSineFrequencyA":
					case "DualSineFrequencyB":
					case "ImdFrequency1":
					case "ImdFrequency2":
					case "DfdMeanFrequency":
					case "DfdDiffFrequency":
						sweep = "GenFreqSweep";
						break;
					case "GeneratorPhase":
						sweep = "GenPhaseBSweep";
						break;
					case "GeneratorLevel":
						sweep = "GenLevelSweep";
						break;
					case "GeneratorOffset":
						sweep = "GenOffsetSweep";
						break;
					case "OutputSampleRate":
						sweep = "OutputSampleRateSweep";
						break;
					case "JitterFrequency":
						sweep = "JitterFrequencySweep";
						break;
					case "JitterLevelUi":
						sweep = "JitterLevelUISweep";
						break;
					case "JitterLevelSec":
						sweep = "JitterLevelsecSweep";
						break;
					case "DcxDcv1Level":
						sweep = "DCXDCV1LevelSweep";
						break;
					case "DcxDcv2Level":
						sweep = "DCXDCV2LevelSweep";
						break;
					// A source outside this list aborts the upgrade with an ArgumentException
					// rather than guessing which results to keep.
					default:
						throw new ArgumentException("Unknown sweep type");
				}
				// Takes the chosen sweep out of the list so the deletion loop below spares its
				// results.
				possibleSweeps.Remove(sweep);
				XmlNode signalPathSetup = benchMode.SelectSingleNode("SignalPaths/SignalPathListElements/SignalPath/ContextCollection/MeasurementContextCollectionElements/SignalPathSetup");
				foreach (string otherSweep in possibleSweeps)
				{
					SchemaTransformerHelper.DeleteNodes(signalPathSetup, $"ResultsCollection[@Name='{otherSweep}']");
				}
				// The chosen collection must exist at this point, since its Name attribute is
				// rewritten without a null check.
				signalPathSetup.SelectSingleNode($"ResultsCollection[@Name='{sweep}']").Attributes["Name"].InnerText = "Sweep";
			}
		}

		/// <summary>
		/// Appends four CRC settings to every AdioTx: both user-defined flags start as "false" and
		/// both CRC values as "0".
		/// </summary>
		private static void ConvertFrom4123To4124(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//AdioTx"))
			{
				node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "UserDefinedCrcChA", "false"));
				node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "CrcChA", "0"));
				node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "UserDefinedCrcChB", "false"));
				node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "CrcChB", "0"));
			}
		}

		/// <summary>
		/// Gives each measurement's Settling block a Name that tells which quantity it settles on.
		/// Several measurement types share "SettlingLevel", and all six crosstalk variants use
		/// "SettlingCrosstalk".
		/// </summary>
		private static void ConvertFrom4122To4123(XmlDocument doc)
		{
			ChangeSettlingParamsName(doc, "SinglePointPhaseMeasurement", "SettlingPhase");
			ChangeSettlingParamsName(doc, "BandpassLevelMeasurement", "SettlingLevel");
			ChangeSettlingParamsName(doc, "FrequencyMeasurement", "SettlingFrequency");
			ChangeSettlingParamsName(doc, "LevelMeasurement", "SettlingLevel");
			ChangeSettlingParamsName(doc, "SignalPathSetup", "SettlingLevel");
			string[] channelSweeps = new string[] { "CrosstalkFrequencySweepCustom", "CrosstalkFrequencySweepOneChannelDriven", "CrosstalkFrequencySweepOneChannelUndriven",
				"CrosstalkCustom", "CrosstalkOneChannelDriven", "CrosstalkChannelSweep" };
			foreach (string sweep in channelSweeps)
			{
				ChangeSettlingParamsName(doc, sweep, "SettlingCrosstalk");
			}

			// swap settling noise and settling signal to match ui
			foreach (XmlElement node in doc.SelectNodes("//SnrMeasurement/Settling[@Name='SettlingNoise']"))
			{
				// InsertAfter moves the existing SettlingNoise node so that it ends up directly
				// after SettlingSignal in the same parent. This reverses their order.
				node.ParentNode.InsertAfter(node, node.ParentNode.SelectSingleNode("Settling[@Name='SettlingSignal']"));
			}
			foreach (XmlElement node in doc.SelectNodes("//DynamicRangeMeasurement/Settling[@Name='SettlingNoise']"))
			{
				node.ParentNode.InsertAfter(node, node.ParentNode.SelectSingleNode("Settling[@Name='SettlingSignal']"));
			}
		}

		/// <summary>
		/// Matches only Settling elements that are direct children of an element named measName,
		/// anywhere in the document. SetAttribute overwrites an existing Name or adds one.
		/// </summary>
		private static void ChangeSettlingParamsName(XmlDocument doc, string measName, string settlingName)
		{
			foreach (XmlElement node in doc.SelectNodes(string.Format("//{0}/Settling", measName)))
			{
				node.SetAttribute("Name", settlingName);
			}
		}

		/// <summary>
		/// Gives each RefSyncSettings default output-rate settings: track the output rate, show the
		/// custom rate in hertz, and use a custom rate of 48000.
		/// </summary>
		private static void ConvertFrom4121To4122(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//RefSyncSettings"))
			{
				node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "OutputRateType", "TrackOutputRate"));
				node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "CustomRateDisplayUnit", "HertzOnlyForSampleRates"));
				node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "CustomRate", "48000"));
			}

			// JitterSettings added element OutputPort
			foreach (XmlElement node in doc.SelectNodes("//JitterSettings"))
			{
				node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "OutputPort", "DigitalOutput"));
			}
			// remove SyncInLevel (anaSigGenSyncInLevel)
			SchemaTransformerHelper.DeleteNodes(doc, "//SyncInLevel");
		}

		/// <summary>
		/// Replaces the generic "VsDcxVolts" suffix with one naming the swept DC source, limited to
		/// the results of that source's sweep. For example, "LevelVsDcxVolts" under
		/// DCXDCV1LevelSweep becomes "LevelVsDcxDcv1Level". String.Replace changes every occurrence
		/// in the name.
		/// </summary>
		private static void ConvertFrom4119To4120(XmlDocument doc)
		{
			// name change
			foreach (XmlElement node in doc.SelectNodes("//ResultsCollection[@Name='DCXDCV1LevelSweep']/ResultsListElements/DataResultConfig"))
			{
				string originalName = node.GetAttribute("Name");
				if (originalName.Contains("VsDcxVolts"))
				{
					node.SetAttribute("Name", originalName.Replace("VsDcxVolts", "VsDcxDcv1Level"));
				}

			}
			foreach (XmlElement node in doc.SelectNodes("//ResultsCollection[@Name='DCXDCV2LevelSweep']/ResultsListElements/DataResultConfig"))
			{
				string originalName = node.GetAttribute("Name");
				if (originalName.Contains("VsDcxVolts"))
				{
					node.SetAttribute("Name", originalName.Replace("VsDcxVolts", "VsDcxDcv2Level"));
				}
			}
		}

		/// <summary>
		/// Only the exact value "Smpte" changes; other IMD meter types are kept.
		/// </summary>
		private static void ConvertFrom4118To4119(XmlDocument doc)
		{
			// rename ImdMeterType
			foreach (XmlElement node in doc.SelectNodes("//ImdMeterType"))
			{
				if (node.InnerText == "Smpte")
				{
					node.InnerText = "SmpteDin";
				}
			}
		}

		/// <summary>
		/// Scoped to the OutputSampleRateSweep collection, so "VsFrequency" names in other sweeps
		/// are untouched. For example, "LevelVsFrequency" here becomes "LevelVsOutputSampleRate".
		/// </summary>
		private static void ConvertFrom4117To4118(XmlDocument doc)
		{
			// Sweep Name changed
			foreach (XmlElement node in doc.SelectNodes("//ResultsCollection[@Name='OutputSampleRateSweep']/ResultsListElements/DataResultConfig"))
			{
				string originalName = node.GetAttribute("Name");
				if (originalName.Contains("VsFrequency"))
				{
					node.SetAttribute("Name", originalName.Replace("VsFrequency", "VsOutputSampleRate"));
				}
			}
		}

		/// <summary>
		/// Adds to every JitterSettings an empty equalization setup: an EqHandle holding a Null
		/// element, an EqTable whose data segment has no points, and an EqGraph.
		/// </summary>
		private static void ConvertFrom4115To4116(XmlDocument doc)
		{
			// JitterSettings added EqHandle and EqTable
			foreach (XmlElement node in doc.SelectNodes("//JitterSettings"))
			{
				XmlElement eqHandle = doc.CreateElement("EqHandle");
				eqHandle.AppendChild(doc.CreateElement("Null"));
				node.AppendChild(eqHandle);

				XmlElement eq = doc.CreateElement("EqTable");
				XmlElement dataSeg = doc.CreateElement("DataSegment");
				XmlElement xValues = doc.CreateElement("XValues");
				XmlElement yValues = doc.CreateElement("YValues");
				XmlElement xValueList = doc.CreateElement("ListOfDouble");
				// An arraySize of "0" declares an empty list. The Y values and both dropout lists
				// use CopyElement, because appending xValueList itself again would move it out of
				// XValues.
				xValueList.SetAttribute("arraySize", "0");
				xValues.AppendChild(xValueList);
				yValues.AppendChild(SchemaTransformerHelper.CopyElement(xValueList));
				dataSeg.AppendChild(xValues);
				dataSeg.AppendChild(yValues);

				XmlElement xRange = doc.CreateElement("MinMaxX");
				// With no data, the X and Y ranges start inverted, with the minimum at INF and the
				// maximum at -INF.
				xRange.SetAttribute("Minimum", "INF");
				xRange.SetAttribute("Maximum", "-INF");
				xRange.SetAttribute("PositiveMinimum", "INF");
				XmlElement yRange = doc.CreateElement("MinMaxY");
				yRange.SetAttribute("Minimum", "INF");
				yRange.SetAttribute("Maximum", "-INF");
				yRange.SetAttribute("PositiveMinimum", "INF");
				dataSeg.AppendChild(xRange);
				dataSeg.AppendChild(yRange);

				XmlElement startDrp = doc.CreateElement("StartDropout");
				startDrp.AppendChild(SchemaTransformerHelper.CopyElement(xValueList));
				XmlElement endDrp = doc.CreateElement("EndDropout");
				endDrp.AppendChild(SchemaTransformerHelper.CopyElement(xValueList));
				dataSeg.AppendChild(startDrp);
				dataSeg.AppendChild(endDrp);

				eq.AppendChild(dataSeg);
				node.AppendChild(eq);

				XmlElement graph = SchemaTransformerHelper.MakeNamedElement(doc, "EqGraph", "EqGraph");
				// The X axis is in hertz with the values 20 and 20000, and the left axis is in
				// decibels with the values 0 and 0. Both are built by the 3.4 transformer's
				// MakeAxisConfig.
				graph.AppendChild(SchemaTransformer_Version_3_4.MakeAxisConfig(doc, "XAxis", Unit.Hertz, null, 20, 20000, true));
				graph.AppendChild(SchemaTransformer_Version_3_4.MakeAxisConfig(doc, "LeftAxis", Unit.Decibel, null, 0, 0, false));
				node.AppendChild(graph);
			}
		}

		/// <summary>
		/// Drops file-analysis settings from both stepped and time sweeps wherever they appear.
		/// </summary>
		private static void ConvertFrom4114To4115(XmlDocument doc)
		{
			// remove SteppedSweepSettings File
			SchemaTransformerHelper.DeleteNodes(doc, "//SteppedSweepSettings/FileAnalysisSettings");

			// remove TimeSweepSettings File
			SchemaTransformerHelper.DeleteNodes(doc, "//TimeSweepSettings/FileAnalysisSettings");
		}

		private static void ConvertFrom4112To4113(XmlDocument doc)
		{
			// rename Continuous to RunUntilStop
			foreach (XmlElement node in doc.SelectNodes("//TimeSweepMode"))
			{
				if (node.InnerText == "Continuous")
				{
					node.InnerText = "RunUntilStop";
				}
			}
		}

		/// <summary>
		/// AutoInc is replaced rather than renamed: the new AutoIncLa keeps its value, and
		/// AutoIncTod starts as "false". Both are appended at the end of AdioTx, so their position
		/// changes. An AdioTx without AutoInc is left unchanged.
		/// </summary>
		private static void ConvertFrom4111To4112(XmlDocument doc)
		{
			// rename "AutoInc" to "AutoIncLa" and add "AutoIncTod"
			foreach (XmlElement node in doc.SelectNodes("//AdioTx"))
			{
				XmlNode autoInc = node.SelectSingleNode("AutoInc");
				if( autoInc != null)
				{
					XmlElement autoIncLa = SchemaTransformerHelper.MakeSimpleElement(doc, "AutoIncLa", autoInc.InnerText);
					XmlElement autoIncTod = SchemaTransformerHelper.MakeSimpleElement(doc, "AutoIncTod", "false");
					node.RemoveChild(autoInc);
					node.AppendChild(autoIncLa);
					node.AppendChild(autoIncTod);
				}
			}

			// change "JitterLevelUiSweep" to "JitterLevelUISweep"
			foreach (XmlElement sweep in doc.SelectNodes("//ResultsCollection[@Name='JitterLevelUiSweep']"))
			{
				sweep.SetAttribute("Name", "JitterLevelUISweep");
			}

			// change "JitterLevelSecSweep" to "JitterLevelsecSweep"
			foreach (XmlElement sweep in doc.SelectNodes("//ResultsCollection[@Name='JitterLevelSecSweep']"))
			{
				sweep.SetAttribute("Name", "JitterLevelsecSweep");
			}
		}

		private static void ConvertFrom4110To4111(XmlDocument doc)
		{
			// change Jitter level sweep to Jitter level rms sweep
			foreach (XmlElement sweep in doc.SelectNodes("//ResultsCollection[@Name='JitterSweep']"))
			{
				// The old jitter sweep is the UI sweep that the 4100 to 4101 step kept, so its
				// results become the UI sweep. The 4111 to 4112 step then keeps this spelling.
				sweep.SetAttribute("Name", "JitterLevelUISweep");
				// Only the DataResultConfig entries directly under ResultsListElements are
				// renamed. For example, "LevelVsJitterLevel" becomes "LevelVsJitterLevelUi".
				foreach (XmlElement result in sweep.SelectNodes("ResultsListElements/DataResultConfig"))
				{
					string fullName = result.GetAttribute("Name");
					// Only names ending in VsJitterLevel are changed, so a name that is already
					// VsJitterLevelUi is not extended again.
					if (fullName.EndsWith("VsJitterLevel"))
					{
						result.SetAttribute("Name", fullName.Replace("VsJitterLevel", "VsJitterLevelUi"));
					}
				}
			}
		}

		/// <summary>
		/// Applies ModifyFixedRange to both range elements of each digital metadata graph X axis.
		/// </summary>
		private static void ConvertFrom4109To4110(XmlDocument doc)
		{
			// empty min max values would result in filter min/max being defaults, which could cause problems if there is only one frequency
			foreach (XmlElement node in doc.SelectNodes("//DigitalMetaDataResultKind/Graph/AxisConfig[@Name='XAxis']"))
			{
				ModifyFixedRange(node.SelectSingleNode("GraphFixedRange"));
				ModifyFixedRange(node.SelectSingleNode("FixedRange"));
			}
		}

		/// <summary>
		/// Replaces a fixed range that parses to zero with 1 and leaves any other value unchanged.
		/// A missing element (null) is skipped, so a graph may have either range element or
		/// neither.
		/// </summary>
		private static void ModifyFixedRange(XmlNode graphFixed)
		{
			if (graphFixed != null && XmlProtectedDocument.ParseDouble(graphFixed.InnerText) == 0)
			{
				graphFixed.InnerText = XmlProtectedDocument.IntToXmlString(1);
			}
		}

		/// <summary>
		/// Overwrites the display unit of every analog output monitor amplitude, whatever its
		/// previous value.
		/// </summary>
		private static void ConvertFrom4108To4109(XmlDocument doc)
		{
			// analogMonitor RmsVrms display unit changed to outputVoltage
			foreach (XmlElement node in doc.SelectNodes("//AnalogOutputMonitor/Ampl/DisplayUnit"))
			{
				node.InnerText = "AnalogMonitorOutputVoltsRms";
			}
		}

		/// <summary>
		/// In every JitterFrequencySweep, renames SweepParams to JitterFreqSweepParams and replaces
		/// the SteppedFrequencyGenerator with a square generator element built from the
		/// SchemaSquareGen resource string. The old frequency, its display unit and the amplitude
		/// are carried over into the new element.
		/// </summary>
		private static void ConvertFrom4107To4108(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//JitterFrequencySweep"))
			{
				SchemaTransformerHelper.RenameNode(node.SelectSingleNode("SweepParams"), "JitterFreqSweepParams", true);
				XmlElement squareGen = SchemaTransformerHelper.StringToElement(doc, DalleVex.FenmeVio.UserModel.Properties.UserModelResources.SchemaSquareGen);

				// copy over igForSquareGenFreq to SquareGenFreq
				XmlNode sqGenFreqDisp = squareGen.SelectSingleNode("FrequencyDisplayUnit");
				XmlNode sqGenFreq = squareGen.SelectSingleNode("DoubleClipped[@Name='Frequency']");
				XmlNode sqGenAmpl = squareGen.SelectSingleNode("Ampl");

				XmlNode igSqGen = node.SelectSingleNode("SteppedFrequencyGenerator");
				XmlNode igSqGenFreqDisp = igSqGen.SelectSingleNode("FrequencyDisplayUnit");
				XmlNode igSqGenFreq = igSqGen.SelectSingleNode("DoubleClipped[@Name='Frequency']");
				XmlNode igSqGenAmpl = igSqGen.SelectSingleNode("AmplEq");
				// GenEQSettings is removed from the old amplitude before it moves, so the square
				// generator's amplitude carries no EQ settings.
				SchemaTransformerHelper.DeleteNodes(igSqGenAmpl, "GenEQSettings");

				// ReplaceChild moves the old frequency, display unit and amplitude nodes out of
				// igSqGen and into squareGen, in place of the resource's default nodes.
				squareGen.ReplaceChild(igSqGenFreq, sqGenFreq);
				squareGen.ReplaceChild(igSqGenFreqDisp, sqGenFreqDisp);
				squareGen.ReplaceChild(igSqGenAmpl, sqGenAmpl);
				// AmplEq is renamed to Ampl so it carries the name of the node it replaced.
				SchemaTransformerHelper.RenameNode(igSqGenAmpl, "Ampl", true);

				// The emptied old generator is replaced in the sweep by the completed square
				// generator.
				node.ReplaceChild(squareGen, igSqGen);

				// remove igFreqSweepExternalSignalSource
				SchemaTransformerHelper.DeleteNodes(node, "ExternalModeChannelOfInterest");

				// remove igFreqSweepFrequencySettings
				SchemaTransformerHelper.DeleteNodes(node, "FrequencySweepSignalSettings");
			}
		}

		/// <summary>
		/// Renames the settling type "Tolerance" to "Flat", then moves the three display units out
		/// of each TimeDomainSettlingParams into its parent.
		/// </summary>
		private static void ConvertFrom4106To4107(XmlDocument doc)
		{
			// change tolerance to flat
			foreach (XmlElement node in doc.SelectNodes("//TimeDomainSettlingParams/SettlingType"))
			{
				if (node.InnerText == "Tolerance")
				{
					node.InnerText = "Flat";
				}
			}

			// move out settling unit (anaMeasurementsSettlingUnitChanged)
			string[] nodesToMove = new string[] { "FloorDisplayUnit", "ToleranceDisplayUnit", "TimeDisplayUnit" };
			foreach (XmlElement node in doc.SelectNodes("//TimeDomainSettlingParams"))
			{
				foreach (string nodeName in nodesToMove)
				{ 
					XmlNode settlingParam = node.SelectSingleNode(nodeName);
					// A unit moves up only if the parent does not already have one with that name,
					// so an existing parent value wins.
					if (settlingParam != null && node.ParentNode.SelectSingleNode(nodeName) == null)
					{
						// Each unit is inserted as the parent's first child, so the final order is
						// the reverse of nodesToMove: TimeDisplayUnit, ToleranceDisplayUnit,
						// FloorDisplayUnit.
						node.ParentNode.InsertBefore(settlingParam, node.ParentNode.FirstChild);
					}
				}
			}
			// Deletes the units that stayed behind because the parent already had its own copy.
			SchemaTransformerHelper.DeleteNodes(doc, "//TimeDomainSettlingParams/TimeDisplayUnit");
			SchemaTransformerHelper.DeleteNodes(doc, "//TimeDomainSettlingParams/ToleranceDisplayUnit");
			SchemaTransformerHelper.DeleteNodes(doc, "//TimeDomainSettlingParams/FloorDisplayUnit");
		}

		/// <summary>
		/// Maps AdioTx output level and rise time modes to their new enumeration names. Values not
		/// listed are kept, so running this step again changes nothing further.
		/// </summary>
		private static void ConvertFrom4105To4106(XmlDocument doc)
		{
			// OutputLevelMode variable to custom
			foreach (XmlElement node in doc.SelectNodes("//AdioTx/OutputLevelMode"))
			{
				if (node.InnerText == "Variable")
				{
					node.InnerText = "Custom";
				}
			}

			// RiseTimeMode fixed to minimum (anaMeasurementsRiseTimeTypeFixedToMinimum)
			foreach (XmlElement node in doc.SelectNodes("//AdioTx/RiseTimeMode"))
			{
				// Fixed becomes Minimum and Variable becomes Custom, matching the OutputLevelMode
				// rename above.
				if (node.InnerText == "Fixed")
				{
					node.InnerText = "Minimum";
				}
				else if (node.InnerText == "Variable")
				{
					node.InnerText = "Custom";
				}
			}

			// remove CommonModeFreqDisplayUnit
			SchemaTransformerHelper.DeleteNodes(doc, "//AdioTx/CommonModeFreqDisplayUnit");
		}

		private static void ConvertFrom4104To4105(XmlDocument doc)
		{
			// remove OutputLevelDisplayUnit
			SchemaTransformerHelper.DeleteNodes(doc, "//AdioTx/OutputLevelDisplayUnit");

			// remove CommonModeLevelDisplayUnit
			SchemaTransformerHelper.DeleteNodes(doc, "//AdioTx/CommonModeLevelDisplayUnit");

			// remove NoiseLevelDisplayUnit
			SchemaTransformerHelper.DeleteNodes(doc, "//AdioTx/NoiseLevelDisplayUnit");
		}

		/// <summary>
		/// Drops the DCX sweep Parameter element and its BenchModeSweepParams wherever they appear.
		/// </summary>
		private static void ConvertFrom4103To4104(XmlDocument doc)
		{
			SchemaTransformerHelper.DeleteNodes(doc, "//DcxSweepSettings/Parameter");

			// remove dcxsweepslutionParams
			SchemaTransformerHelper.DeleteNodes(doc, "//DcxSweepSettings/BenchModeSweepParams");
		}

		/// <summary>
		/// Adds OutputLevelMode "Fixed" to every AdioTx. 4105→4106 later maps its "Variable" value
		/// to "Custom".
		/// </summary>
		private static void ConvertFrom4102To4103(XmlDocument doc)
		{
			// add AdioTx OutputLevelMode
			foreach (XmlElement node in doc.SelectNodes("//AdioTx"))
			{
				XmlNode prev = node.SelectSingleNode("OutputLevelDisplayUnit");
				// Placed right after OutputLevelDisplayUnit. If that element is absent, prev is
				// null and XmlNode.InsertAfter puts the new element first.
				node.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "OutputLevelMode", "Fixed"), prev);
			}
		}

		private static void ConvertFrom4101To4102(XmlDocument doc)
		{
			// remove settling params per channel configs
			string[] channelTypes = new string[] { "Analog", "Digital", "Acoustic", "Current", "JitterUI", "JitterSec" };
			foreach (string channelType in channelTypes)
			{
				// Builds six names, from "DigitalWaveformLevel_Analog" through
				// "DigitalWaveformLevel_JitterSec", and deletes their settling collections.
				SchemaTransformerHelper.DeleteNodes(doc, String.Format("//TimeDomainSettlingParamsChannelCollection[@Name='DigitalWaveformLevel_{0}']", channelType));
			}

			// OperatingMode accepts only the two old values. Any other value, including one
			// already in the new form, throws an ArgumentException.
			foreach (XmlElement node in doc.SelectNodes("//OperatingMode"))
			{
				switch (node.InnerText)
				{
					case "BenchTest":
						node.InnerText = "BenchMode";
						break;
					case "Sequence":
						node.InnerText = "SequenceMode";
						break;
					default:
						throw new ArgumentException();
				}
			}
		}

		/// <summary>
		/// Brings jitter sweep results to the "VsJitterLevel" naming. A JitterLevelSweep uses the
		/// unit from its own JitterSettings. The UI results collection uses "JitterUI" and is
		/// renamed "JitterSweep", which 4110→4111 later renames again. The seconds collection is
		/// deleted.
		/// </summary>
		private static void ConvertFrom4100To4101(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//JitterLevelSweep"))
			{
				// The JitterLevelUnit element and the results list must both exist, since they are
				// dereferenced without checks.
				XmlNode jitterUnit = node.SelectSingleNode("JitterSettings/JitterLevelUnit");
				XmlNode rsltList = node.SelectSingleNode("ResultsCollection/ResultsListElements");
				ConvertJitterAndLinearity(doc, rsltList, jitterUnit.InnerText);
			}

			foreach (XmlElement node in doc.SelectNodes(String.Format("//ResultsCollection[@Name='{0}']", "JitterLevel(UI)Sweep")))
			{
				XmlNode rsltList = node.SelectSingleNode("ResultsListElements");
				ConvertJitterAndLinearity(doc, rsltList, "JitterUI");
				node.SetAttribute("Name", "JitterSweep");
			}

			SchemaTransformerHelper.DeleteNodes(doc, String.Format("//ResultsCollection[@Name='{0}']", "JitterLevel(Sec)Sweep"));
		}

		/// <summary>
		/// Renames each result entry in resultList to the "VsJitterLevel" form, and swaps a plain
		/// "Linearity" entry for a LinearityJitter element named LinearityVsJitterLevel.
		/// </summary>
		private static void ConvertJitterAndLinearity(XmlDocument doc, XmlNode resultList, string jitterLevelUnit)
		{
			// An index loop is used because ReplaceChild edits the child list while it is being
			// walked. Replacing one node with one keeps Count and the positions stable.
			for (int i = 0; i < resultList.ChildNodes.Count; i++)
			{
				XmlNode node = resultList.ChildNodes[i];
				// Every child must carry a Name attribute, so text or comment children would stop
				// the loop.
				string name = node.Attributes["Name"].Value;
				if (name == "Linearity")
				{
					XmlElement newLinearity = SchemaTransformerHelper.MakeNamedElement(doc, "LinearityJitter", "LinearityVsJitterLevel");
					// The old entry's contents are copied in, and Name is set again afterward so
					// the new element ends up named LinearityVsJitterLevel. The JitterOutput
					// element records which unit the linearity refers to.
					SchemaTransformerHelper.CopyElementContents(newLinearity, node);
					newLinearity.Attributes["Name"].Value = "LinearityVsJitterLevel";
					newLinearity.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "JitterOutput", jitterLevelUnit));
					resultList.ReplaceChild(newLinearity, node);
				}
				else if (name.Contains("VsJitterUi"))
				{
					node.Attributes["Name"].Value = name.Replace("VsJitterUi", "VsJitterLevel");
				}
				else if (name.Contains("VsJitterSec"))
				{
					node.Attributes["Name"].Value = name.Replace("VsJitterSec", "VsJitterLevel");
				}
				else if (name.Contains("VsGeneratorLevel"))
				{
					node.Attributes["Name"].Value = name.Replace("VsGeneratorLevel", "VsJitterLevel");
				}
			}
		}

		/// <summary>
		/// Maps the two old analog sine modes to new names. Any other value, including an
		/// already-converted one, throws an ArgumentException.
		/// </summary>
		private static void ConvertFrom4099To4100(XmlDocument doc)
		{
			// changed Low Ditortion Oscillator to High performance sine enumeration
			foreach (XmlElement node in doc.SelectNodes("//AnalogSineMode"))
			{
				switch (node.InnerText)
				{
					case "LowDistortionOscillator":
						node.InnerText = "HighPerformanceSineGenerator";
						break;
					case "DAC":
						node.InnerText = "DacGenerator";
						break;
					default:
						throw new ArgumentException();
				}
			}
		}

		/// <summary>
		/// Renames the phase sweep results to "GenPhaseBSweep", the name that 4124→4125 looks for.
		/// </summary>
		private static void ConvertFrom4098To4099(XmlDocument doc)
		{
			// changed phase sweep resutls name
			foreach (XmlElement node in doc.SelectNodes(String.Format("//ResultsCollection[@Name='{0}']", "GenPhaseSweep")))
			{
				node.SetAttribute("Name", "GenPhaseBSweep");
			}
		}

		/// <summary>
		/// Adds SingleInputChannel "Ch1" directly after every VerifyConnectionsVisible, in the same
		/// parent.
		/// </summary>
		private static void ConvertFrom4097To4098(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//VerifyConnectionsVisible"))
			{
				node.ParentNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "SingleInputChannel", "Ch1"), node);
			}
		}

		/// <summary>
		/// Splits the combined "JitterLevel" second source of a nested sweep into a UI or a seconds
		/// variant, chosen by the sweep's range display unit. "JitterSec" selects
		/// JitterLevelSecSweep, and any other unit selects JitterLevelUiSweep.
		/// </summary>
		private static void ConvertFrom4096To4097(XmlDocument doc)
		{
			// jitter params added to nested sweep sweep parameter, don't need extra one
			foreach (XmlElement node in doc.SelectNodes("//NestedSweepSettings"))
			{
				// Every NestedSweepSettings must have a Source2 here, because its text is read
				// without a null check.
				XmlNode jitterSettings = node.SelectSingleNode("Source2");
				if (jitterSettings.InnerText == "JitterLevel")
				{
					NestedSweepParameterType newSource = node.SelectSingleNode("BenchModeSweepParams/FromToDisplayUnit").InnerText == "JitterSec" ?
						NestedSweepParameterType.JitterLevelSecSweep : NestedSweepParameterType.JitterLevelUiSweep;
					jitterSettings.InnerText = XmlProtectedDocument.EnumToXmlString(newSource);
				}
			}
		}

		/// <summary>
		/// Replaces the old "None" reference input with "Internal" and drops the two output on/off
		/// flags. A RefSyncSettings without RefInput is skipped.
		/// </summary>
		private static void ConvertFrom4095To4096(XmlDocument doc)
		{
			// changed None to Internal
			foreach (XmlElement node in doc.SelectNodes("//RefSyncSettings"))
			{
				XmlNode refInput = node.SelectSingleNode("RefInput");
				if (refInput != null && refInput.InnerText.Equals("None"))
				{
					refInput.InnerText = "Internal";
				}
			}

			// removed SyncOutOn
			SchemaTransformerHelper.DeleteNodes(doc, "//RefSyncSettings/SyncOutOn");

			// removed RefOutOn
			SchemaTransformerHelper.DeleteNodes(doc, "//RefSyncSettings/RefOutOn");
		}

		/// <summary>
		/// Folds each nested sweep's separate JitterSweepSettings into the sweep itself.
		/// </summary>
		private static void ConvertFrom4094To4095(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//NestedSweepSettings"))
			{
				XmlNode jitterSettings = node.SelectSingleNode("JitterSweepSettings");
				XmlNode source2 = node.SelectSingleNode("Source2");
				if (source2 != null && source2.InnerText == "Jitter")
				{
					XmlNode param = jitterSettings.SelectSingleNode("Parameter");
					// Appends the jitter parameter to the source name. For example, "Jitter" plus
					// "Level" gives "JitterLevel", which 4096→4097 later splits by unit.
					source2.InnerText += param.InnerText;

					XmlNode nestedParam = node.SelectSingleNode("BenchModeSweepParams");
					string originalName = nestedParam.Attributes["Name"].Value;
					XmlNode jitterParam = jitterSettings.SelectSingleNode("BenchModeSweepParams");
					// The jitter sweep range overwrites the nested one, but the nested element's
					// own Name attribute is saved beforehand and restored afterward.
					SchemaTransformerHelper.CopyElementContents(nestedParam, jitterParam);
					nestedParam.Attributes["Name"].Value = originalName;

					// The grandparent is checked to see whether this nested sweep sits inside a
					// BenchMode. Only then is the signal path's jitter level unit forced to
					// "JitterUI" for a level sweep.
					XmlNode bench = node.ParentNode.ParentNode;
					if (param.InnerText == "Level" && bench != null && bench.Name == "BenchMode")
					{
						XmlNode parentJitter = bench.SelectSingleNode("SignalPaths/SignalPathListElements/SignalPath/ContextCollection/MeasurementContextCollectionElements/SignalPathSetup/JitterSettings");
						if (parentJitter != null)
						{
							parentJitter.SelectSingleNode("JitterLevelUnit").InnerText = "JitterUI";
						}
					}
				}
				// JitterSweepSettings is removed from every NestedSweepSettings, whatever its
				// Source2 value, so each one must contain it.
				node.RemoveChild(jitterSettings);
			}
		}
	}
}
