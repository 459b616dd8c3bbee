/*
 * Upgrades a project XML document by one schema major version per call, for majors 314 through
 * 355, editing the XmlDocument in place. TransformVersion reads state.Version.Major and runs the
 * matching ConvertFrom step; majors 333–335, 343–346 and 352 need no edits and fall through. The
 * steps share a few helpers: InsertResultsList and MoveResultsToList gather result elements into
 * ResultsCollection/ResultsListElements, and SortResults reorders those lists using
 * MeasurementResultOrder through the static ResultComparer. Later steps expect the shapes that
 * earlier steps create, for example the GUIDs and ResultsDag added at 332, the ActiveResultIndex
 * later moved at 340, and the nested MeterDataConfig that 341 creates and 342 reshapes.
 */
using System;
using System.Text;
using System.Linq;
using System.Xml;
using System.Collections.Generic;
using DalleVex.API;
using static DalleVex.FenmeVio.State.Facade.OmManager;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Wave;

namespace DalleVex.FenmeVio.UserModel.Schema
{
	/// <summary>
	/// Transformer for majors MinVer to MaxVer. Each private ConvertFrom method takes the whole
	/// document and changes only the element types it queries by name.
	/// </summary>
	internal class SchemaTransformer_Version_2_6 : SchemaTransformerBase
	{
		/// <summary>
		/// Element names treated as results when the 320 and 321 steps move results into lists. The
		/// 319 step uses a shorter local list that lacks CrossTalkOne, RelativeLevel and
		/// LevelAndDistortion.
		/// </summary>
		private static readonly string[] allResultNames = {
				"Meter",
				"DistProdResult",
				"ResultBase",
				"MonitorDataResultConfig",
				"ImdResult",
				"ImdResultWithName",
				"ImdMeter",
				"TimedomainResult",
				"DataResultConfig",
				"DigitalMetaDataResultKind",
				"DeviationMeter",
				"CrossTalkOne",
				"RelativeLevel",
				"LevelAndDistortion",
		};

		#region Result ordering

		/// <summary>
		/// Pairs a measurement element name with the Name attribute values of its results, in
		/// display order. It is used only by the sort in the 332 case.
		/// </summary>
		private struct ResultOrderItem
		{
			public readonly string MeasurementXmlName;
			public readonly List<string> ResultOrder;

			public ResultOrderItem(string measXmlName, string[] resultOrder)
			{
				MeasurementXmlName = measXmlName;
				ResultOrder = new List<string>(resultOrder);
			}
		}

		/// <summary>
		/// Result orders applied once, after ConvertFrom332To333. If a result's Name is not in its
		/// measurement's list, IndexOf gives -1, so that result sorts ahead of every listed one.
		/// </summary>
		private static readonly ResultOrderItem[] MeasurementResultOrder = {
			new ResultOrderItem("SignalPathSetup", new[] {
				"RmsLevelMeter"
				}),
			new ResultOrderItem("SignalPathDiagnostics", new[] {
				"RmsLevelMeter",
				"ThdNRatioMeter",
				"Scope",
				"FFTSpectrum",
				"Bits",
				"ErrorRateMeter"
				}),
			new ResultOrderItem("ReferenceLevels", new[] {
				"RmsLevelMeter",
				"ThdNRatioMeter"
				}),
			new ResultOrderItem("AcousticResponse", new[] {
				"EnergyTimeCurve",
				"ImpulseResponseWithWindow",
				"LevelVsFrequency",
				"GainVsFrequency",
				"RelativeLevel",
				"DeviationMeter",
				"DelayMeter",
				"PhaseVsFrequency",
				"GroupDelayVsFrequency",
				"LevelAndDistortion",
				"ThdRatioVsFrequency",
				"ThdLevelVsFrequency",
				"DistortionProductRatioVsFrequency",
				"DistortionProductLevelVsFrequency",
				"AcquiredWaveform"
				}),
			new ResultOrderItem("CmrrMeasurement", new[] {
				"CmrrMeter"
				}),
			new ResultOrderItem("CmrrIecMeasurement", new[] {
				"CmrrIecMeter",
				"CmrrPin2Meter",
				"CmrrPin3Meter"
				}),
			new ResultOrderItem("Chirp", new[] {
				"LevelVsFrequency",
				"GainVsFrequency",
				"RelativeLevel",
				"DeviationMeter",
				"PhaseVsFrequency",
				"ThdRatioVsFrequency",
				"ThdLevelVsFrequency",
				"DistortionProductRatioVsFrequency",
				"DistortionProductLevelVsFrequency",
				"Crosstalk",
				"CrosstalkAllToOne",
				"GroupDelayVsFrequency",
				"ImpulseResponse",
				"AcquiredWaveform"
				}),
			new ResultOrderItem("CrosstalkChannelSweep", new[] {
				"CrosstalkMeter"
				}),
			new ResultOrderItem("CrosstalkAllToOne", new[] {
				"CrosstalkMeter"
				}),
			new ResultOrderItem("Crosstalk", new[] {
				"CrosstalkMeter"
				}),
			new ResultOrderItem("DcMeasurement", new[] {
				"DCLevelMeter"
				}),
			new ResultOrderItem("DelayCalibration", new[] {
				"GroupDelayMeter"
				}),
			new ResultOrderItem("DigitalErrorRate", new[] {
				"AverageErrorRate",
				"InstantaneousErrorRate",
				"TotalErrors",
				"CumulativeErrors"
				}),
			new ResultOrderItem("DimMeasurement", new[] {
				"DimRatioMeter",
				"DimDistortionProductRatio"
				}),
			new ResultOrderItem("SteppedDimSweep", new[] {
				"DimRatioVsLevel",
				"DimRatioVsMeasuredLevel"
				}),
			new ResultOrderItem("DynamicRangeMeasurement", new[] {
				"DynamicRange"
				}),
			new ResultOrderItem("FrequencyMeasurement", new[] {
				"FrequencyMeter"
				}),
			new ResultOrderItem("FrequencyResponseMeasurement", new[] {
				"LevelVsFrequency",
				"GainVsFrequency",
				"RelativeLevel",
				"DeviationMeter"
				}),
			new ResultOrderItem("ImdMeasurement", new[] {
				"ImdRatioMeter",
				"DistortionProductRatioMeter"
				}),
			new ResultOrderItem("SteppedImdSweep", new[] {
				"ImdRatioVsLevel",
				"ImdRatioVsMeasuredLevel"
				}),
			new ResultOrderItem("SinglePointPhaseMeasurement", new[] {
				"PhaseMeter"
				}),
			new ResultOrderItem("LevelMeasurement", new[] {
				"RmsLevelMeter",
				"GainMeter"
				}),
			new ResultOrderItem("MaxOutput", new[] {
				"RmsLevelMeter",
				"ThdNLevelMeter",
				"ThdNRatioMeter"
				}),
			new ResultOrderItem("MaxOutputBurst", new[] {
				"RmsLevelMeter",
				"ThdNLevelMeter",
				"ThdNRatioMeter"
				}),
			new ResultOrderItem("MeasurementRecorder", new[] {
				"LevelVsTime",
				"GainVsTime",
				"PhaseVsTime",
				"ThdNRatioVsTime",
				"ThdNLevelVsTime",
				"DcLevelVsTime",
				"FrequencyVsTime"
				}),
			new ResultOrderItem("MetadataLog", new[] {
				"Metadata"
				}),
			new ResultOrderItem("Multitone", new[] {
				"LevelVsFrequency",
				"GainVsFrequency",
				"RelativeLevel",
				"DeviationMeter"
				}),
			new ResultOrderItem("NoiseMeasurement", new[] {
				"RmsLevelMeter"
				}),
			new ResultOrderItem("MOLSweep", new[] {
				"LevelVsFrequency",
				"ThdNLevelVsFrequency",
				"ThdNRatioVsFrequency",
				}),
			new ResultOrderItem("ScopeFft", new[] {
				"Scope",
				"FFTSpectrum"
				}),
			new ResultOrderItem("SnrMeasurement", new[] {
				"SignalToNoiseMeter"
				}),
			new ResultOrderItem("SteppedFrequencySweep", new[] {
				"LevelVsFrequency",
				"GainVsFrequency",
				"RelativeLevel",
				"DeviationMeter",
				"PhaseVsFrequency",
				"ThdNRatioVsFrequency",
				"ThdNLevelVsFrequency"
				}),
			new ResultOrderItem("LevelAndDistortionVsAmplSweep", new[] {
				"LevelVsAmplitude",
				"GainVsAmplitude",
				"Linearity",
				"ThdNRatioVsAmplitude",
				"ThdNLevelVsAmplitude",
				"ThdNRatioVsMeasuredLevel",
				"ThdNLevelVsMeasuredLevel"
				}),
			new ResultOrderItem("DistortionMeasurement", new[] {
				"ThdNRatioMeter",
				"ThdNLevelMeter",
				"DistortionProductRatioMeter",
				"DistortionProductLevelMeter"
				})
		};

		/// <summary>
		/// Together with MaxVer, this bounds the majors this transformer claims. The switch in
		/// TransformVersion has a case for each value in this range.
		/// </summary>
		public override int MinVer => 314;
		public override int MaxVer => 355;

		/// <summary>
		/// The comparison reads its order from a static field instead of a closure. SortResults
		/// must therefore assign CurrentResultOrder before calling Sort, and it clears the field
		/// afterwards.
		/// </summary>
		private static class ResultComparer
		{
			public static IList<string> CurrentResultOrder;
			public static int CompareResults(XmlNode node1, XmlNode node2)
			{
				// Both nodes must carry a Name attribute; otherwise Attributes["Name"] is null and
				// .Value throws. Example with order {Scope, FFTSpectrum}: Scope gives 0,
				// FFTSpectrum gives 1, and an unlisted name gives -1, so it goes first. List.Sort
				// is not stable, so nodes with equal indexes, such as two unlisted results, can
				// swap places.
				var index1 = CurrentResultOrder.IndexOf(node1.Attributes["Name"].Value);
				var index2 = CurrentResultOrder.IndexOf(node2.Attributes["Name"].Value);

				if (index1 == index2)
				{
					return 0;
				}
				if (index1 < index2)
				{
					return -1;
				}
				return 1;
			}
		}

		#endregion

		/// <summary>
		/// Runs exactly one version step, chosen by the major number. A major outside the cases
		/// leaves the document unchanged.
		/// </summary>
		public override void TransformVersion(ProjectFileState state, IList<int> alreadyConverted, ProjectConversionLogMessageHandler transformWarningDel)
		{
			var doc = state.XmlDoc;
			switch (state.Version.Major)
			{
				case 314: ConvertFrom314To315(doc); break;
				case 315: ConvertFrom315To316(doc); break;
				case 316: ConvertFrom316To317(doc); break;
				case 317: ConvertFrom317To318(doc); break;
				case 318: ConvertFrom318To319(doc); break;
				case 319: ConvertFrom319To320(doc); break;
				case 320: ConvertFrom320To321(doc); break;
				case 321: ConvertFrom321To322(doc); break;
				case 322: ConvertFrom322To323(doc); break;
				case 323: ConvertFrom323To324(doc); break;
				case 324: ConvertFrom324To325(doc); break;
				case 325: ConvertFrom325To326(doc); break;
				case 326: ConvertFrom326To327(doc); break;
				case 327: ConvertFrom327To328(doc); break;
				case 328: ConvertFrom328To329(doc); break;
				case 329: ConvertFrom329To330(doc); break;
				case 330: ConvertFrom330To331(doc); break;
				case 331: ConvertFrom331To332(doc); break;
				// Order matters here. GUIDs and DAGs are added first, then each list is sorted,
				// and only then is ActiveMeasurement turned into an index, so the index points at
				// the result's position after sorting.
				case 332:
					ConvertFrom332To333(doc);
					// Sort the result lists according to the order defined in the metadata.
					foreach (var item in MeasurementResultOrder)
					{
						// The "//" prefix finds the measurement at any depth, so nested or
						// repeated measurements are sorted too.
						foreach (XmlElement measEl in doc.SelectNodes("//" + item.MeasurementXmlName))
						{
							// Every matching measurement must already have
							// ResultsCollection/ResultsListElements, which the 315, 318 and
							// 319–321 steps create through InsertResultsList. A null list would
							// make SortResults throw.
							var measResults = measEl.SelectSingleNode("ResultsCollection/ResultsListElements");
							SortResults(measResults, item.ResultOrder);
						}
					}
					// Replace ActiveMeasurement with ActiveResultIndex
					ReplaceActiveMeasurementNode(doc);
					break;

				case 333:
				case 334:
				case 335:
					break;

				case 336: ConvertFrom336To337(doc); break;
				case 337: ConvertFrom337To338(doc); break;
				case 338: ConvertFrom338To339(doc); break;
				case 339: ConvertFrom339To340(doc); break;
				case 340: ConvertFrom340To341(doc); break;
				case 341: ConvertFrom341To342(doc); break;
				case 342: ConvertFrom342To343(doc); break;

				case 343:
				case 344:
				case 345:
				case 346:
					break;

				case 347: ConvertFrom347To348(doc); break;
				case 348: ConvertFrom348To349(doc); break;
				case 349: ConvertFrom349to350(doc); break;
				case 350: ConvertFrom350to351(doc); break;
				case 351: ConvertFrom351To352(doc); break;

				case 352: break;

				case 353: ConvertFrom353To354(doc); break;
				case 354: ConvertFrom354To355(doc); break;
				case 355: Convertfrom355To356(doc); break;
			}
		}

		#region Transforms

		/// <summary>
		/// The template is parsed once from the resource. CopyElement then makes a separate copy
		/// for doc for each Settling it finds, and that copy is placed as the Settling's next
		/// sibling.
		/// </summary>
		private static void Convertfrom355To356(XmlDocument doc)
		{
			var template = new XmlDocument();
			template.LoadXml(UserModelResources.Schema356_DimLevelSettling);

			foreach (XmlElement settling in doc.SelectNodes("//SteppedDimSweep/Settling"))
			{
				settling.ParentNode.InsertAfter(
					SchemaTransformerHelper.CopyElement(template.DocumentElement, doc),
					settling);
			}
		}

		/// <summary>
		/// Rewrites the text of every Function element anywhere in the document. Values not listed
		/// are written back unchanged, so only the four legacy names change.
		/// </summary>
		private static void ConvertFrom354To355(XmlDocument doc)
		{
			foreach (XmlElement func in doc.SelectNodes("//Function"))
			{
				string newName;
				switch (func.InnerText)
				{
					// "Average" => "GeometricMean"
					case "Average":
						newName = "GeometricMean";
						break;

					// "Median" => "Mean"
					case "Median":
						newName = "Mean";
						break;

					// "MaxDiffFromAverage" => "MaxDiffFromGeometricMean"
					case "MaxDiffFromAverage":
						newName = "MaxDiffFromGeometricMean";
						break;

					// "MaxDiffFromMedian" => "MaxDiffFromMean"
					case "MaxDiffFromMedian":
						newName = "MaxDiffFromMean";
						break;

					default:
						newName = func.InnerText;
						break;
				}
				func.InnerText = newName;
			}
		}

		/// <summary>
		/// On an empty MeterCompareResult, FirstChild is null, and InsertBefore with a null
		/// reference node appends, so Reference still ends up as the only child.
		/// </summary>
		private static void ConvertFrom353To354(XmlDocument doc)
		{
			// Populate new <Reference /> property.
			foreach (XmlElement calcEl in doc.SelectNodes("//MeterCompareResult"))
			{
				var refEl = SchemaTransformerHelper.MakeSimpleElement(doc, "Reference", "Constant");
				calcEl.InsertBefore(refEl, calcEl.FirstChild);
			}
		}

		/// <summary>
		/// Replaces the Acmod and LfeOn children with one Description element that is appended
		/// last. Both children must exist, or SelectSingleNode returns null and reading InnerText
		/// throws. The deletions run after the loop, so every element's values are read before any
		/// are removed.
		/// </summary>
		private static void ConvertFrom351To352(XmlDocument doc)
		{
			foreach (XmlElement element in doc.SelectNodes("//DolbyDigitalFileInfo"))
			{
				var acmodXml = element.SelectSingleNode("Acmod").InnerText;
				var acmod = XmlProtectedDocument.ParseInt(acmodXml);

				var lfeOnXml = element.SelectSingleNode("LfeOn").InnerText;
				var lfeOn = XmlProtectedDocument.ParseBool(lfeOnXml);

				// The integer is cast to the ACMOD enum and its resource text is the base. Trace:
				// acmod 7 with LfeOn true gives that text + ".1" + " (5.1)". With LfeOn false,
				// only the resource text remains.
				var acmodAndLfeOn = ResourceService.GetString((ACMOD)acmod);
				if (lfeOn)
					acmodAndLfeOn += ".1";
				if (acmod == 7 && lfeOn)
					acmodAndLfeOn += " (5.1)";

				var descNode = SchemaTransformerHelper.MakeSimpleElement(doc, "Description", acmodAndLfeOn);
				element.AppendChild(descNode);
			}

			SchemaTransformerHelper.DeleteNodes(doc, new[] { "//DolbyDigitalFileInfo/Acmod" });
			SchemaTransformerHelper.DeleteNodes(doc, new[] { "//DolbyDigitalFileInfo/LfeOn" });
		}

		/// <summary>
		/// For each AcousticResponse whose Smoothing is not "None", adds a SmoothedResult after
		/// every eligible result, plus a ResultDag entry from the original's GUID to the new one.
		/// This relies on the GUID attribute and ResultsDag element added in ConvertFrom332To333.
		/// </summary>
		private static void ConvertFrom350to351(XmlDocument doc)
		{
			// Adds Result Dags for smoothed results
			foreach (XmlElement result in doc.SelectNodes("//AcousticResponse"))
			{
				var graphSmoothing = result.SelectSingleNode("Smoothing").InnerText;
				if (graphSmoothing != "None")
				{
					var resultsList = result.SelectSingleNode("ResultsCollection/ResultsListElements");
					var resultsDag = result.SelectSingleNode("ResultsCollection/ResultsDag");

					// The eligible results are collected before anything is inserted, so the new
					// SmoothedResult siblings are never picked up and smoothed again.
					var resultsToSmooth = new List<XmlElement>();
					// In XPath, @Name!='X' is false when the Name attribute is missing. Elements
					// without a Name are therefore skipped, along with DeviationMeter and Meter
					// elements and the three named time-domain results.
					foreach (XmlElement el in resultsList.SelectNodes("node()[name()!='DeviationMeter' and name()!='Meter' and @Name!='EnergyTimeCurve' and @Name!='ImpulseResponseWithWindow' and @Name!='AcquiredWaveform']"))
						resultsToSmooth.Add(el);

					foreach (var originalResult in resultsToSmooth)
					{
						var newResult = doc.CreateElement("SmoothedResult");
						newResult.SetAttribute("Name", "Smooth");
						var newGuid = Guid.NewGuid().ToString();
						newResult.SetAttribute("GUID", newGuid);
						// Each original must have CheckedState, ReportInfo, Graph,
						// NumberOfGraphPoints, GraphChannels, GraphLimits and InterpolationOn; a
						// missing one makes CloneNode throw on null. Deep clones keep the
						// original's settings untouched, and the append order fixes the child
						// layout of the SmoothedResult.
						newResult.AppendChild(originalResult.SelectSingleNode("CheckedState").CloneNode(true));
						newResult.AppendChild(originalResult.SelectSingleNode("ReportInfo").CloneNode(true));
						newResult.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "CustomName", ""));
						newResult.AppendChild(originalResult.SelectSingleNode("Graph").CloneNode(true));
						newResult.AppendChild(originalResult.SelectSingleNode("NumberOfGraphPoints").CloneNode(true));
						newResult.AppendChild(originalResult.SelectSingleNode("GraphChannels").CloneNode(true));
						newResult.AppendChild(originalResult.SelectSingleNode("GraphLimits").CloneNode(true));
						newResult.AppendChild(originalResult.SelectSingleNode("InterpolationOn").CloneNode(true));

						newResult.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Smoothing", graphSmoothing));

						// Inserting directly after the source keeps each smoothed result next to
						// the result it derives from in the list.
						resultsList.InsertAfter(newResult, originalResult);

						// Source is the original's GUID and Target is the new one, so the DAG
						// records that the smoothed result is computed from the original.
						var dagEl = doc.CreateElement("ResultDag");
						dagEl.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Target", newGuid));
						dagEl.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Source", originalResult.GetAttribute("GUID")));
						resultsDag.AppendChild(dagEl);
					}
				}
			}
		}

		private static string GetMeasurementName(string resultName)
		{
			switch (resultName)
			{
				case "LevelVsFrequency":
					return "Level";
				case "RelativeLevel":
					return "Relative Level";
				case "PhaseVsFrequency":
					return "Phase";
				case "GroupDelayVsFrequency":
					return "Group Delay";
				case "LevelAndDistortion":
					return "Level and Distortion";
				case "ThdRatioVsFrequency":
					return "THD+N Ratio";
				case "ThdLevelVsFrequency":
					return "THD+N Level";
				case "DistortionProductRatioVsFrequency":
					return "Distortion Product Ratio";
				case "DistortionProductLevelVsFrequency":
					return "Distortion Product Level";

				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// AllChannels becomes the OR of the Bool flags under SelectedChs. For example, [false,
		/// true, false] gives true, while no children or all false gives false. The new element
		/// goes just before SelectedChs.
		/// </summary>
		private static void ConvertFrom349to350(XmlDocument doc)
		{
			foreach (XmlElement tc in doc.SelectNodes("//TraceConfig"))
			{
				var allChs = false;
				var selectedChs = tc.SelectSingleNode("SelectedChs");

				// Walk the children, looking for any true
				foreach (XmlElement bool_element in selectedChs.ChildNodes)
				{
					allChs |= XmlProtectedDocument.ParseBool(bool_element.InnerText);
				}

				var allChsEl = SchemaTransformerHelper.MakeSimpleElement(doc, "AllChannels", XmlProtectedDocument.BoolToXmlString(allChs));

				selectedChs.ParentNode.InsertBefore(allChsEl, selectedChs);
			}
		}

		/// <summary>
		/// Sets the Name attribute of each element from its element type, for example
		/// SmoothedResult gets "Smooth". The default branch cannot be reached, because typeName
		/// only ever comes from the four-entry array.
		/// </summary>
		private static void ConvertFrom348To349(XmlDocument doc)
		{
			var typeNames = new[] { "SmoothedResult", "XYStatisticalResult", "MeterStatisticalResult", "NormalizedResult" };
			foreach (var typeName in typeNames)
			{
				foreach (XmlElement el in doc.SelectNodes("//" + typeName))
				{
					string newName;
					switch (typeName)
					{
						case "SmoothedResult": newName = "Smooth"; break;
						case "XYStatisticalResult": newName = "XYStatistics"; break;
						case "MeterStatisticalResult": newName = "MeterStatistics"; break;
						case "NormalizedResult": newName = "Normalize"; break;
						default: throw new ArgumentException();
					}

					el.SetAttribute("Name", newName);
				}
			}
		}

		/// <summary>
		/// AppendChild moves the existing Offset element into the new params wrapper instead of
		/// copying it. The wrapper gets GainDisplayUnit "dB" and Gain 0 and is then appended at the
		/// end of the offset result.
		/// </summary>
		private static void ConvertFrom347To348(XmlDocument doc)
		{
			foreach (XmlElement el in doc.SelectNodes(
				SchemaTransformerHelper.BuildOrQuery(new[] { "//OffsetResult", "//MeterOffsetResult" })))
			{
				var offsetParams = SchemaTransformerHelper.MakeNamedElement(doc, "OffsetParams", "Params");

				offsetParams.AppendChild(el.SelectSingleNode("Offset"));
				offsetParams.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "GainDisplayUnit", "dB"));
				offsetParams.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Gain", XmlProtectedDocument.DoubleToXmlString(0)));
				el.AppendChild(offsetParams);
			}
		}

		/// <summary>
		/// The matches are copied into a list first because each pass renames and rewraps the
		/// parent, which would change what the query returns.
		/// </summary>
		private static void ConvertFrom342To343(XmlDocument doc)
		{
			var els = doc.SelectNodes("//MeterDataConfig/MeterDataConfig");

			var nodes = new List<XmlNode>();
			foreach (XmlNode node in els)
			{
				nodes.Add(node);
			}

			foreach (XmlElement el in nodes)
			{
				// InsertAfter with a null reference node inserts at the beginning, so Name becomes
				// the inner MeterDataConfig's first child.
				el.InsertAfter(
					SchemaTransformerHelper.MakeSimpleElement(doc, "Name", ResourceService.GetString(ResourceString.DefaultDataConfigName)),
					null);

				// The outer MeterDataConfig, the one that holds the configs, is renamed. The
				// returned element is then wrapped in a new DataConfigs element placed where it
				// stood.
				var config = SchemaTransformerHelper.RenameNode(el.ParentNode, "MeterDataConfigArray", false);

				var dataConfigs = doc.CreateElement("DataConfigs");
				config.ParentNode.InsertAfter(dataConfigs, config);
				dataConfigs.AppendChild(config);
			}
		}

		/// <summary>
		/// The default content has its own MeterDataConfig root and is placed inside a new
		/// MeterDataConfig, so the result is nested MeterDataConfig/MeterDataConfig. This is the
		/// shape the 342 step later selects and restructures.
		/// </summary>
		private static void ConvertFrom341To342(XmlDocument doc)
		{
			var defaultConfig = "<MeterDataConfig><AllChannels>true</AllChannels><SelectedChs>" +
				StringConcat(Enumerable.Repeat("<Bool>true</Bool>", 16)) +
				"</SelectedChs><AcqSelType>MostRecent</AcqSelType><SpecificAcq>-1</SpecificAcq></MeterDataConfig>";

			foreach (XmlElement el in doc.SelectNodes("//MeterStatisticalResult"))
			{
				var newEl = doc.CreateElement("MeterDataConfig");
				newEl.InnerXml = defaultConfig;
				el.AppendChild(newEl);
			}
		}

		/// <summary>
		/// Each ActiveResultIndex is copied as CurrentIndex into its sibling ResultsCollection, and
		/// all originals are deleted afterwards. A measurement without a ResultsCollection sibling
		/// makes AppendChild on null throw.
		/// </summary>
		private static void ConvertFrom340To341(XmlDocument doc)
		{
			foreach (XmlElement el in doc.SelectNodes("//ActiveResultIndex"))
			{
				var newActiveResultIndx = SchemaTransformerHelper.CopyElement(el, doc, "CurrentIndex");
				var resultsEl = el.SelectSingleNode("../ResultsCollection");
				resultsEl.AppendChild(newActiveResultIndx);
			}

			SchemaTransformerHelper.DeleteNodes(doc, new[] { "//ActiveResultIndex" });
		}

		/// <summary>
		/// Names each TraceConfig "Data1", "Data2" and so on, restarting at 1 for every
		/// TraceConfigArray. Each config also gets a SelectedTraces list with one true entry as its
		/// last child, because InsertAfter after LastChild appends.
		/// </summary>
		private static void ConvertFrom339To340(XmlDocument doc)
		{
			foreach (XmlElement configArrayEl in doc.SelectNodes("//TraceConfigArray"))
			{
				var i = 1;
				foreach (XmlElement configEl in configArrayEl.SelectNodes("TraceConfig"))
				{
					var nameEl = doc.CreateElement("Name");
					nameEl.InnerText = "Data" + i;
					configEl.InsertBefore(nameEl, configEl.FirstChild);
					++i;

					// Add the initial SelectedTraces value so it's output in
					// the same order it's read.
					var selectedTracesEl = doc.CreateElement("SelectedTraces");
					var firstTraceEl = doc.CreateElement("Bool");
					firstTraceEl.InnerText = "true";
					selectedTracesEl.AppendChild(firstTraceEl);
					configEl.InsertAfter(selectedTracesEl, configEl.LastChild);
				}
			}
		}

		/// <summary>
		/// Removes every element of this name anywhere in the document, with no replacement.
		/// </summary>
		private static void ConvertFrom338To339(XmlDocument doc)
		{
			SchemaTransformerHelper.DeleteNodes(doc, new[] { "//ChannelArrayByConnector_ChannelEnabledKind" });
		}

		/// <summary>
		/// Joins the strings in order. It is used to repeat the per-channel Bool entry 16 times.
		/// </summary>
		private static string StringConcat(IEnumerable<string> strings)
		{
			var sb = new StringBuilder();
			foreach (var s in strings)
			{
				sb.Append(s);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Gives each XYStatisticalResult a default trace config: all acquisitions, SpecificAcq -1,
		/// and 16 channels selected. It is placed after Function, or first when there is no
		/// Function, because InsertAfter with null inserts at the beginning. The 339 step later
		/// names these TraceConfig entries and extends them.
		/// </summary>
		private static void ConvertFrom337To338(XmlDocument doc)
		{
			var baseConfig = "<TraceConfigs><TraceConfigArray><TraceConfig><AcqSelType>All</AcqSelType><SpecificAcq>-1</SpecificAcq><SelectedChs>" +
				StringConcat(Enumerable.Repeat("<Bool>true</Bool>", 16)) +
				"</SelectedChs></TraceConfig></TraceConfigArray></TraceConfigs>";

			foreach (XmlElement el in doc.SelectNodes("//XYStatisticalResult"))
			{
				var traceConfig = SchemaTransformerHelper.MakeNamedElement(doc, "TraceConfigKind", "TraceConfig");
				traceConfig.InnerXml = baseConfig;

				el.InsertAfter(traceConfig, el.SelectSingleNode("Function"));
			}
		}

		/// <summary>
		/// Adds a LeftAxis config with fixed defaults to the graphs of meters, meter statistics and
		/// deviation meters. It goes before the existing AxisConfig, or at the end when there is
		/// none, since InsertBefore with null appends.
		/// </summary>
		private static void ConvertFrom336To337(XmlDocument doc)
		{
			var baseConfig = "<DisplayUnit>None</DisplayUnit><UserLog>false</UserLog><UserMin>-0.75</UserMin><UserMax>" +
				XmlProtectedDocument.DoubleToXmlString(7.75) + "</UserMax><FixedRange>0.0</FixedRange><Zoomed>false</Zoomed><ZoomWasAuto>false</ZoomWasAuto><AutoScale>false</AutoScale><TitleVisible>false</TitleVisible><TitleAuto>false</TitleAuto><TitleText/><AxisCursor Name=\"Cursor\"><IsVisible>false</IsVisible><Position1>0.0</Position1><Position2>0.0</Position2></AxisCursor>";

			var query = SchemaTransformerHelper.BuildOrQuery(new[] { "//Meter/Graph", "//MeterStatisticalResult/Graph", "//DeviationMeter/Graph" });
			foreach (XmlElement el in doc.SelectNodes(query))
			{
				var axisConfig = SchemaTransformerHelper.MakeNamedElement(doc, "AxisConfig", "LeftAxis");
				axisConfig.InnerXml = baseConfig;

				el.InsertBefore(axisConfig, el.SelectSingleNode("AxisConfig"));
			}
		}

		/// <summary>
		/// Adds a ResultsDag as the first child of every ResultsCollection. Each result gets a new
		/// GUID attribute and a ResultDag entry that holds only a Target. Entries with a Source are
		/// added later, in ConvertFrom350to351.
		/// </summary>
		private static void ConvertFrom332To333(XmlDocument doc)
		{
			// Add ResultDag nodes
			foreach (XmlElement el in doc.SelectNodes("//ResultsCollection"))
			{
				var resultDagList = doc.CreateElement("ResultsDag");

				var childResults = el.SelectNodes("ResultsListElements/*");
				foreach (XmlElement child in childResults)
				{
					var g = Guid.NewGuid();
					child.SetAttribute("GUID", g.ToString());

					var childDag = doc.CreateElement("ResultDag");
					var target = doc.CreateElement("Target");
					target.InnerText = g.ToString();
					childDag.AppendChild(target);

					resultDagList.AppendChild(childDag);
				}

				el.InsertBefore(resultDagList, el.FirstChild);
			}

			// Add GUIDs to time domain monitors and their meters
			((XmlElement)doc.SelectSingleNode("//TimeDomainMonitor/DataResultConfig")).SetAttribute("GUID", Guid.NewGuid().ToString());
			foreach (XmlElement meter in doc.SelectNodes("//TimeDomainMonitor/Meter"))
				meter.SetAttribute("GUID", Guid.NewGuid().ToString());

			// Add GUIDs to freq domain results
			((XmlElement)doc.SelectSingleNode("//FreqDomainMonitor/DataResultConfig")).SetAttribute("GUID", Guid.NewGuid().ToString());
		}

		/// <summary>
		/// Adds InterpolationOn "true" right after GraphLimits where the parent has none, then
		/// renames every TimedomainResult to DataResultConfig.
		/// </summary>
		private static void ConvertFrom331To332(XmlDocument doc)
		{
			foreach (XmlNode limits in doc.SelectNodes("//GraphLimits"))
			{
				var parent = limits.ParentNode;

				var interpOn = parent.SelectSingleNode("InterpolationOn");
				if (interpOn == null)
				{
					interpOn = SchemaTransformerHelper.MakeSimpleElement(doc, "InterpolationOn", "true");
					parent.InsertAfter(interpOn, limits);
				}
			}

			foreach (XmlElement sweep in doc.SelectNodes("//TimedomainResult"))
			{
				SchemaTransformerHelper.RenameNode(sweep, "DataResultConfig", false);
			}
		}

		/// <summary>
		/// Moves each result's Graph right after CustomName and lifts GraphChannels out of Graph to
		/// sit after NumberOfGraphPoints. For meter-like elements, it then builds a Graph from
		/// their loose title, axes and annotations.
		/// </summary>
		private static void ConvertFrom330To331(XmlDocument doc)
		{
			var query = new[] {
					"//CrossTalkOne",
					"//LevelAndDistortion",
					"//DataResultConfig",
					"//TimedomainResult",
					"//MonitorDataResultConfig",
					"//RelativeLevel",
					"//Linearity",
					"//DistProdResult",
				};

			foreach (XmlNode result in doc.SelectNodes(SchemaTransformerHelper.BuildOrQuery(query)))
			{
				var graph = result.SelectSingleNode("Graph");
				result.InsertAfter(graph, result.SelectSingleNode("CustomName"));

				// Move the channels
				var channels = graph.SelectSingleNode("GraphChannels");
				// Once the graph has moved, graph.ParentNode is the result itself. When
				// NumberOfGraphPoints is missing, InsertAfter with null puts GraphChannels first.
				graph.ParentNode.InsertAfter(channels, graph.ParentNode.SelectSingleNode("NumberOfGraphPoints"));
			}

			query = new[] {
					"//Meter",
					"//DeviationMeter",
					"//DigitalMetaDataResultKind",
				};

			// Each meter needs GraphTitle, at least one AxisConfig and Annotations, because null
			// from SelectSingleNode makes AppendChild or the attribute access throw.
			foreach (XmlNode meter in doc.SelectNodes(SchemaTransformerHelper.BuildOrQuery(query)))
			{
				var graph = SchemaTransformerHelper.MakeNamedElement(doc, "Graph", "Graph");

				graph.AppendChild(meter.SelectSingleNode("GraphTitle"));
				graph.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "LegendVisible", "false"));

				var xAxis = meter.SelectSingleNode("AxisConfig");
				xAxis.Attributes["Name"].Value = "XAxis";
				graph.AppendChild(xAxis);

				// The same query is asked again on purpose. The first AxisConfig has already been
				// moved into graph, so this finds a second one if the meter has it. Two axes
				// become XAxis and LeftAxis; a single axis becomes XAxis only.
				var axisConfig = meter.SelectSingleNode("AxisConfig");
				if (axisConfig != null)
				{
					axisConfig.Attributes["Name"].Value = "LeftAxis";
					graph.AppendChild(axisConfig);
				}

				graph.AppendChild(meter.SelectSingleNode("Annotations"));

				meter.InsertAfter(graph, meter.SelectSingleNode("CustomName"));
			}
		}

		/// <summary>
		/// Removes each GraphFont that is a direct child of any Graph.
		/// </summary>
		private static void ConvertFrom329To330(XmlDocument doc)
		{
			foreach (XmlNode node in doc.SelectNodes("//Graph/GraphFont"))
			{
				node.ParentNode.RemoveChild(node);
			}
		}

		/// <summary>
		/// Appends suffixes to old result names. For example, DataResultConfig GroupDelay becomes
		/// GroupDelayVsFrequency, DistProdResult DistortionProductRatio becomes
		/// DistortionProductRatioMeter, and Meter GroupDelay becomes GroupDelayMeter. Finally every
		/// named Graph gets the plain name "Graph".
		/// </summary>
		private static void ConvertFrom328To329(XmlDocument doc)
		{
			foreach (XmlNode drc in doc.SelectNodes("//DataResultConfig[@Name='GroupDelay' or @Name='DistortionProductLevel' or @Name='DistortionProductRatio']"))
			{
				drc.Attributes["Name"].Value = drc.Attributes["Name"].Value + "VsFrequency";
			}

			// ImdResultWithName is renamed before the DistProdResult query below, so the renamed
			// elements also get the Meter suffix.
			foreach (XmlElement meter in doc.SelectNodes("//ImdResultWithName"))
			{
				SchemaTransformerHelper.RenameNode(meter, "DistProdResult", false);
			}
			foreach (XmlNode meter in doc.SelectNodes("//DistProdResult[@Name='DistortionProductLevel' or @Name='DistortionProductRatio']"))
			{
				meter.Attributes["Name"].Value = meter.Attributes["Name"].Value + "Meter";
			}
			foreach (XmlNode meter in doc.SelectNodes("//Meter[@Name='GroupDelay']"))
			{
				meter.Attributes["Name"].Value = meter.Attributes["Name"].Value + "Meter";
			}
			// ImdMeter is renamed to Meter only after the Meter GroupDelay rename, so former
			// ImdMeter elements are not part of that rename.
			foreach (XmlElement meter in doc.SelectNodes("//ImdMeter"))
			{
				SchemaTransformerHelper.RenameNode(meter, "Meter", false);
			}
			// Graph elements without a Name attribute do not match @Name!='Graph' and are left
			// alone.
			foreach (XmlElement graph in doc.SelectNodes("//Graph[@Name!='Graph']"))
			{
				graph.Attributes["Name"].Value = "Graph";
			}
		}

		/// <summary>
		/// Turns each DataResultConfig named Linearity into a Linearity element. It copies the
		/// analog and digital FromToDisplayUnit values and the two LinearityRelativeLevel values
		/// from the sweep into that element, then removes those two values from the sweep. Both
		/// sweep param sets and both relative level elements must exist, or the lookups throw on
		/// null.
		/// </summary>
		private static void ConvertFrom327To328(XmlDocument doc)
		{
			foreach (XmlElement lvAmpl in doc.SelectNodes("//LevelAndDistortionVsAmplSweep"))
			{
				var anLvlSwUnit = lvAmpl.SelectSingleNode(string.Format(
					"SteppedLevelSweepGenerator/SteppedLevelSweepParams/LevelSweepParams[@Name='{0}']/FromToDisplayUnit",
					"AnalogSweepParams")).InnerText;

				var dgLvlSwUnit = lvAmpl.SelectSingleNode(string.Format(
					"SteppedLevelSweepGenerator/SteppedLevelSweepParams/LevelSweepParams[@Name='{0}']/FromToDisplayUnit",
					"DigitalSweepParams")).InnerText;

				var anRelLevel = lvAmpl.SelectSingleNode("LinearityRelativeLevelAnalog");
				var dgRelLevel = lvAmpl.SelectSingleNode("LinearityRelativeLevelDigital");

				foreach (XmlElement linearityList in lvAmpl.SelectNodes("ResultsCollection/ResultsListElements/DataResultConfig[@Name='Linearity']"))
				{
					var el = SchemaTransformerHelper.RenameNode(linearityList, "Linearity", false);
					el.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AnalogDisplayUnit", anLvlSwUnit));
					el.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RelativeLevelAnalog", anRelLevel.InnerText));
					el.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DigitalDisplayUnit", dgLvlSwUnit));
					el.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RelativeLevelDigital", dgRelLevel.InnerText));
				}

				lvAmpl.RemoveChild(anRelLevel);
				lvAmpl.RemoveChild(dgRelLevel);
			}
		}

		/// <summary>
		/// Replaces these three legacy graph names with the single name "Graph".
		/// </summary>
		private static void ConvertFrom326To327(XmlDocument doc)
		{
			foreach (XmlElement el in doc.SelectNodes("//Graph[@Name='GainVsTimeGraph' or @Name='PhaseVsTimeGraph' or @Name='FrequencyVsTimeGraph']"))
			{
				el.Attributes["Name"].Value = "Graph";
			}
		}

		/// <summary>
		/// Time-domain monitor configs become TimedomainResult, and frequency-domain results become
		/// DataResultConfig. Each of them gets default GraphLimits through
		/// InsertMonitorGraphLimits.
		/// </summary>
		private static void ConvertFrom325To326(XmlDocument doc)
		{
			foreach (XmlNode monitor in doc.SelectNodes("//TimeDomainMonitor/MonitorDataResultConfig"))
			{
				InsertMonitorGraphLimits(doc, monitor, "TimedomainResult");
			}

			foreach (XmlNode result in doc.SelectNodes("//FreqDomainMonitor/ResultBase"))
			{
				InsertMonitorGraphLimits(doc, result, "DataResultConfig");
			}

			foreach (XmlNode result in doc.SelectNodes("//SignalPathDiagnostics/ResultsCollection/ResultsListElements/ResultBase"))
			{
				InsertMonitorGraphLimits(doc, result, "DataResultConfig");
			}
		}

		/// <summary>
		/// Gives each SignalPathDiagnostics monitor result GraphLimits and renames it to
		/// TimedomainResult.
		/// </summary>
		private static void ConvertFrom324To325(XmlDocument doc)
		{
			foreach (XmlNode monitor in doc.SelectNodes("//SignalPathDiagnostics/ResultsCollection/ResultsListElements/MonitorDataResultConfig"))
			{
				InsertMonitorGraphLimits(doc, monitor, "TimedomainResult");
			}
		}

		/// <summary>
		/// Builds GraphLimits that track the first channel, have null upper and lower limits and
		/// both limits disabled. It is inserted after Graph, or first if there is no Graph, because
		/// InsertAfter with null inserts at the beginning. The result element is then renamed to
		/// newName.
		/// </summary>
		private static void InsertMonitorGraphLimits(XmlDocument doc, XmlNode result, string newName)
		{
			var limits = SchemaTransformerHelper.MakeNamedElement(doc, "GraphLimits", "Limits");
			limits.InnerXml = "<TrackFirstChannel>true</TrackFirstChannel>" +
							"<Upper><Null/></Upper>" +
							"<Lower><Null/></Lower>" +
							"<EnableLowerLimit>false</EnableLowerLimit>" +
							"<EnableUpperLimit>false</EnableUpperLimit>" +
							"<IsDataDigital>false</IsDataDigital>";

			result.InsertAfter(limits, result.SelectSingleNode("Graph"));

			SchemaTransformerHelper.RenameNode(result, newName, false);
		}

		/// <summary>
		/// Renames every ImdResult element to DistProdResult.
		/// </summary>
		private static void ConvertFrom323To324(XmlDocument doc)
		{
			foreach (XmlElement el in doc.SelectNodes("//ImdResult"))
			{
				SchemaTransformerHelper.RenameNode(el, "DistProdResult", false);
			}
		}

		private static void ConvertFrom322To323(XmlDocument doc)
		{
			// All relative level results changed from being a single value to a list of values
			// for each channel. This affects Multitone and Stepped Frequency Sweep.
			foreach (XmlNode sweep in doc.SelectNodes("//Multitone|//SteppedFrequencySweep"))
			{
				// Both elements must be present, because the RemoveChild calls after the loop
				// throw on null. A separate copy goes into each RelativeLevel result, so several
				// results don't share one node.
				var displayUnit = sweep.SelectSingleNode("RelativeFrequencyDisplayUnit");
				var relLevel = sweep.SelectSingleNode("RelativeLevelFrequency");

				// Copy relative level element into Relative Level results
				foreach (XmlNode result in sweep.SelectNodes("ResultsCollection/ResultsListElements/DataResultConfig[@Name='RelativeLevel']"))
				{
					// Copy the values
					result.AppendChild(SchemaTransformerHelper.CopyElement(displayUnit));
					result.AppendChild(SchemaTransformerHelper.CopyElement(relLevel));

					SchemaTransformerHelper.RenameNode(result, "RelativeLevel", false);
				}

				sweep.RemoveChild(displayUnit);
				sweep.RemoveChild(relLevel);
			}
		}

		/// <summary>
		/// Gathers every result kind in allResultNames under these two measurements into their
		/// results lists.
		/// </summary>
		private static void ConvertFrom321To322(XmlDocument doc)
		{
			MoveResultsToList(doc, allResultNames, new[] {
				"SignalPathDiagnostics",
				"DigitalErrorRate",
			});
		}

		/// <summary>
		/// GainVsFrequency is deleted before the move, so it never ends up in the AcousticResponse
		/// list.
		/// </summary>
		private static void ConvertFrom320To321(XmlDocument doc)
		{
			// Persistent result now
			SchemaTransformerHelper.DeleteNodes(doc, new[] { "//AcousticResponse/DataResultConfig[@Name='GainVsFrequency']" });

			MoveResultsToList(doc, allResultNames, new[] {
				"Chirp",
				"AcousticResponse",
				"FrequencyResponseMeasurement",
			});
		}

		private static void ConvertFrom319To320(XmlDocument doc)
		{
			var allMeterNames = new[] {
				"Meter",
				"DistProdResult",
				"ResultBase",
				"MonitorDataResultConfig",
				"ImdResult",
				"ImdResultWithName",
				"ImdMeter",
				"TimedomainResult",
				"DataResultConfig",
				"DigitalMetaDataResultKind",
				"DeviationMeter",
			};

			MoveResultsToList(doc, allMeterNames, new[] {
				"ReferenceLevels",
				"Multitone",
				"MetadataLog",
			});
		}

		/// <summary>
		/// Moves the children of each sweep data array into the results list of the array's parent,
		/// then removes the emptied array. The parent must already have
		/// ResultsCollection/ResultsListElements, or AppendChild is called on null.
		/// </summary>
		private static void ConvertFrom318To319(XmlDocument doc)
		{
			var sweepNames = new[] {
				"SweepDataArray_SteppedLevelSweepResultType" ,
				"SweepDataArray_SteppedFrequencyResultType",
				"SweepDataArray_SteppedImdSweepResultType" ,
				"SweepDataArray_SteppedDimSweepResultType" ,
				"SweepDataArray_RegulatedFrequencySweepResultType"
			};

			foreach (var name in sweepNames)
			{
				foreach (XmlNode sweep in doc.SelectNodes("//" + name))
				{
					var resultsList = sweep.ParentNode.SelectSingleNode("ResultsCollection/ResultsListElements");

					// Move sweeps meters/results into the results list
					foreach (XmlNode child in sweep.SelectNodes("*"))
					{
						resultsList.AppendChild(child);
					}

					sweep.ParentNode.RemoveChild(sweep);
				}
			}

			MoveResultsToList(doc, new[] { "DeviationMeter" }, new[] { "SteppedFrequencySweep" });
		}

		private static void ConvertFrom317To318(XmlDocument doc)
		{
		}

		#region ReplaceActiveMeasurementNode

		/// <summary>
		/// For each measurement that has ActiveMeasurement, replaces it in place with an
		/// ActiveResultIndex: the new node is inserted after the old one, then the old one is
		/// removed. Example: list [RmsLevelMeter, ThdNRatioMeter, Scope] with ActiveMeasurement
		/// "scope" gives 2, because names go through SubstituteObsoleteResultType and are compared
		/// ignoring case.
		/// </summary>
		private static void ReplaceActiveMeasurementNode(XmlDocument doc)
		{
			foreach (XmlElement element in doc.SelectNodes("//MeasurementContextCollectionElements"))
			{
				// We need an element which can serve as a parent for our result index node.
				foreach (XmlElement measEl in element.ChildNodes)
				{
					var activeMeasEl = measEl.SelectSingleNode("./ActiveMeasurement");
					if (activeMeasEl != null)
					{
						var resultName =
							SchemaTransformerHelper.SubstituteObsoleteResultType(activeMeasEl.InnerText);

						if (measEl.Name == "DelayCalibration")
						{
							// Just a safe guess for this measurement.
							var newActiveResIdNode = SchemaTransformerHelper.MakeSimpleElement(doc, "ActiveResultIndex", "0");
							measEl.InsertAfter(newActiveResIdNode, activeMeasEl);
							measEl.RemoveChild(activeMeasEl);
						}
						else
						{
							// Find result's corresponding index.
							var resultsEl = measEl.SelectSingleNode("./ResultsCollection/ResultsListElements");

							bool resultHasBeenFound = false;
							// The index counts ChildNodes positions in the list, which has already
							// been sorted in the 332 case, so it refers to the order after
							// sorting.
							for (int i = 0; i < resultsEl.ChildNodes.Count; i++)
							{
								if (String.Compare(SchemaTransformerHelper.SubstituteObsoleteResultType(resultsEl.ChildNodes[i].Attributes["Name"].Value),
												   resultName, true) == 0)
								{
									var newActiveResIdNode = SchemaTransformerHelper.MakeSimpleElement(doc, "ActiveResultIndex", i.ToString());
									measEl.InsertAfter(newActiveResIdNode, activeMeasEl);
									measEl.RemoveChild(activeMeasEl);
									resultHasBeenFound = true;
									break;
								}
							}

							// When no result name matches, the index falls back to 0, the same
							// value DelayCalibration always gets.
							if (!resultHasBeenFound)
							{
								var newActiveResIdNode = SchemaTransformerHelper.MakeSimpleElement(doc, "ActiveResultIndex", 0.ToString());
								measEl.InsertAfter(newActiveResIdNode, activeMeasEl);
								measEl.RemoveChild(activeMeasEl);

							}
						}
					}
				}
			}
		}

		#endregion

		/// <summary>
		/// Rewrites each result's Name to its current name, first through FromXmlName and then
		/// through the switch. Example: "Delay" becomes "GroupDelayMeter" in FromXmlName and then
		/// "GroupDelay" here. Where a Description exists, it is folded into CustomName and removed.
		/// </summary>
		private static void ConvertFrom316To317(XmlDocument doc)
		{
			var meters = new[] {
				"CrossTalkOne",
				"LevelAndDistortion",
				"DataResultConfig",
				"TimedomainResult",
				"DigitalMetaDataResultKind",
				"MonitorDataResultConfig",
				"Meter",
				"ImdMeter",
				"DeviationMeter",
				"RelativeLevel",
				"ResultBase",
				"ResultWithDisplayChannel",
				"ImdResultWithName",
				"ImdResult",
				"DistProdResult"
			};

			foreach (var meter in meters)
			{
				foreach (XmlNode result in doc.SelectNodes(string.Format("//{0}", meter)))
				{
					// The old name is captured before the overwrite, because the SteppedImdSweep
					// branch tests the positional "_0_" and "_1_" values.
					var oldName = result.Attributes["Name"].Value;

					// Convert old names to new names
					var nameFromXml = FromXmlName(result);

					string newName;
					switch (nameFromXml)
					{
						case "GroupDelayMeter": newName = "GroupDelay"; break;
						case "DistortionProductLevelMeter": newName = "DistortionProductLevel"; break;
						case "DistortionProductRatioMeter": newName = "DistortionProductRatio"; break;
						default: newName = nameFromXml; break;
					}

					result.Attributes["Name"].Value = newName;



					// Convert descriptions into custom names
					if (result.SelectSingleNode("Description") != null)
					{
						if (meter == "DeviationMeter")
						{
							var devFreqNode = result.SelectSingleNode("DeviationFrequencyDisplayUnit");
							// Enum.Parse throws if the stored unit text is not a Unit member. Both
							// frequency bounds are formatted in that unit by UnitServices to build
							// the title.
							var unit = (Unit)Enum.Parse(typeof(Unit), devFreqNode.InnerText);

							double minDevFreq = XmlProtectedDocument.ParseDouble(result.SelectSingleNode("MinDeviationFrequency").InnerText);
							double maxDevFreq = XmlProtectedDocument.ParseDouble(result.SelectSingleNode("MaxDeviationFrequency").InnerText);

							var title = String.Format("Deviation ({0} - {1})",
								UnitServices.GetString(null, minDevFreq, unit, unit),
								UnitServices.GetString(null, maxDevFreq, unit, unit));

							SetCustomAndAttributeName(result, title);
						}
						else if (meter == "ImdMeter")
						{
							// IMDType is looked up three levels above the result, at the
							// measurement that owns the ResultsCollection/ResultsListElements
							// holding it.
							var imdTypeNode = result.ParentNode.ParentNode.ParentNode.SelectSingleNode("IMDType");
							SetCustomAndAttributeName(result, String.Format("{0} Ratio", imdTypeNode.InnerText));
						}
						else if (meter == "ImdResultWithName")
						{
							var imdTypeNode = result.ParentNode.ParentNode.ParentNode.SelectSingleNode("IMDType");

							// Description was previously the file name as a string, which is no longer supported
							SetCustomAndAttributeName(result, imdTypeNode.InnerText + ResourceService.GetString(ResourceString.ImdFilesNoteTag));
						}
						else if (meter == "DataResultConfig" && result.ParentNode.ParentNode.Name == "SteppedImdSweep")
						{
							var imdType = result.ParentNode.ParentNode.SelectSingleNode("IMDType");

							// For any other old name, SetCustomAndAttributeName is not called, so
							// the Description element stays in place.
							if (oldName == "_0_")
								SetCustomAndAttributeName(result, string.Format("{0} Ratio", imdType.InnerText));
							else if (oldName == "_1_")
								SetCustomAndAttributeName(result, string.Format("{0} Ratio vs Measured Level", imdType.InnerText));
						}
						else
						{
							SetCustomAndAttributeName(result, nameFromXml);
						}
					}
				}
			}
		}

		/// <summary>
		/// When Description has text, CustomName becomes "title - description"; for example "Level"
		/// and "Main" give "Level - Main". An empty description leaves CustomName unchanged.
		/// Description is removed in both cases. CustomName must exist, which the CustomName
		/// transform ensures.
		/// </summary>
		private static void SetCustomAndAttributeName(XmlNode node, string title)
		{
			var customName = node.SelectSingleNode("CustomName");
			var description = node.SelectSingleNode("Description");

			if (!string.IsNullOrEmpty(description.InnerText))
			{
				customName.InnerText = string.Format("{0} - {1}", title, description.InnerText);
			}

			node.RemoveChild(description);
		}

		/// <summary>
		/// Returns the existing list if there is one, so calling it again on the same measurement
		/// adds nothing. When WaveFilePathArray is missing, InsertAfter with null puts the new
		/// ResultsCollection first.
		/// </summary>
		private static XmlNode InsertResultsList(XmlDocument doc, XmlElement parentContext)
		{
			var listElements = parentContext.SelectSingleNode("ResultsCollection/ResultsListElements");
			if (listElements != null)
			{
				return listElements;
			}

			var results = SchemaTransformerHelper.MakeNamedElement(doc, "ResultsCollection", "ResultsCollection");
			listElements = SchemaTransformerHelper.MakeNamedElement(doc, "ResultsListElements", "ResultsListElements");
			results.AppendChild(listElements);

			// We are going to insert after the binary list (which does not exist in some cases)
			var waveFiles = parentContext.SelectSingleNode("WaveFilePathArray");

			parentContext.InsertAfter(results, waveFiles);
			return listElements;
		}

		/// <summary>
		/// AppendChild moves the node out of its current parent and onto the end of the list. A
		/// null result makes AppendChild throw.
		/// </summary>
		private static void MoveResult(XmlNode list, XmlNode result)
		{
			list.AppendChild(result);
		}

		/// <summary>
		/// Each node is appended again in sorted order. Appending moves it to the end, so the final
		/// child order equals the sorted order. Example with the ScopeFft order: [FFTSpectrum,
		/// Scope] becomes [Scope, FFTSpectrum].
		/// </summary>
		private static void SortResults(XmlNode list, IList<string> resultOrder)
		{
			// Copy latest order to local nodes list.
			var nodes = new List<XmlNode>();
			foreach (XmlElement element in list.ChildNodes)
			{
				nodes.Add(element);
			}

			ResultComparer.CurrentResultOrder = resultOrder;
			nodes.Sort(ResultComparer.CompareResults);
			ResultComparer.CurrentResultOrder = null;

			// Move result elements according to their new order.
			foreach (var node in nodes)
			{
				list.AppendChild(node);
			}
		}

		/// <summary>
		/// Ensures CustomName fields exist, gives every measurement a results list and moves loose
		/// result elements into it, then fixes two result names that changed.
		/// </summary>
		private static void ConvertFrom315To316(XmlDocument doc)
		{
			// Insert "CustomName" tag if it doesn't exist.
			if (doc.SelectNodes("//CustomName").Count == 0)
			{
				DoCustomNameTransform(doc);
			}

			// Insert ResultsList for SignalPathDiagnostics
			foreach (XmlElement sigPath in doc.SelectNodes("//SignalPathDiagnostics"))
			{
				var list = InsertResultsList(doc, sigPath);
				// This is called twice on purpose. Each call takes the first Meter still directly
				// under the measurement, so the second call moves the next Meter.
				MoveResult(list, sigPath.SelectSingleNode("Meter"));
				MoveResult(list, sigPath.SelectSingleNode("Meter"));
				MoveResult(list, sigPath.SelectSingleNode("ResultBase"));
				MoveResult(list, sigPath.SelectSingleNode("MonitorDataResultConfig"));
			}

			string[] measurements = {
				"SignalPathSetup",
				"LevelMeasurement",
				"DistortionMeasurement",
				"SnrMeasurement",
				"CrosstalkChannelSweep",
				"SinglePointPhaseMeasurement",
				"Crosstalk",
				"DelayCalibration",
				"DcMeasurement",
				"ImdMeasurement",
				"DimMeasurement",
				"BandpassLevelMeasurement",
				"NoiseMeasurement",
				"FrequencyMeasurement",
				"ScopeFft",
				"MeasurementRecorder",
				"CrosstalkAllToOne",
				"DynamicRangeMeasurement",
				"MaxOutput",
				"MaxOutputBurst",
				"CmrrMeasurement",
				"CmrrIecMeasurement"
			};

			string[] metersList = {
				"Meter",
				"DistProdResult",
				"ResultBase",
				"MonitorDataResultConfig",
				"ImdResult",
				"ImdResultWithName",
				"ImdMeter",
				"TimedomainResult",
				"DataResultConfig",
			};

			MoveResultsToList(doc, metersList, measurements);

			// These measurements are known to have children that can be measured
			string[] complexMeasurements = {
				"ReferenceLevels",
				"FrequencyResponseMeasurement",
				"AcousticResponse",
				"Chirp",
				"LevelAndDistortionVsAmplSweep",
				"Multitone",
				"SteppedFrequencySweep",
				"SteppedImdSweep",
				"SteppedDimSweep",
				"MOLSweep",
				"DigitalErrorRate",
				"MetadataLog"
			};

			foreach (string measurement in complexMeasurements)
			{
				foreach (XmlElement parentContext in doc.SelectNodes(string.Format("//{0}", measurement)))
				{
					InsertResultsList(doc, parentContext);
				}
			}

			// Rename V3 MeasurementRecorder levelvsTime result
			foreach (XmlElement node in doc.SelectNodes("//MeasurementRecorder/ResultsCollection/ResultsListElements/DataResultConfig[@Name='Level']"))
				node.SetAttribute("Name", "LevelVsTime");

			// CmrrIecMeasurement "CmrrMeter" should be recorded as "CmrrIecMeter".
			foreach (XmlElement node in doc.SelectNodes("//CmrrIecMeasurement/ResultsCollection/ResultsListElements/Meter[@Name='CmrrMeter']"))
				node.SetAttribute("Name", "CmrrIecMeter");
		}

		/// <summary>
		/// The OR query is built once from bare result element names and evaluated relative to each
		/// context element. Matches are appended to that context's results list, which is created
		/// on first use.
		/// </summary>
		private static void MoveResultsToList(XmlDocument doc, string[] resultNames, IEnumerable<string> contextNames)
		{
			var resultsQuery = SchemaTransformerHelper.BuildOrQuery(resultNames);
			foreach (var contextName in contextNames)
			{
				foreach (XmlElement sigPath in doc.SelectNodes(string.Format("//{0}", contextName)))
				{
					var list = InsertResultsList(doc, sigPath);

					foreach (XmlElement node in sigPath.SelectNodes(resultsQuery))
					{
						MoveResult(list, node);
					}
				}
			}
		}

		/// <summary>
		/// The delay shift adds to the stored value. For example, 0.5 becomes 0.75 and 0 becomes
		/// 0.25.
		/// </summary>
		private static void ConvertFrom314To315(XmlDocument doc)
		{
			// Insert CustomName field
			DoCustomNameTransform(doc);

			// Increase default delay by 0.25
			foreach (XmlNode node in doc.SelectNodes("//ScopeFft/DelayTime"))
			{
				var delay = XmlProtectedDocument.ParseDouble(node.InnerText);
				delay += 0.25;
				node.InnerText = XmlProtectedDocument.DoubleToXmlString(delay);
			}
		}

		#region CustomName Transform

		/// <summary>
		/// Gives every element of these result kinds an empty CustomName, including nested ones,
		/// because each "//" query searches the whole document.
		/// </summary>
		private static void DoCustomNameTransform(XmlDocument doc)
		{
			var resultNames = new[] {
				"CrossTalkOne",
				"LevelAndDistortion",
				"DataResultConfig",
				"TimedomainResult",
				"DigitalMetaDataResultKind",
				"MonitorDataResultConfig",
				"Meter",
				"ImdMeter",
				"DeviationMeter",
				"RelativeLevel",
				"ResultBase",
				"ResultWithDisplayChannel",
				"ImdResultWithName",
				"ImdResult",
				"DistProdResult"
			};

			foreach (var resultName in resultNames)
			{
				foreach (XmlNode result in doc.SelectNodes(string.Format("//{0}", resultName)))
				{
					InsertCustomNameForResultKind(doc, result);
				}
			}
		}

		/// <summary>
		/// Places CustomName right after ReportInfo. When there is no ReportInfo, InsertAfter with
		/// null makes it the first child.
		/// </summary>
		private static void InsertCustomNameForResultKind(XmlDocument doc, XmlNode el)
		{
			var insertAfter = el.SelectSingleNode("./ReportInfo");
			var customName = SchemaTransformerHelper.MakeSimpleElement(doc, "CustomName", "");

			el.InsertAfter(customName, insertAfter);
		}

		/// <summary>
		/// Maps a legacy Name attribute to its current result name. Three cases also depend on the
		/// parent: for example, FrequencyMeter under TimeDomainMonitor becomes
		/// FrequencyMeterMonitor. Names not listed go to SpecialCase.
		/// </summary>
		private static string FromXmlName(XmlNode node)
		{
			var name = node.Attributes["Name"].Value;

			switch (name)
			{
				case "BitErrorMeters": return "ErrorRateMeter";
				case "BitsMeter": return "Bits";
				case "CmrrIecMeter": return "CmrrIecMeter";
				case "CmrrMeter": return "CmrrMeter";
				case "CrossTalkAll": return "CrosstalkAllToOne";
				case "CrosstalkMeter": return "CrosstalkMeter";
				case "CrossTalkOne": return "Crosstalk";
				case "Crosstalk": return "Crosstalk";
				case "DcLevel": return "DcLevelVsTime";
				case "DcMeter": return "DCLevelMeter";
				case "Delay": return "GroupDelayMeter";
				case "DelayMeter": return "DelayMeter";
				case "Deviation": return "DeviationMeter";
				case "DimMeter": return "DimRatioMeter";
				case "DimDistProdRatioResult": return "DimDistortionProductRatio";
				case "DistortionProductRatio": return "DistortionProductRatioMeter";
				case "DynamicRangeMeter": return "DynamicRange";
				case "EnergyTimeCurve": return "EnergyTimeCurve";
				case "ErrorRate": return "InstantaneousErrorRate";
				case "Errors": return "CumulativeErrors";
				case "FrequencyDomain":
					return "FFTSpectrum";
				case "FrequencyMeter":
					return node.ParentNode.Name == "TimeDomainMonitor" ? "FrequencyMeterMonitor" : "FrequencyMeter";
				case "FrequencyVsTime": return "FrequencyVsTime";
				case "Gain": return "GainVsFrequency";
				case "GainMeter": return "GainMeter";
				case "GainResponse": return "GainVsFrequency";
				case "GainVsTime": return "GainVsTime";
				case "GroupDelay": return "GroupDelayMeter";
				case "HarmonicLevel": return "DistortionProductLevelMeter";
				case "HarmonicRatio": return "DistortionProductRatioMeter";
				case "ImpulseResponse":
					return node.ParentNode.Name == "AcousticResponse" ? "ImpulseResponseWithWindow" : "ImpulseResponse";
				case "Level": return "LevelVsFrequency";
				case "LevelAndDistortion": return "LevelAndDistortion";
				case "LevelMeter":
					return node.ParentNode.Name == "TimeDomainMonitor" ? "RmsLevelMeterMonitor" : "RmsLevelMeter";
				case "LevelResponse": return "LevelVsFrequency";
				case "LevelVsTime": return "LevelVsTime";
				case "MetaDataResults": return "Metadata";
				case "MonitorSpectrumResultConfig": return "FFTSpectrumMonitor";
				case "MonitorWaveformResultConfig": return "ScopeMonitor";
				case "Phase": return "PhaseVsFrequency";
				case "PhaseMeter": return "PhaseMeter";
				case "PhaseVsTime": return "PhaseVsTime";
				case "Pin2Meter": return "CmrrPin2Meter";
				case "Pin3Meter": return "CmrrPin3Meter";
				case "RatioMeter": return "ImdRatioMeter";
				case "RelativeLevel": return "RelativeLevel";
				case "RmsMeter": return "RmsLevelMeter";
				case "SNRMeter": return "SignalToNoiseMeter";
				case "ThdLevel": return "ThdLevelVsFrequency";
				case "ThdMeter": return "ThdNRatioMeter";
				case "ThdNAmplitudeMeter": return "ThdNLevelMeter";
				case "ThdNLevel": return "ThdNLevelVsTime";
				case "ThdNLevelMeter": return "ThdNLevelMeter";
				case "ThdNRatio": return "ThdNRatioVsTime";
				case "ThdNRatioMeter":
					return node.ParentNode.Name == "TimeDomainMonitor" ? "ThdNRatioMeterMonitor" : "ThdNRatioMeter";
				case "ThdRatio": return "ThdRatioVsFrequency";
				case "TimeDomain": return "Scope";
				case "TotalErrorRate": return "AverageErrorRate";
				case "TotalErrors": return "TotalErrors";
				case "Waveform": return "AcquiredWaveform";

				default: return SpecialCase(node, name);
			}

		}

		/// <summary>
		/// Resolves positional names such as "_0_" by the grandparent sweep's element name.
		/// Example: "_3_" under SteppedFrequencySweep gives RelativeLevel. Any other name or
		/// grandparent throws ArgumentOutOfRangeException, which stops the 316 step.
		/// </summary>
		private static string SpecialCase(XmlNode node, string name)
		{
			switch (node.ParentNode.ParentNode.Name)
			{
				case "SteppedImdSweep":
					switch (name)
					{
						case "_0_": return "ImdRatioVsLevel";
						case "_1_": return "ImdRatioVsMeasuredLevel";
						default: throw new ArgumentOutOfRangeException();
					}

				case "SteppedDimSweep":
					switch (name)
					{
						case "_0_": return "DimRatioVsLevel";
						case "_1_": return "DimRatioVsMeasuredLevel";
						default: throw new ArgumentOutOfRangeException();
					}

				case "MOLSweep":
					switch (name)
					{
						case "_0_": return "LevelVsFrequency";
						case "_1_": return "ThdNLevelVsFrequency";
						case "_2_": return "ThdNRatioVsFrequency";
						default: throw new ArgumentOutOfRangeException();
					}

				case "SteppedFrequencySweep":
					switch (name)
					{
						case "_0_": return "LevelVsFrequency";
						case "_1_": return "ThdNLevelVsFrequency";
						case "_2_": return "ThdNRatioVsFrequency";
						case "_3_": return "RelativeLevel";
						case "_4_": return "GainVsFrequency";
						case "_5_": return "PhaseVsFrequency";
						default: throw new ArgumentOutOfRangeException();
					}

				case "LevelAndDistortionVsAmplSweep":
					switch (name)
					{
						case "_0_": return "LevelVsAmplitude";
						case "_1_": return "ThdNRatioVsAmplitude";
						case "_2_": return "ThdNLevelVsAmplitude";
						case "_3_": return "GainVsAmplitude";
						case "_4_": return "ThdNRatioVsMeasuredLevel";
						case "_5_": return "ThdNLevelVsMeasuredLevel";
						case "_6_": return "Linearity";
						default: throw new ArgumentOutOfRangeException();
					}

				default:
					throw new ArgumentOutOfRangeException();
			}
		}
		#endregion
	}
		#endregion
}
