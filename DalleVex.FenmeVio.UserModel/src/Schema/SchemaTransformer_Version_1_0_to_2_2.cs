/*
 * Upgrades a project's XML document by one schema step per call. TransformVersion reads
 * state.Version.Major, picks the step for that version, and edits state.XmlDoc in place. Most
 * steps are private static methods that select nodes by XPath and add, move, rename or delete
 * elements. Conversion steps return nothing, and each expects the shape the previous step left;
 * for example, ArbWfmSettings and the children added to it from step 89 onward are required, and
 * partly removed, by step 111. No mutable state is kept between calls; the only shared value is
 * the ChannelsEnabled fragment constant.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Common;
using System.Xml.Serialization;

namespace DalleVex.FenmeVio.UserModel.Schema
{
    /// <summary>
    /// Maps each major version from 27 through 126 to the step that upgrades a document from that
    /// version to the next. Steps 52 and 55 call static methods of separate transformer classes;
    /// every other step is a method of this class.
    /// </summary>
    class SchemaTransformer_Version_1_0_to_2_2 : SchemaTransformerBase
    {
        /// <summary>
        /// MinVer and MaxVer are the range this transformer reports to SchemaTransformerBase.
        /// TransformVersion itself converts only majors 27 to 126 and throws InternalError for 0 to
        /// 26.
        /// </summary>
        public override int MinVer => 0;
        public override int MaxVer => 126;

		/// <summary>
		/// Eight channel flags, _0_ through _7_, all true, inside an element named ChannelsEnabled.
		/// ConvertFrom39To40 parses this text again at each insertion point, because one node
		/// cannot be placed under two owners.
		/// </summary>
		const string xmlChannelsEnabled =
@"<ChannelsEnabled Name=""ChannelsEnabled""><_0_>true</_0_><_1_>true</_1_><_2_>true</_2_><_3_>true</_3_><_4_>true</_4_><_5_>true</_5_><_6_>true</_6_><_7_>true</_7_></ChannelsEnabled>";

		/// <summary>
		/// Applies one step, chosen by state.Version.Major, to state.XmlDoc, changing the document
		/// in place. Only steps 41 and 78 receive transformWarningDel. Only case 75 touches state
		/// beyond its document, by calling state.IncMajorVersion() after its step.
		/// </summary>
		public override void TransformVersion(ProjectFileState state, IList<int> alreadyConverted, OmManager.ProjectConversionLogMessageHandler transformWarningDel)
        {
            var doc = state.XmlDoc;
            // Cases made only of DeleteNodes calls are steps whose sole change is passing obsolete
            // element paths to that helper. The rest call a ConvertFrom method named for the
            // versions it spans.
            switch (state.Version.Major)
            {
                case 27:
                    SchemaTransformerHelper.DeleteNodes(doc, "//MOLSweep/GenerateOnOneChannelOnly");
                    SchemaTransformerHelper.DeleteNodes(doc, "//MOLSweep/GeneratorChannel");
                    break;
                case 28:
                    ConvertFrom28to29(doc);
                    break;
                case 29:
                    SchemaTransformerHelper.DeleteNodes(doc, "//MaxOutputBurst/AutoRangeInput");
                    break;
                case 30:
                    ConvertFrom30to31(doc);
                    break;
                case 31:
                    SchemaTransformerHelper.DeleteNodes(doc, "//LevelAndDistortionVsAmplSweep/DelayTime");
                    SchemaTransformerHelper.DeleteNodes(doc, "//SteppedFrequencySweep/PreMeasDelay");
                    break;
				case 32:
					ConvertFrom32To33(doc);
					break;
				case 33:
					ConvertFrom33To34(doc);
					break;
			    case 34:
					ConvertFrom34To35(doc);
					break;
				case 35:
					ConvertFrom35To36(doc);
					break;
				case 36:
					ConvertFrom36To37(doc);
					break;
				case 37:
					ConvertFrom37To38(doc);
					break;
				case 38:
					ConvertFrom38To39(doc);
					break;
				case 39:
					ConvertFrom39To40(doc);
					break;
				case 40:
					ConvertFrom40To41(doc);
					break;
				case 41:
					ConvertFrom41To42(doc, transformWarningDel);
					break;
				case 42:
					ConvertFrom42To43(doc);
					break;
				case 43:
					ConvertFrom43To44(doc);
					break;
				case 44:
					ConvertFrom44To45(doc);
					break;
				case 45:
					ConvertFrom45To46(doc);
					break;
				case 46:
					ConvertFrom46To47(doc);
					break;
				case 47:
					ConvertFrom47to48(doc);
					break;
				case 48:
					ConvertFrom48to49(doc);
					break;
				case 49:
					ConvertFrom49to50(doc);
					break;
				case 50:
					ConvertFrom50to51(doc);
					break;
				case 51:
					ConvertFrom51to52(doc);
					break;
				case 52:
					// Steps 52 and 55 are delegated to the static methods of
					// SchemaTransformer52to53 and SchemaTransformer55to56, which receive only the
					// document.
					SchemaTransformer52to53.ConvertFrom52to53(doc);
					break;
				case 53:
					ConvertFrom53to54(doc);
					break;
				case 54:
					ConvertFrom54to55(doc);
					break;
				case 55:
					SchemaTransformer55to56.ConvertFrom55to56(doc);
					break;
				case 56:
					ConvertFrom56to57(doc);
					break;
				case 57:
					SchemaTransformerHelper.DeleteNodes(doc, "//GpoData");
					break;
				case 58:
					ConvertFrom58to59(doc);
					break;
				case 59:
					ConvertFrom59to60(doc);
					break;
				case 60:
					ConvertFrom60to61(doc);
					break;
				case 61:
					ConvertFrom61to62(doc);
					break;
				case 62:
					ConvertFrom62to63(doc);
					break;
				case 63:
					ConvertFrom63To64(doc);
					break;
				case 64:
					ConvertFrom64To65(doc);
					break;
				case 65:
					ConvertFrom65To66(doc);
					break;
				case 66:
					ConvertFrom66To67(doc);
					break;
				case 67:
					ConvertFrom67To68(doc);
					break;
				case 68:
					ConvertFrom68To69(doc);
					break;
				case 69:
					ConvertFrom69To70(doc);
					break;
				case 70:
					SchemaTransformerHelper.DeleteNodes(doc, "//Graph/LegendAlignment");
					break;
				case 71:
					SchemaTransformerHelper.DeleteNodes(doc, "//RunSteps");
					break;
				case 72:
					ConvertFrom72to73(doc);
					break;
				case 73:
					ConvertFrom73to74(doc);
					break;
				case 74:
					ConvertFrom74to75(doc);
					break;
				// Unlike every other case, version 75 also calls state.IncMajorVersion() after its
				// step, and that step is named as spanning 75 to 77. ConvertFrom76To77 below runs
				// only for documents whose major is 76.
				case 75:
					ConvertFrom75To77(doc);
					state.IncMajorVersion();
					break;
				case 76:
					ConvertFrom76To77(doc);
					break;
				case 77:
					ConvertFrom77To78(doc);
					break;
				case 78:
					ConvertFrom78To79(doc, transformWarningDel);
					break;
				case 79:
					ConvertFrom79To80(doc);
					break;
				case 80:
					ConvertFrom80To81(doc);
					break;
				case 81:
					ConvertFrom81To82(doc);
					break;
				case 82:
					ConvertFrom82To83(doc);
					break;
				case 83:
					ConvertFrom83To84(doc);
					break;
				case 84:
					SchemaTransformerHelper.DeleteNodes(doc, "//MeasurementRecorder/Repeat");
					break;
				case 85:
					SchemaTransformerHelper.DeleteNodes(doc, "//DcMeasurement/AcquisitionTime");
					break;
				case 86:
					ConvertFrom86To87(doc);
					break;
				case 87:
					ConvertFrom87To88(doc);
					break;
				case 88:
					ConvertFrom88To89(doc);
					break;
				case 89:
					ConvertFrom89To90(doc);
					break;
				case 90:
					ConvertFrom90To91(doc);
					break;
				case 91:
					ConvertFrom91To92(doc);
					break;
				case 92:
					ConvertFrom92To93(doc);
					break;
				case 93:
					ConvertFrom93To94(doc);
					break;
				case 94:
					ConvertFrom94To95(doc);
					break;
				case 95:
					ConvertFrom95To96(doc);
					break;
				case 96:
					ConvertFrom96To97(doc);
					break;
				case 97:
					ConvertFrom97To98(doc);
					break;
				// Version 98 has its own empty case, so it passes without change instead of
				// reaching the default throw.
				case 98:
					break;
				case 99:
					ConvertFrom99To100(doc);
					break;
				case 100:
					SchemaTransformerHelper.DeleteNodes(doc, "//ChirpGenerator/Go");
					break;
				case 101:
					ConvertFrom101To102(doc);
					break;
				case 102:
					ConvertFrom102To103(doc);
					break;
				case 103:
					ConvertFrom103To104(doc);
					break;
				case 104:
					ConvertFrom104To105(doc);
					break;
				case 105:
					ConvertFrom105To106(doc);
					break;
				case 106:
					ConvertFrom106To107(doc);
					break;
				case 107:
					ConvertFrom107To108(doc);
					break;
				case 108:
					ConvertFrom108To109(doc);
					break;
				case 109:
					ConvertFrom109To110(doc);
					break;
				case 110:
					ConvertFrom110To111(doc);
					break;
				case 111:
					ConvertFrom111To112(doc);
					break;
				case 112:
					ConvertFrom112To113(doc);
					break;
				case 113:
					ConvertFrom113To114(doc);
					break;
				case 114:
					ConvertFrom114To115(doc);
					break;
				case 115:
					SchemaTransformerHelper.DeleteNodes(doc, "//DtsFileInfo/FrameSize");
					break;
				case 116:
					SchemaTransformerHelper.DeleteNodes(doc, "//WavFileInfo/DataStartPos");
					break;
				case 117:
					ConvertFrom117To118(doc);
					break;
				case 118:
					SchemaTransformerHelper.DeleteNodes(doc, "//DtsFileInfo/SamplesPerFrame");
					SchemaTransformerHelper.DeleteNodes(doc, "//DtsHdFileInfo/SamplesPerFrame");
					SchemaTransformerHelper.DeleteNodes(doc, "//DtsHdFileInfo/NumExtensionStreams");
					break;
				case 119:
					ConvertFrom119To120(doc);
					break;
				case 120:
					ConvertFrom120To121(doc);
					break;
				case 121:
					ConvertFrom121To122(doc);
					break;
				case 122:
					ConvertFrom122To123(doc);
					break;
				case 123:
					ConvertFrom123To124(doc);
					break;
				case 124:
					ConvertFrom124To125(doc);
					break;
				case 125:
					ConvertFrom125To126(doc);
					break;
				case 126:
					ConvertFrom126To127(doc);
					break;
				// Any major not listed, such as 0 through 26 or anything above 126, ends here with
				// InternalError before the document is touched.
				default:
					throw new InternalError("Unsupported version");


			}
		}

        /// <summary>
        /// Places a MaxOutput and a MaxOutputBurst element, taken from two resource templates,
        /// after every MOLSweep that is a direct child of a Fenmevio element. The templates are
        /// parsed once and copied per match, because one node cannot be inserted at two places in
        /// the tree.
        /// </summary>
        static void ConvertFrom28to29(XmlDocument doc)
        {
            var xmlMaxOutputDoc = new XmlDocument();
            xmlMaxOutputDoc.LoadXml(UserModelResources.Schema28To29MaxOutput);
            var xmlMaxOutputBurstDoc = new XmlDocument();
            xmlMaxOutputBurstDoc.LoadXml(UserModelResources.Schema28To29MaxOutputBurst);
            var nodeCollection = doc.SelectNodes("//Fenmevio/MOLSweep");
            foreach (XmlNode node in nodeCollection)
            {
                var nodeToAdd = SchemaTransformerHelper.CopyElement(xmlMaxOutputDoc.DocumentElement, doc);
                node.ParentNode.InsertAfter(nodeToAdd, node);

                var nodeToAdd2 = SchemaTransformerHelper.CopyElement(xmlMaxOutputBurstDoc.DocumentElement, doc);
                // Inserting after nodeToAdd rather than after node keeps the final order MOLSweep,
                // MaxOutput, MaxOutputBurst.
                node.ParentNode.InsertAfter(nodeToAdd2, nodeToAdd);
            }
        }

        /// <summary>
        /// Retires GeneratorLevelMeter. Its meter elements and the burst Settling go to
        /// DeleteNodes. Any ActiveMeasurement whose text is exactly GeneratorLevelMeter is pointed
        /// at RmsLevelMeter, and signal-path measurement items naming that meter are deleted too.
        /// </summary>
        static void ConvertFrom30to31(XmlDocument doc)
        {
            SchemaTransformerHelper.DeleteNodes(doc, "//MaxOutput/Meter[@Name='GeneratorLevelMeter']");
            SchemaTransformerHelper.DeleteNodes(doc, "//MaxOutputBurst/Meter[@Name='GeneratorLevelMeter']");
            SchemaTransformerHelper.DeleteNodes(doc, "//MaxOutputBurst/Settling");
            // text()= compares the whole text case-sensitively, so an ActiveMeasurement with any
            // other spelling is left as it is.
            var activeMeasurementNodeCollection = doc.SelectNodes("//ActiveMeasurement[text()='GeneratorLevelMeter']");
            foreach (XmlNode node in activeMeasurementNodeCollection)
            {
                node.InnerText = "RmsLevelMeter";
            }
            SchemaTransformerHelper.DeleteNodes(doc, "//SignalPath/Items/Item/Measurements/Item[@Meter='GeneratorLevelMeter']");
        }

		/// <summary>
		/// Moves PreMeasurementDelay out of each MultitoneGenerator up into its Multitone, right
		/// after ExternalSignal. Nodes are paired by position: the i-th Multitone in document order
		/// gets a copy of the i-th PreMeasurementDelay, so each Multitone must hold exactly one.
		/// </summary>
		static void ConvertFrom32To33(XmlDocument doc)
		{
			var preMeasurementDelays = doc.SelectNodes("//Multitone/MultitoneGenerator/PreMeasurementDelay");
			var multitoneNodes = doc.SelectNodes("//Multitone");
			for (var i = 0; i < multitoneNodes.Count; i++)
			{
				// If a Multitone has no ExternalSignal, externalSignalNode is null and InsertAfter
				// puts the copied delay first among its children.
				var externalSignalNode = multitoneNodes[i].SelectSingleNode("./ExternalSignal");
				multitoneNodes[i].InsertAfter(SchemaTransformerHelper.CopyElement(preMeasurementDelays[i], doc), externalSignalNode);
			}
			SchemaTransformerHelper.DeleteNodes(doc, "//Multitone/MultitoneGenerator/PreMeasurementDelay");
		}

		/// <summary>
		/// For each Fenmevio element, six AppendIfNotPresent calls supply default measurement
		/// contexts from resources. Each call's name argument is the element whose default the call
		/// before supplied, so the calls form a chain from ScopeFft through MeasurementRecorder,
		/// Multitone, ExternalCrosstalk, MOLSweep and MaxOutput to MaxOutputBurst.
		/// </summary>
		static void ConvertFrom33To34(XmlDocument doc)
		{
			foreach (XmlNode node in doc.SelectNodes("//Fenmevio"))
			{
				SchemaTransformerHelper.AppendIfNotPresent(node, "ScopeFft", UserModelResources.DefaultMeasurementRecorder);
				SchemaTransformerHelper.AppendIfNotPresent(node, "MeasurementRecorder", UserModelResources.DefaultMultitone);
				SchemaTransformerHelper.AppendIfNotPresent(node, "Multitone", UserModelResources.DefaultExternalCrosstalk);
				SchemaTransformerHelper.AppendIfNotPresent(node, "ExternalCrosstalk", UserModelResources.DefaultMOLSweep);
				SchemaTransformerHelper.AppendIfNotPresent(node, "MOLSweep", UserModelResources.DefaultMaxOutput);
				SchemaTransformerHelper.AppendIfNotPresent(node, "MaxOutput", UserModelResources.DefaultMaxOutputBurst);
			}
		}

		/// <summary>
		/// Adds an axis cursor fragment to each AxisConfig through AppendIfNotPresent keyed on
		/// TitleText. It then gives 22 measurement kinds a default ActiveMeasurement, and finally
		/// supplies the SteppedFrequencySweep deviation meter default keyed on ExternalSignal.
		/// </summary>
		static void ConvertFrom34To35(XmlDocument doc)
		{
			foreach (XmlNode node in doc.SelectNodes("//AxisConfig"))
				SchemaTransformerHelper.AppendIfNotPresent(node, "TitleText",
@"<AxisCursor Name=""Cursor""> <IsVisible>false</IsVisible> <Position1>1E-10</Position1> <Position2>1E-10</Position2> </AxisCursor>");

			// Each pair is a context element name and the meter it starts on.
			// AddDefaultActiveMeasurement changes only contexts that have no ActiveMeasurement
			// child yet, so existing choices survive.
			AddDefaultActiveMeasurement(doc, "Chirp", "LevelVsFrequency");
			AddDefaultActiveMeasurement(doc, "DcMeasurement", "DCLevelMeter");
			AddDefaultActiveMeasurement(doc, "DfdMeasurement", "DfdRatioMeter");
			AddDefaultActiveMeasurement(doc, "DistortionMeasurement", "ThdNRatioMeter");
			AddDefaultActiveMeasurement(doc, "ExternalCrosstalk", "CrosstalkMeter");
			AddDefaultActiveMeasurement(doc, "FrequencyResponseMeasurement", "LevelVsFrequency");
			AddDefaultActiveMeasurement(doc, "LevelAndDistortionVsAmplSweep", "LevelVsAmplitude");
			AddDefaultActiveMeasurement(doc, "LevelMeasurement", "RMSLevelMeter");
			AddDefaultActiveMeasurement(doc, "MOLSweep", "LevelVsFrequency");
			AddDefaultActiveMeasurement(doc, "MaxOutput", "RMSLevelMeter");
			AddDefaultActiveMeasurement(doc, "MaxOutputBurst", "RMSLevelMeter");
			AddDefaultActiveMeasurement(doc, "MeasurementRecorder", "LevelVsTime");
			AddDefaultActiveMeasurement(doc, "ModDistMeasurement", "ModRatioMeter");
			AddDefaultActiveMeasurement(doc, "Multitone", "LevelVsFrequency");
			AddDefaultActiveMeasurement(doc, "ReferenceLevels", "RMSLevelMeter");
			AddDefaultActiveMeasurement(doc, "ScopeFft", "Scope");
			AddDefaultActiveMeasurement(doc, "SignalPathVerify", "RMSLevelMeter");
			AddDefaultActiveMeasurement(doc, "SinglePointCrosstalk", "CrosstalkMeter");
			AddDefaultActiveMeasurement(doc, "SinglePointPhaseMeasurement", "PhaseMeter");
			AddDefaultActiveMeasurement(doc, "Smpte", "SmpteRatioMeter");
			AddDefaultActiveMeasurement(doc, "SnrMeasurement", "SignalToNoiseMeter");
			AddDefaultActiveMeasurement(doc, "SteppedFrequencySweep", "LevelVsFrequency");


			foreach (XmlNode node in doc.SelectNodes("//SteppedFrequencySweep"))
				SchemaTransformerHelper.AppendIfNotPresent(node, "ExternalSignal", UserModelResources.DefaultSteppedFrequencySweepDeviationMeter);

		}

		/// <summary>
		/// Removes the pilot-tone settling and adds SettlingPhase to sweeps lacking it. It trims
		/// AmplArray to eight slots and replaces RangeArray and AxisCursor values that fail to
		/// parse. It also forces UserLog and TitleVisible on for the reference-levels THD meter
		/// axis.
		/// </summary>
		static void ConvertFrom35To36(XmlDocument doc)
		{
			SchemaTransformerHelper.DeleteNodes(doc, "//Settling[@Name='SettlingPilotTone']");

			foreach (XmlNode node in doc.SelectNodes("//SteppedFrequencySweep"))
			{
				// The phase settling goes right after SettlingThd; if that sibling is missing, the
				// anchor is null and InsertAfter puts it first.
				if (node.SelectNodes("./Settling[@Name='SettlingPhase']").Count == 0)
					node.InsertAfter(SchemaTransformerHelper.StringToElement(doc, UserModelResources.DefaultSettlingPhase), node.SelectSingleNode("./Settling[@Name='SettlingThd']"));
			}

			// Passes slots _8_ through _15_ of every AmplArray to DeleteNodes, so at most _0_ to
			// _7_ remain.
			for (var i = 8; i < 16; i++)
				SchemaTransformerHelper.DeleteNodes(doc, string.Format("//AmplArray/_{0}_", i));

			double rangeVal;
			// Any RangeArray entry whose text TryParseDouble rejects is reset to 32; entries that
			// parse keep their value.
			foreach (XmlNode node in doc.SelectNodes("//RangeArray/*"))
			{
				if (!XmlProtectedDocument.TryParseDouble(node.InnerText, out rangeVal))
					node.InnerText = "32";
			}

			var isVisible = false;
			// Entries that TryParseBool rejects are rewritten from isVisible, the out value left
			// by that failed parse, rather than from a literal.
			foreach (XmlNode node in doc.SelectNodes("//AxisCursor/IsVisible"))
			{
				if (!XmlProtectedDocument.TryParseBool(node.InnerText, out isVisible))
					node.InnerText = XmlStringConvert.Convert(isVisible);//false
			}

			// Each matched AxisConfig must have UserLog and TitleVisible children; otherwise
			// SelectSingleNode returns null and setting InnerText throws.
			foreach (XmlElement node in doc.SelectNodes("//Fenmevio/ReferenceLevels/RefLevelsThdNMeter[@Name='ThdMeter']/AxisConfig"))
			{
				node.SelectSingleNode("./UserLog").InnerText = XmlStringConvert.Convert(true);
				node.SelectSingleNode("./TitleVisible").InnerText = XmlStringConvert.Convert(true);
			}
		}

		/// <summary>
		/// Only the SNR meter's display unit is touched, and only Ppm and Percent become Db; every
		/// other unit stays.
		/// </summary>
		static void ConvertFrom36To37(XmlDocument doc)
		{
			foreach (XmlNode node in doc.SelectNodes("//SnrMeasurement/Meter[@Name='SNRMeter']/AxisConfig/DisplayUnit"))
			{
				if (node.InnerText == "Ppm" || node.InnerText == "Percent")
					node.InnerText = "Db";
			}
		}

		/// <summary>
		/// SignalMonitorsEnabled becomes the next sibling of each SignalPathVerify, inside the same
		/// Fenmevio, not a child of it.
		/// </summary>
		static void ConvertFrom37To38(XmlDocument doc)
		{
			foreach (XmlNode parent in doc.SelectNodes("//Fenmevio/SignalPathVerify"))
			{
				var signalMonitors = doc.CreateElement("SignalMonitorsEnabled");
				signalMonitors.InnerText = XmlStringConvert.True;
				parent.ParentNode.InsertAfter(signalMonitors, parent);
			}
		}

		static void ConvertFrom38To39(XmlDocument doc)
		{
			foreach (XmlNode parent in doc.SelectNodes("//Fenmevio/SignalPathSetup"))
			{
				var node = doc.CreateElement("GenMon");
				node.InnerText = XmlStringConvert.False;
				parent.AppendChild(node);
			}
		}

		/// <summary>
		/// Adds a ChannelsEnabled element, with all eight channels on, after certain amplitude
		/// settings and after each stepped-amplitude result array.
		/// </summary>
		static void ConvertFrom39To40(XmlDocument doc)
		{
			// LevelAndDistortionVsAmplSweep's Ampl elements are removed first, so they are neither
			// counted nor given flags below.
			SchemaTransformerHelper.DeleteNodes(doc, "//LevelAndDistortionVsAmplSweep/Ampl");
			var amplNodes = doc.SelectNodes("//Ampl");
			// Starting at 1 and stepping by 2 flags every second Ampl in document order: with Ampl
			// nodes A0, A1, A2, A3, the new element follows A1 and A3. This assumes the remaining
			// Ampl elements come in pairs, with the flags belonging after the second of each pair.
			for (var i = 1; i < amplNodes.Count; i += 2)
			{
				var node = amplNodes[i];
				node.ParentNode.InsertAfter(SchemaTransformerHelper.StringToElement(doc, xmlChannelsEnabled), node);
			}

			foreach (XmlNode node in doc.SelectNodes("//SweepDataArray_SteppedAmplitudeResultType"))
			{
				node.ParentNode.InsertAfter(SchemaTransformerHelper.StringToElement(doc, xmlChannelsEnabled), node);
			}
		}

		/// <summary>
		/// Appends balanced and then unbalanced input termination settings, 200k and 100k, to every
		/// SignalPathSetup under Fenmevio.
		/// </summary>
		static void ConvertFrom40To41(XmlDocument doc)
		{
			foreach (XmlNode parent in doc.SelectNodes("//Fenmevio/SignalPathSetup"))
			{
				var element = doc.CreateElement("AnalogBalInputTerm");
				element.InnerText = "InputTermination_200k";
				parent.AppendChild(element);
				element = doc.CreateElement("AnalogUnbalInputTerm");
				element.InnerText = "InputTermination_100k";
				parent.AppendChild(element);
			}
		}

		/// <summary>
		/// Moves DC coupling from the monitors and ScopeFft up to one DcCoupled flag per
		/// SignalPathSetup, set false. It then logs the behavior-change warning once per document,
		/// even if no SignalPathSetup exists. The delegate is invoked directly, so it must not be
		/// null.
		/// </summary>
		static void ConvertFrom41To42(XmlDocument doc, OmManager.ProjectConversionLogMessageHandler transformWarningDel)
		{
			//need to do this BEFORE the output connectors are reset, as they use dc coupling as a filter
			foreach (XmlNode parent in doc.SelectNodes("//Fenmevio/SignalPathSetup"))
			{
				var element = doc.CreateElement("DcCoupled");
				element.InnerText = XmlStringConvert.False;
				parent.AppendChild(element);
			}

			transformWarningDel(UserModelResources.AcCouplingBehaviorChangedWarning);

			SchemaTransformerHelper.DeleteNodes(doc, "//FreqDomainMonitor/DcCoupled");
			SchemaTransformerHelper.DeleteNodes(doc, "//TimeDomainMonitor/DcCoupled");
			SchemaTransformerHelper.DeleteNodes(doc, "//ScopeFft/DcCoupled");
		}

		/// <summary>
		/// Inserts the output termination settings before DcCoupled, so each SignalPathSetup ends
		/// with AnalogBalOutputTerm, AnalogUnbalOutputTerm, DcCoupled. Only SignalPathSetups with a
		/// DcCoupled child, which step 41 added, are changed.
		/// </summary>
		static void ConvertFrom42To43(XmlDocument doc)
		{
			foreach (XmlNode parent in doc.SelectNodes("//Fenmevio/SignalPathSetup/DcCoupled"))
			{
				var element = doc.CreateElement("AnalogBalOutputTerm");
				element.InnerText = AnalogBalancedSourceImpedance.Unconstrained.ToString();
				parent.ParentNode.InsertBefore(element, parent);
				element = doc.CreateElement("AnalogUnbalOutputTerm");
				element.InnerText = AnalogUnbalancedSourceImpedance._100.ToString();
				// Both inserts use DcCoupled as the anchor, so the second lands between the first
				// and DcCoupled.
				parent.ParentNode.InsertBefore(element, parent);
			}
		}

		/// <summary>
		/// Works on the root element only: drops the two data-presence attributes and sets HwModel
		/// to the name of HwModel.MiniAndBroom.
		/// </summary>
		static void ConvertFrom43To44(XmlDocument doc)
		{
			doc.DocumentElement.Attributes.Remove(doc.DocumentElement.Attributes["HasAcquisitionData"]);
			doc.DocumentElement.Attributes.Remove(doc.DocumentElement.Attributes["HasProcessedData"]);
			doc.DocumentElement.SetAttribute("HwModel", HwModel.MiniAndBroom.ToString());
		}

		/// <summary>
		/// Puts a copy of the CMRR template after each MaxOutputBurst under Fenmevio; the template
		/// is parsed once and copied per match.
		/// </summary>
		static void ConvertFrom44To45(XmlDocument doc)
		{
			var xmlDoc = new XmlDocument();
			xmlDoc.LoadXml(UserModelResources.Schema44To45Cmrr);
			foreach (XmlNode node in doc.SelectNodes("//Fenmevio/MaxOutputBurst"))
			{
				var nodeToAdd = SchemaTransformerHelper.CopyElement(xmlDoc.DocumentElement, doc);
				node.ParentNode.InsertAfter(nodeToAdd, node);
			}
		}

		static void ConvertFrom45To46(XmlDocument doc)
		{
			foreach (XmlNode parent in doc.SelectNodes("//Fenmevio/SignalPathSetup"))
			{
				var element = doc.CreateElement("DigitalOutputProfessional");
				element.InnerText = XmlStringConvert.False;
				parent.AppendChild(element);
			}
		}

		/// <summary>
		/// Splits each DigitalInputTerm into DigitalUnbalInputTerm, which keeps the old text, and
		/// DigitalBalInputTerm set to true, in that order at the old position. Only the text is
		/// carried over, not attributes, and the old elements are deleted after the loop.
		/// </summary>
		static void ConvertFrom46To47(XmlDocument doc)
		{
			foreach (XmlNode node in doc.SelectNodes("//DigitalInputTerm"))
			{
				var dow = doc.CreateElement("DigitalUnbalInputTerm");
				dow.InnerText = node.InnerText;
				node.ParentNode.InsertAfter(dow, node);
				var dob = doc.CreateElement("DigitalBalInputTerm");
				dob.InnerText = XmlStringConvert.True;
				node.ParentNode.InsertAfter(dob, dow);
			}
			SchemaTransformerHelper.DeleteNodes(doc, "//DigitalInputTerm");
		}

		/// <summary>
		/// Renames the DigitalElectrical connector to DigitalUnbalanced wherever it appears as an
		/// output connector, an input connector or a channel-names key; other values are unchanged.
		/// </summary>
		static void ConvertFrom47to48(XmlDocument doc)
		{
			foreach (XmlNode node in doc.SelectNodes("//Fenmevio/SignalPathSetup/OutputConnector"))
			{
				if (node.InnerText == "DigitalElectrical")
					node.InnerText = "DigitalUnbalanced";
			}

			foreach (XmlNode node in doc.SelectNodes("//Fenmevio/SignalPathSetup/InputConnector"))
			{
				if (node.InnerText == "DigitalElectrical")
					node.InnerText = "DigitalUnbalanced";
			}

			foreach (XmlNode node in doc.SelectNodes("//Fenmevio/SignalPathSetup/ChannelNamesArrayByConnector/ChannelNames"))
			{
				// Each ChannelNames must carry a Name attribute, or Attributes["Name"] is null and
				// reading it throws. The key is the connector name wrapped in underscores.
				if (node.Attributes["Name"].InnerText == "_DigitalElectrical_")
					node.Attributes["Name"].InnerText = "_DigitalUnbalanced_";
			}
		}

		/// <summary>
		/// Rebuilds every RangeArray to hold exactly sixteen children, _0_ to _15_, in order.
		/// Existing slots are copied. A missing slot above 0 becomes a clone of slot 0's attributes
		/// and content under the new name, and a missing _0_ becomes 0.32. Example: an array with
		/// only _0_ = 2 and _1_ = 4 ends with _0_ = 2, _1_ = 4 and _2_ to _15_ all 2.
		/// </summary>
		static void ConvertFrom48to49(XmlDocument doc)
		{
			foreach (XmlNode node in doc.SelectNodes("//RangeArray"))
			{
				XmlNode[] newChildNodes = new XmlNode[16];
				for (int i = 0; i < 16; i++)
				{
					string childName = string.Format("_{0}_", i);
					XmlNode childNode = node.SelectSingleNode(childName);
					if (childNode != null)
						newChildNodes[i] = SchemaTransformerHelper.CopyElement(childNode, doc);
					else if (i > 0)
					{
						// Slot 0 is filled on the first pass whichever branch runs, so
						// newChildNodes[0] is set when a later slot is cloned from it.
						var childElem = doc.CreateElement(childName);
						foreach (XmlAttribute attrNode in newChildNodes[0].Attributes)
							childElem.SetAttribute(attrNode.Name, attrNode.InnerText);
						childElem.InnerXml = newChildNodes[0].InnerXml;
						newChildNodes[i] = childElem;
					}
					else
						newChildNodes[i] = SchemaTransformerHelper.StringToElement(doc, "<_0_>0.32</_0_>");
				}

				// All old children go, including any slot beyond _15_ and any other nodes, before
				// the sixteen new ones are appended. Building the array first lets every copy be
				// taken before anything is removed.
				while (node.FirstChild != null)
					node.RemoveChild(node.FirstChild);
				for (int i = 0; i < newChildNodes.Length; i++)
					node.AppendChild(newChildNodes[i]);
			}
		}

		/// <summary>
		/// Renames Track1stCh to TrackFirst, keeping only its text. It moves each AutoRangeInput
		/// into its sibling AnalogInputRanges as AutoRange, and gives any AnalogInputRanges still
		/// without AutoRange the value true.
		/// </summary>
		static void ConvertFrom49to50(XmlDocument doc)
		{
			foreach (XmlNode node in doc.SelectNodes("//Track1stCh"))
			{
				var element = doc.CreateElement("TrackFirst");
				element.InnerText = node.InnerText;
				node.ParentNode.InsertAfter(element, node);
			}
			SchemaTransformerHelper.DeleteNodes(doc, "//Track1stCh");
			// SignalPathVerify's ranges and auto-range flag are removed outright before the move,
			// so the loop below never handles them.
			SchemaTransformerHelper.DeleteNodes(doc, "//SignalPathVerify/AnalogInputRanges");
			SchemaTransformerHelper.DeleteNodes(doc, "//SignalPathVerify/AutoRangeInput");

			foreach (XmlNode node in doc.SelectNodes("//AutoRangeInput"))
			{
				// Every remaining AutoRangeInput needs a sibling AnalogInputRanges; otherwise
				// parentNode is null and AppendChild throws.
				var parentNode = node.ParentNode.SelectSingleNode("AnalogInputRanges");
				var element = doc.CreateElement("AutoRange");
				element.InnerText = node.InnerText;
				parentNode.AppendChild(element);
			}
			SchemaTransformerHelper.DeleteNodes(doc, "//AutoRangeInput");

			foreach (XmlNode node in doc.SelectNodes("//AnalogInputRanges"))
			{
				if (node.SelectSingleNode("AutoRange") == null)
				{
					XmlNode childNode = doc.CreateElement("AutoRange");
					childNode.InnerText = "true";
					node.AppendChild(childNode);
				}
			}
		}

		/// <summary>
		/// Derives a CmrrIecMeasurement named CmrrIec from each CmrrMeasurement and places it right
		/// after it, appending copies of the source children in the listed order. The pin meters,
		/// the mode and the pin items in signal paths are then removed from the CMRR data, so the
		/// pin meters remain only in the new measurement.
		/// </summary>
		static void ConvertFrom50to51(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//CmrrMeasurement"))
			{
				var cmrrIecNode = doc.CreateElement("CmrrIecMeasurement");
				cmrrIecNode.SetAttribute("Name", "CmrrIec");

				//Order matters here:
				//	ActiveMeasurement
				//	SinusodialGenerator
				//	AnalogInputRanges
				//	Meter [Name='CmrrMeter']
				//	Settling [Name='SettlingSignal']
				//	Settling [Name='SettlingCommonMode']
				//	Meter [Name='Pin2Meter']
				//	Meter [Name='Pin3Meter'] 
				cmrrIecNode.AppendChild(SchemaTransformerHelper.CopyElement(node.SelectSingleNode("ActiveMeasurement"), doc));
				cmrrIecNode.AppendChild(SchemaTransformerHelper.CopyElement(node.SelectSingleNode("SinusoidalGenerator"), doc));
				cmrrIecNode.AppendChild(SchemaTransformerHelper.CopyElement(node.SelectSingleNode("AnalogInputRanges"), doc));
				cmrrIecNode.AppendChild(SchemaTransformerHelper.CopyElement(node.SelectSingleNode("Meter[@Name='CmrrMeter']"), doc));
				cmrrIecNode.AppendChild(SchemaTransformerHelper.CopyElement(node.SelectSingleNode("Settling[@Name='SettlingSignal']"), doc));
				//Rename the 'Noise' settling node to 'CommonMode'
				XmlNode childSettlingNoiseNode = node.SelectSingleNode("Settling[@Name='SettlingNoise']");
				// The rename is applied to the source node before it is copied, so both the source
				// CmrrMeasurement and the new one end up with SettlingCommonMode.
				if (childSettlingNoiseNode != null)
					childSettlingNoiseNode.Attributes["Name"].InnerText = "SettlingCommonMode";
								
				cmrrIecNode.AppendChild(SchemaTransformerHelper.CopyElement(node.SelectSingleNode("Settling[@Name='SettlingCommonMode']"), doc));
				cmrrIecNode.AppendChild(SchemaTransformerHelper.CopyElement(node.SelectSingleNode("Meter[@Name='Pin2Meter']"), doc));
				cmrrIecNode.AppendChild(SchemaTransformerHelper.CopyElement(node.SelectSingleNode("Meter[@Name='Pin3Meter']"), doc));

				node.ParentNode.InsertAfter(cmrrIecNode, node);
			}

			SchemaTransformerHelper.DeleteNodes(doc, "//CmrrMeasurement/Meter[@Name='Pin2Meter']");
			SchemaTransformerHelper.DeleteNodes(doc, "//CmrrMeasurement/Meter[@Name='Pin3Meter']");
			SchemaTransformerHelper.DeleteNodes(doc, "//CmrrMeasurement/CmrrMode");
			SchemaTransformerHelper.DeleteNodes(doc, "//SignalPaths/SignalPath/Items/Item[@Name='CMRR']/Measurements/Item[@Name='CMRR Pin2']");
			SchemaTransformerHelper.DeleteNodes(doc, "//SignalPaths/SignalPath/Items/Item[@Name='CMRR']/Measurements/Item[@Name='CMRR Pin3']");
		}

		/// <summary>
		/// Moves every AnalogInputRanges to sit right after its sibling ActiveMeasurement by
		/// detaching and reinserting it. With no ActiveMeasurement sibling, the anchor is null and
		/// the ranges become the first child.
		/// </summary>
		static void ConvertFrom51to52(XmlNode doc)
		{
			//Order matters here:
			//	SinusoidalGenerator
			//  AnalogInputRanges
			//  ActiveMeasurement
			foreach (XmlNode node in doc.SelectNodes("//AnalogInputRanges"))
			{
				var parent = node.ParentNode;
				var childNode = parent.SelectSingleNode("ActiveMeasurement");
				parent.RemoveChild(node);
				parent.InsertAfter(node, childNode);
			}
		}

		/// <summary>
		/// Replaces each Meter named Deviation with a DeviationMeter named Deviation that holds the
		/// same content plus three deviation frequency settings taken from the meter's parent. The
		/// settings are moved in the order unit, minimum, maximum, and each must exist under that
		/// parent. The old Meter elements are deleted after the loop.
		/// </summary>
		static void ConvertFrom53to54(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//Meter[@Name='Deviation']"))
			{
				var newMeter = SchemaTransformerHelper.MakeNamedElement(doc, "DeviationMeter", "Deviation");
				newMeter.InnerXml = node.InnerXml;
				node.ParentNode.InsertAfter(newMeter, node);

				var parentAxisConfigNode = node.ParentNode;
				var childNode = parentAxisConfigNode.SelectSingleNode("DeviationFrequencyDisplayUnit");
				newMeter.AppendChild(SchemaTransformerHelper.CopyElement(childNode));
				parentAxisConfigNode.RemoveChild(childNode);

				childNode = parentAxisConfigNode.SelectSingleNode("MinDeviationFrequency");
				newMeter.AppendChild(SchemaTransformerHelper.CopyElement(childNode));
				parentAxisConfigNode.RemoveChild(childNode);

				childNode = parentAxisConfigNode.SelectSingleNode("MaxDeviationFrequency");
				newMeter.AppendChild(SchemaTransformerHelper.CopyElement(childNode));
				parentAxisConfigNode.RemoveChild(childNode);
			}

			SchemaTransformerHelper.DeleteNodes(doc, "//Meter[@Name='Deviation']");
		}

		/// <summary>
		/// Gives every element named contextType, at any depth, a first child
		/// &lt;ActiveMeasurement&gt;meter&lt;/ActiveMeasurement&gt; unless it already has an
		/// ActiveMeasurement child, so calling it twice adds only one. The meter name is formatted
		/// straight into markup, so it must be plain text without XML special characters. Example:
		/// a DcMeasurement without one gets DCLevelMeter.
		/// </summary>
		static void AddDefaultActiveMeasurement(XmlDocument doc, string contextType, string defaultActiveMeasurement)
		{
			foreach (XmlNode node in doc.SelectNodes(string.Format("//{0}", contextType)))
			{
				if (node.SelectNodes("./ActiveMeasurement").Count == 0)
				{
					var str = string.Format("<ActiveMeasurement>{0}</ActiveMeasurement>", defaultActiveMeasurement);
					node.PrependChild(SchemaTransformerHelper.StringToElement(doc, str));
				}
			}
		}

		/// <summary>
		/// Moves each SignalPath's SignalPathSetup and ReferenceLevels into its ContextCollection,
		/// which also gains CurrentIndex 0. It then wraps the children of SignalPaths and of every
		/// SequenceSteps into list elements, and makes sure the Sequencer has a CheckedState.
		/// </summary>
		static void ConvertFrom54to55(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//SignalPath"))
			{
				var signalPathSetupNode = node.SelectSingleNode("SignalPathSetup");
				node.RemoveChild(signalPathSetupNode);
				var reflevelsNode = node.SelectSingleNode("ReferenceLevels");
				node.RemoveChild(reflevelsNode);
				var contextCollectionNode = node.SelectSingleNode("ContextCollection");
				// Prepending ReferenceLevels and then SignalPathSetup leaves SignalPathSetup first
				// and ReferenceLevels second. Each SignalPath must have all three of these
				// children.
				contextCollectionNode.PrependChild(reflevelsNode);
				contextCollectionNode.PrependChild(signalPathSetupNode);

				//add CurrentIndex to ContextCollection
				var childNode = doc.CreateElement("CurrentIndex");
				childNode.InnerText = "0";
				contextCollectionNode.AppendChild(childNode);
			}

			//change ContextCollection and ContextList to have a dynamic list
			var signalPathsNode = doc.SelectSingleNode("//SignalPaths");
			// SelectSingleNode takes the first SignalPaths element in the document, so only that
			// one is wrapped here.
			ConvertToDynamicList(doc, "SignalPathListElements", signalPathsNode);

			//add CurrentIndex to SignalPath
			var childNode2 = doc.CreateElement("CurrentIndex");
			childNode2.InnerText = "0";
			// Appended after ConvertToDynamicList has run, so this CurrentIndex stays outside
			// SignalPathListElements.
			signalPathsNode.AppendChild(childNode2);

			foreach (XmlElement node in doc.SelectNodes("//SequenceSteps"))
			{
				ConvertToDynamicList(doc, "SequenceStepListElements", node);
			}

			// The path is absolute from the document, so the root must be Project. A missing
			// CheckedState is added as true, but a missing Sequencer leaves the AppendChild target
			// null and the call throws.
			var checkedStateNode = doc.SelectSingleNode("Project/OmEnvelope/StateBaseEnvelope/Fenmevio/Sequencer/CheckedState");
			if (checkedStateNode == null)
			{
				doc.SelectSingleNode("Project/OmEnvelope/StateBaseEnvelope/Fenmevio/Sequencer")
					.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "CheckedState", XmlStringConvert.True));
			}
		}

		static void ConvertFrom56to57(XmlDocument doc)
		{
			SchemaTransformerHelper.DeleteNodes(doc, "//IsManufactureTest");
		}

		/// <summary>
		/// Moves the children of listElem, one at a time and in order, into a new element named
		/// listElementsName, then appends that element as listElem's last child. Each pass takes
		/// whatever GetFirstNonEmptyChildNode returns, and the loop ends when it returns null. The
		/// new element is attached only after the loop, so it can never be picked up and moved into
		/// itself.
		/// </summary>
		static void ConvertToDynamicList(XmlDocument doc, string listElementsName, XmlNode listElem)
		{
			XmlElement destListElem = doc.CreateElement(listElementsName);
			while (true)
			{
				XmlNode node = XmlProtectedDocument.GetFirstNonEmptyChildNode(listElem);
				if (node == null) break;

				XmlNode elemToMove = node;
				listElem.RemoveChild(elemToMove);
				destListElem.AppendChild(elemToMove);
			}
			listElem.AppendChild(destListElem);
		}

		/// <summary>
		/// Moves every Graph to just after its sibling ReportInfo; where there is no ReportInfo,
		/// the anchor is null and the Graph becomes the first child.
		/// </summary>
		static void ConvertFrom58to59(XmlDocument doc)
		{
			foreach (XmlNode node in doc.SelectNodes("//Graph"))
			{
				XmlNode parentNode = node.ParentNode;
				parentNode.RemoveChild(node);
				parentNode.InsertAfter(node, parentNode.SelectSingleNode("ReportInfo"));
			}
		}

		/// <summary>
		/// Merges each PreSequenceSteps list with the list that follows it. The pre list is renamed
		/// SequenceSteps and gets a MeasurementStep appended. It then receives every node from the
		/// next sibling's SequenceStepListElements, and that sibling is removed. Result order: pre
		/// steps, the measurement step, post steps. The next sibling must be that list, since it is
		/// removed unconditionally.
		/// </summary>
		static void ConvertFrom59to60(XmlDocument doc)
		{
			foreach (XmlElement preNode in doc.SelectNodes("//SequenceSteps[@Name='PreSequenceSteps']"))
			{
				preNode.Attributes["Name"].InnerText = "SequenceSteps";
				XmlNode sslNode = preNode.SelectSingleNode("SequenceStepListElements");
				sslNode.AppendChild(SchemaTransformerHelper.MakeNamedElement(doc, "MeasurementStep", "MeasurementStep"));

				XmlNode postNode = preNode.NextSibling;
				foreach (XmlNode childNode in postNode.SelectNodes("SequenceStepListElements/node()"))
				{
					childNode.ParentNode.RemoveChild(childNode);
					sslNode.AppendChild(childNode);
				}
				preNode.ParentNode.RemoveChild(postNode);
			}
		}

		/// <summary>
		/// Replaces each ReportContext with a ReportKind named Report that holds the same content,
		/// then resets any CurrentIndex of -1 to 0.
		/// </summary>
		static void ConvertFrom60to61(XmlDocument doc)
		{
			// Name is removed first so that the InnerXml copy below does not carry it into
			// ReportKind.
			SchemaTransformerHelper.DeleteNodes(doc, "//ReportContext/Name");
			foreach (XmlElement node in doc.SelectNodes("//ReportContext"))
			{
				XmlElement reportKindNode = SchemaTransformerHelper.MakeNamedElement(doc, "ReportKind", "Report");
				reportKindNode.InnerXml = node.InnerXml;
				node.ParentNode.InsertAfter(reportKindNode, node);
			}
			SchemaTransformerHelper.DeleteNodes(doc, "//ReportContext");

			//Fix CurrentIndex for -1 issue
			foreach (XmlElement node in doc.SelectNodes("//CurrentIndex"))
			{
				if (node.InnerText == "-1")
					node.InnerText = XmlProtectedDocument.IntToXmlString(0);
			}
		}

		/// <summary>
		/// Wraps the children of each ContextCollection, other than CurrentIndex, into one
		/// MeasurementContextCollectionElements inserted just before CurrentIndex. Children are
		/// copied into the wrapper during the walk and removed only afterwards, so the child list
		/// does not change while it is being read. Because there is a single wrapper, children
		/// after CurrentIndex land in it too.
		/// </summary>
		static void ConvertFrom61to62(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//ContextCollection"))
			{
				XmlElement measCtxCollectionElement = doc.CreateElement("MeasurementContextCollectionElements");
				List<XmlElement> NodesToDelete = new List<XmlElement>();
				foreach (XmlElement childCtxNode in XmlProtectedDocument.GetNonEmptyChildNodes(node))
				{
					if (childCtxNode.Name != "CurrentIndex")
					{
						measCtxCollectionElement.AppendChild(SchemaTransformerHelper.CopyElement(childCtxNode));
						NodesToDelete.Add(childCtxNode);
					}
					else
						node.InsertBefore(measCtxCollectionElement, childCtxNode);
				}

				foreach (XmlElement nodeToDelete in NodesToDelete)
				{
					node.RemoveChild(nodeToDelete);
				}
			}
		}

		/// <summary>
		/// Rebuilds old-style Annotations elements, recognised by their Type attribute, into a new
		/// Annotations named Annotations with an AnnotationListElements list. Each old Annotation
		/// becomes one that takes over its Text element and turns LeftValue and TopValue into
		/// XPosition and YPosition. The new container goes after the parent's Description, or last
		/// if there is none, and the old element is removed.
		/// </summary>
		static void ConvertFrom62to63(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//Annotations[@Type]"))
			{
				XmlElement newAnnotationContainerNode = doc.CreateElement("Annotations");
				newAnnotationContainerNode.SetAttribute("Name", "Annotations");

				XmlElement newAnnotationListNode = doc.CreateElement("AnnotationListElements");

				XmlNode oldAnnotationContainerNode = node.SelectSingleNode("Annotations");
				if (oldAnnotationContainerNode != null)
				{
					foreach (XmlElement oldAnnotationNode in oldAnnotationContainerNode.SelectNodes("Annotation"))
					{
						XmlElement newAnnotationNode = doc.CreateElement("Annotation");
						// AppendChild moves the Text element out of the old annotation rather than
						// copying it. LeftValue and TopValue must exist, or reading InnerText
						// throws.
						newAnnotationNode.AppendChild(oldAnnotationNode.SelectSingleNode("Text"));

						XmlElement xPosNode = doc.CreateElement("XPosition");
						xPosNode.InnerText = oldAnnotationNode.SelectSingleNode("LeftValue").InnerText;
						newAnnotationNode.AppendChild(xPosNode);

						XmlElement yPosNode = doc.CreateElement("YPosition");
						yPosNode.InnerText = oldAnnotationNode.SelectSingleNode("TopValue").InnerText;
						newAnnotationNode.AppendChild(yPosNode);

						newAnnotationNode.SetAttribute("Name", "Annotation");

						newAnnotationListNode.AppendChild(newAnnotationNode);
					}
				}

				newAnnotationContainerNode.AppendChild(newAnnotationListNode);

				XmlNode parent = node.ParentNode;
				XmlNode descriptionNode = parent.SelectSingleNode("Description");
				if (descriptionNode != null)
					parent.InsertAfter(newAnnotationContainerNode, descriptionNode);
				else
					parent.AppendChild(newAnnotationContainerNode);

				parent.RemoveChild(node);
			}
		}

		static private void ConvertFrom63To64(XmlDocument doc)
		{
			SchemaTransformerHelper.DeleteNodes(doc, "//Paused");
		}

		/// <summary>
		/// Appends output and then input switcher configurations, both built by
		/// MakeSwitchersConfiguration, to every SignalPathSetup.
		/// </summary>
		static private void ConvertFrom64To65(XmlDocument doc)
		{
			foreach (XmlNode node in doc.SelectNodes("//SignalPathSetup"))
			{
				node.AppendChild(MakeSwitchersConfiguration(doc, "OutputSwitchers"));
				node.AppendChild(MakeSwitchersConfiguration(doc, "InputSwitchers"));
			}
		}

		/// <summary>
		/// Builds a SwitchersConfiguration named name with Enabled false and a SwitchersArray of
		/// sixteen SwitcherSettings, _0_ to _15_, each with ChA and ChB set to None. The caller
		/// attaches the result.
		/// </summary>
		static private XmlElement MakeSwitchersConfiguration(XmlDocument doc, string name)
		{
			XmlElement swCfgNode = SchemaTransformerHelper.MakeNamedElement(doc, "SwitchersConfiguration", name);

			XmlElement enabledNode = doc.CreateElement("Enabled");
			enabledNode.InnerText = XmlStringConvert.False;
			swCfgNode.AppendChild(enabledNode);

			XmlElement switchersArrNode = SchemaTransformerHelper.MakeNamedElement(doc, "SwitchersArray", "SwitchersArray");

			for (int i = 0; i < 16; i++)
			{
				XmlElement settingsNode = SchemaTransformerHelper.MakeNamedElement(doc, "SwitcherSettings", string.Format("_{0}_", i));

				XmlElement chaNode = doc.CreateElement("ChA");
				chaNode.InnerText = "None";
				settingsNode.AppendChild(chaNode);

				XmlElement chbNode = doc.CreateElement("ChB");
				chbNode.InnerText = "None";
				settingsNode.AppendChild(chbNode);

				switchersArrNode.AppendChild(settingsNode);
			}

			swCfgNode.AppendChild(switchersArrNode);

			return swCfgNode;
		}

		static private void ConvertFrom65To66(XmlDocument doc)
		{
			//reorders child nodes of all LevelMeasurement nodes so that the Meter element representing the RmsMeter comes after
			//that for the Absolute meter
			foreach (XmlNode node in doc.SelectNodes("//LevelMeasurement"))
			{
				// XmlNodeList indexes from zero, so [1] is the second Meter, which moves to the
				// end. A LevelMeasurement with fewer than two Meter children yields null here and
				// RemoveChild fails.
				var meterNode = node.SelectNodes("Meter")[1];
				node.RemoveChild(meterNode);
				node.AppendChild(meterNode);
			}
		}

		/// <summary>
		/// Adds a Name child to each SwitchersConfiguration, read from ResourceService at
		/// conversion time. It uses the output-switcher default name when the Name attribute is
		/// OutputSwitchers; any other attribute value gets the input-switcher default.
		/// </summary>
		static private void ConvertFrom66To67(XmlDocument doc)
		{
			foreach (XmlElement elem in doc.SelectNodes("//SwitchersConfiguration"))
			{
				XmlElement nameElem = doc.CreateElement("Name");
				if (elem.GetAttribute("Name") == "OutputSwitchers")
					nameElem.InnerText = ResourceService.GetString(ResourceString.OutputSwitcherDefaultName);
				else
					nameElem.InnerText = ResourceService.GetString(ResourceString.InputSwitcherDefaultName);
				elem.AppendChild(nameElem);
			}
		}

		static private void ConvertFrom67To68(XmlDocument doc)
		{
			//Add <DisplayName>RunMeasurement</DisplayName> elem to all Steps
			foreach (XmlElement elem in doc.SelectNodes("//MeasurementStep"))
			{
				XmlElement displayNameElem = doc.CreateElement("DisplayName");
				displayNameElem.InnerText = "RunMeasurement";
				elem.AppendChild(displayNameElem);
			}

			//Delete the reflevels steps (since the reflevels measurement no longer exists)
			SchemaTransformerHelper.DeleteNodes(doc, "//SignalPathSetup/SequenceSteps/SequenceStepListElements/MeasurementStep");
			SchemaTransformerHelper.DeleteNodes(doc, "//ReferenceLevels/SequenceSteps/SequenceStepListElements/MeasurementStep");

			//Split snr step into two steps
			foreach (XmlElement stepElem in doc.SelectNodes("//SnrMeasurement/SequenceSteps/SequenceStepListElements/MeasurementStep"))
			{
				stepElem.SetAttribute("Name", "SignalStep");
				stepElem.SelectSingleNode("./DisplayName").InnerText = "MeasureSignal";

				XmlElement noiseStepElem = doc.CreateElement("MeasurementStep");
				noiseStepElem.SetAttribute("Name", "NoiseStep");
				XmlElement noiseDisplayNameElem = doc.CreateElement("DisplayName");
				noiseDisplayNameElem.InnerText = "MeasureNoise";
				noiseStepElem.AppendChild(noiseDisplayNameElem);
				stepElem.ParentNode.InsertAfter(noiseStepElem, stepElem);
			}

			// RunSteps, set false, goes right after each Terminate wherever it appears.
			foreach (XmlElement elem in doc.SelectNodes("//Terminate"))
			{
				XmlElement runStepsElem = doc.CreateElement("RunSteps");
				runStepsElem.InnerText = XmlStringConvert.False;
				elem.ParentNode.InsertAfter(runStepsElem, elem);
			}
		}

		/// <summary>
		/// Reorders SnrMeasurement children into RunSteps, Weighting, Bandwidth, SettlingNoise.
		/// Each loop anchors on the element the previous loop placed, so the loops must stay in
		/// this order; a missing anchor sends the moved node to the front.
		/// </summary>
		static private void ConvertFrom68To69(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//SnrMeasurement/Weighting"))
			{
				XmlNode parent = node.ParentNode;
				parent.RemoveChild(node);
				XmlNode anchorNode = parent.SelectSingleNode("./RunSteps");
				parent.InsertAfter(node, anchorNode);
			}

			foreach (XmlElement node in doc.SelectNodes("//SnrMeasurement/Bandwidth"))
			{
				XmlNode parent = node.ParentNode;
				parent.RemoveChild(node);
				XmlNode anchorNode = parent.SelectSingleNode("./Weighting");
				parent.InsertAfter(node, anchorNode);
			}

			foreach (XmlElement node in doc.SelectNodes("//SnrMeasurement/Settling[@Name='SettlingNoise']"))
			{
				XmlNode parent = node.ParentNode;
				parent.RemoveChild(node);
				XmlNode anchorNode = parent.SelectSingleNode("./Bandwidth");
				parent.InsertAfter(node, anchorNode);
			}
		}

		/// <summary>
		/// Drops the NoiseMeasurement generator and moves Weighting after RunSteps. Each Meter
		/// moves after the first Settling and is followed by an AcquisitionTimeDisplayUnit of
		/// Seconds and an AcquisitionTime of 0.25, giving the order Settling, Meter, unit, time.
		/// </summary>
		static private void ConvertFrom69To70(XmlDocument doc)
		{
			SchemaTransformerHelper.DeleteNodes(doc, "//NoiseMeasurement/SinusoidalGenerator");

			foreach (XmlElement node in doc.SelectNodes("//NoiseMeasurement/Weighting"))
			{
				XmlNode parent = node.ParentNode;
				parent.RemoveChild(node);
				XmlNode anchorNode = parent.SelectSingleNode("./RunSteps");
				parent.InsertAfter(node, anchorNode);
			}

			//Adding new AcquisitionTime & AcquisitionTimeDisplayUnit elements
			//AcquisitionTimeDisplayUnit is assumed to be 'seconds' for all conversions, so the elements default that way
			foreach (XmlElement node in doc.SelectNodes("//NoiseMeasurement/Meter"))
			{
				XmlNode parent = node.ParentNode;
				parent.RemoveChild(node);
				XmlNode anchorNode = parent.SelectSingleNode("./Settling");
				parent.InsertAfter(node, anchorNode);

				var timeDisplayElem = doc.CreateElement("AcquisitionTimeDisplayUnit");
				timeDisplayElem.InnerText = "Seconds";
				parent.InsertAfter(timeDisplayElem, node);

				var timeElem = doc.CreateElement("AcquisitionTime");
				timeElem.InnerText = "0.25";
				parent.InsertAfter(timeElem, timeDisplayElem);
			}
		}

		/// <summary>
		/// Moves DelayTime out of each NoiseMeasurement's Settling to the end of the measurement,
		/// then removes Settling and the AcquisitionTimeDisplayUnit added by step 69. All three
		/// must exist, or the next call gets null and throws.
		/// </summary>
		static void ConvertFrom72to73(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//NoiseMeasurement"))
			{
				XmlNode delayNode = node.SelectSingleNode("Settling/DelayTime");
				delayNode.ParentNode.RemoveChild(delayNode);
				node.AppendChild(delayNode);

				node.RemoveChild(node.SelectSingleNode("Settling"));
				node.RemoveChild(node.SelectSingleNode("AcquisitionTimeDisplayUnit"));
			}
		}

		//Adds "ReportInfo" elements that were left out of some conversions
		static void ConvertFrom73to74(XmlDocument doc)
		{
			// Skips any ReportInfo inside ReportKind. For any other parent, it reorders the
			// children to CheckedState, Description, ReportInfo, and Description must exist. With
			// no CheckedState the anchor is null, so Description moves to the front and ReportInfo
			// follows it.
			foreach (XmlElement ctxReportNode in doc.SelectNodes("//ReportInfo"))
			{
				XmlNode ctxNode = ctxReportNode.ParentNode;
				if (ctxNode.Name != "ReportKind")
				{
					XmlNode checkNode = ctxNode.SelectSingleNode("CheckedState");
					XmlNode descriptionNode = ctxNode.SelectSingleNode("Description");
					ctxNode.RemoveChild(descriptionNode);
					ctxNode.InsertAfter(descriptionNode, checkNode);
					ctxNode.RemoveChild(ctxReportNode);
					ctxNode.InsertAfter(ctxReportNode, descriptionNode);
				}
			}
		}

		/// <summary>
		/// In each MeasurementContextCollectionElements, moves References from SignalPathSetup into
		/// ReferenceLevels, right after SinusoidalGenerator. SignalPathSetup, ReferenceLevels and
		/// References must all be present.
		/// </summary>
		static void ConvertFrom74to75(XmlDocument doc)
		{
			foreach (XmlElement ctxNode in doc.SelectNodes("//MeasurementContextCollectionElements"))
			{
				XmlNode signalPathSetupNode = ctxNode.SelectSingleNode("SignalPathSetup");
				XmlNode refLevelNode = ctxNode.SelectSingleNode("ReferenceLevels");
				XmlNode refToMove = signalPathSetupNode.SelectSingleNode("References");
				signalPathSetupNode.RemoveChild(refToMove);
				XmlNode anchorNode = refLevelNode.SelectSingleNode("SinusoidalGenerator");
				refLevelNode.InsertAfter(refToMove, anchorNode);
			}
		}

		/// <summary>
		/// Folds each InputStep's ReportLabel into its Name, but only when the Name is still the
		/// default Input and the label is non-empty; all ReportLabel elements are then deleted.
		/// Example: Name Input with label Left mic gives Name Left mic, while Name Gain stays Gain.
		/// Each InputStep must have a Name child.
		/// </summary>
		static void ConvertFrom75To77(XmlDocument doc)
		{
			foreach (XmlElement labelNode in doc.SelectNodes("//InputStep/ReportLabel"))
			{
				XmlNode nameNode = labelNode.ParentNode.SelectSingleNode("Name");
				if (nameNode.InnerText == "Input" && labelNode.InnerText.Length > 0)
					nameNode.InnerText = labelNode.InnerText;
			}
			SchemaTransformerHelper.DeleteNodes(doc, "//InputStep/ReportLabel");
		}

		/// <summary>
		/// Adds a DisplayName to every MeasurementStep: RunMeasurement normally, or MeasureSignal
		/// and MeasureNoise in turn for steps whose element three levels up is named Snr. The
		/// toggle is shared across the whole document, so SNR steps are assumed to come in
		/// signal-then-noise pairs; two SNR measurements with two steps each get signal, noise,
		/// signal, noise. Every step's element three levels up must carry a Name attribute.
		/// </summary>
		static void ConvertFrom76To77(XmlDocument doc)
		{
			bool isMeasureSignalStep = true;
			foreach (XmlElement measStep in doc.SelectNodes("//MeasurementStep"))
			{
				if (measStep.ParentNode.ParentNode.ParentNode.Attributes["Name"].Value == "Snr")
				{
					XmlElement innerTextNode = doc.CreateElement("DisplayName");
					if (isMeasureSignalStep)
						innerTextNode.InnerText = "MeasureSignal";
					else
						innerTextNode.InnerText = "MeasureNoise";
					isMeasureSignalStep = !isMeasureSignalStep;
					measStep.AppendChild(innerTextNode);
				}
				else
				{
					XmlElement innerTextNode = doc.CreateElement("DisplayName");
					innerTextNode.InnerText = "RunMeasurement";
					measStep.AppendChild(innerTextNode);
				}
			}
		}

		static void ConvertFrom77To78(XmlDocument doc)
		{
			foreach (XmlElement reportInfo in doc.SelectNodes("//ReportInfo"))
			{
				XmlElement newElement = SchemaTransformerHelper.MakeSimpleElement(doc, "ShowFailedResultsOnly", "false");
				reportInfo.AppendChild(newElement);
			}
		}

		/// <summary>
		/// Replaces each DcMeasurement's Settling with AcquisitionTime and DelayTime, appended at
		/// the end. Acquisition time is the old AveragingTime when Enabled is exactly true,
		/// otherwise .333. A Flat algorithm under enabled settling logs one warning per such
		/// measurement. DelayTime keeps its old value either way.
		/// </summary>
		static void ConvertFrom78To79(XmlDocument doc, OmManager.ProjectConversionLogMessageHandler transformWarningDel)
		{
			foreach (XmlElement dcMeasure in doc.SelectNodes("//DcMeasurement"))
			{
				string settlingEnabled = dcMeasure.SelectSingleNode("Settling/Enabled").InnerText;
				string acquisitionTime = dcMeasure.SelectSingleNode("Settling/AveragingTime").InnerText;

				if (settlingEnabled == "true")
				{
					string settlingAlgorithm = dcMeasure.SelectSingleNode("Settling/Algorithm").InnerText;
					if (settlingAlgorithm == "Flat")
					{
						// log a warning:
						transformWarningDel(UserModelResources.DCLevelFlatSettlingNotSupported);
					}
				}
				else
				{
					//In the old UI, acquisition time was hardcoded to 1/3 second when settling was unused
					acquisitionTime = ".333";
				}

				// Read before Settling is removed on the next line, since removal takes this value
				// with it.
				string delayTime = dcMeasure.SelectSingleNode("Settling/DelayTime").InnerText;

				//remove settling node
				dcMeasure.RemoveChild(dcMeasure.SelectSingleNode("Settling"));

				//add acquisition, delay time
				XmlElement acqTimeNode = doc.CreateElement("AcquisitionTime");
				XmlElement delayTimeNode = doc.CreateElement("DelayTime");

				acqTimeNode.InnerText = acquisitionTime;
				delayTimeNode.InnerText = delayTime;

				dcMeasure.AppendChild(acqTimeNode);
				dcMeasure.AppendChild(delayTimeNode);
			}

		}

		/// <summary>
		/// Appends five report auto-save and instrument-info settings to every ReportInfo, in this
		/// order. The file location starts empty and the filename prompt starts on.
		/// </summary>
		static void ConvertFrom79To80(XmlDocument doc)
		{
			foreach (XmlElement reportInfoNode in doc.SelectNodes("//ReportInfo"))
			{
				XmlElement newElement = SchemaTransformerHelper.MakeSimpleElement(doc, "IncludeTelviRixInstrumentInfo", "false");
				reportInfoNode.AppendChild(newElement);

				newElement = SchemaTransformerHelper.MakeSimpleElement(doc, "AutoSaveReport", "false");
				reportInfoNode.AppendChild(newElement);

				newElement = SchemaTransformerHelper.MakeSimpleElement(doc, "AutoSaveReportFileFormat", "Pdf");
				reportInfoNode.AppendChild(newElement);

				newElement = SchemaTransformerHelper.MakeSimpleElement(doc, "AutoSaveReportFileLocation", "");
				reportInfoNode.AppendChild(newElement);

				newElement = SchemaTransformerHelper.MakeSimpleElement(doc, "AutoSaveReportPromptForFilename", "true");
				reportInfoNode.AppendChild(newElement);
			}
		}

		//Adds a WaitForExit element
		static void ConvertFrom80To81(XmlDocument doc)
		{
			//Add the new node with a value of 'true' for every shellstep node.
			foreach (XmlElement shellStepNode in doc.SelectNodes("//ShellStep"))
			{
				XmlElement newElement = SchemaTransformerHelper.MakeSimpleElement(doc, "WaitForExit", "true");
				shellStepNode.AppendChild(newElement);
			}
		}

		static private void ConvertFrom81To82(XmlDocument doc)
		{
			foreach (XmlElement reportInfoNode in doc.SelectNodes("//ReportInfo"))
			{
				XmlElement newElement = SchemaTransformerHelper.MakeSimpleElement(doc, "UserPromptText", "");
				reportInfoNode.AppendChild(newElement);
			}
		}

		/// <summary>
		/// Inserts RegulateWorstChannel, set false, before RegulationChannel; if that child is
		/// missing, InsertBefore with a null reference appends at the end.
		/// </summary>
		static private void ConvertFrom82To83(XmlDocument doc)
		{
			foreach (XmlElement reflevelNode in doc.SelectNodes("//ReferenceLevels"))
			{
				XmlElement newElement = SchemaTransformerHelper.MakeSimpleElement(doc, "RegulateWorstChannel", "false");
				XmlNode regulationNode = reflevelNode.SelectSingleNode("RegulationChannel");
				reflevelNode.InsertBefore(newElement, regulationNode);
			}
		}

		/// <summary>
		/// Inserts the DC level template before Append in each MeasurementRecorder, parsing the
		/// resource again per recorder so each gets its own element. A missing Append puts it at
		/// the end.
		/// </summary>
		static private void ConvertFrom83To84(XmlDocument doc)
		{
			foreach (XmlElement measRecNode in doc.SelectNodes("//MeasurementRecorder"))
			{
				XmlElement newNode = SchemaTransformerHelper.StringToElement(doc, UserModelResources.Schema83To84DcLevel);
				XmlNode anchor = measRecNode.SelectSingleNode("Append");
				measRecNode.InsertBefore(newNode, anchor);
			}
		}

		/// <summary>
		/// Reorders each NoiseMeasurement to Meter, Bandwidth, Weighting; averagingNode holds the
		/// Bandwidth element. Weighting and Meter are detached first, so both must exist, and then
		/// placed on either side of Bandwidth.
		/// </summary>
		static private void ConvertFrom86To87(XmlDocument doc)
		{
			foreach (XmlElement noiseNode in doc.SelectNodes("//NoiseMeasurement"))
			{
				XmlNode weightingNode = noiseNode.SelectSingleNode("Weighting");
				XmlNode averagingNode = noiseNode.SelectSingleNode("Bandwidth");
				XmlNode meterNode = noiseNode.SelectSingleNode("Meter");

				noiseNode.RemoveChild(weightingNode);
				noiseNode.RemoveChild(meterNode);
				noiseNode.InsertBefore(meterNode, averagingNode);
				noiseNode.InsertAfter(weightingNode, averagingNode);
			}
		}
		
		/// <summary>
		/// Adds SelectorVisible, set true, after Terminate in 26 kinds of measurement context.
		/// </summary>
		static private void ConvertFrom87To88(XmlDocument doc)
		{
			MeasurementInsertSelectorVisible(doc, "//SignalPathSetup");
			MeasurementInsertSelectorVisible(doc, "//ReferenceLevels");
			MeasurementInsertSelectorVisible(doc, "//LevelMeasurement");
			MeasurementInsertSelectorVisible(doc, "//DistortionMeasurement");
			MeasurementInsertSelectorVisible(doc, "//FrequencyResponseMeasurement");
			MeasurementInsertSelectorVisible(doc, "//SnrMeasurement");
			MeasurementInsertSelectorVisible(doc, "//SinglePointCrosstalk");
			MeasurementInsertSelectorVisible(doc, "//ExternalCrosstalk");
			MeasurementInsertSelectorVisible(doc, "//SinglePointPhaseMeasurement");
			MeasurementInsertSelectorVisible(doc, "//DcMeasurement");
			MeasurementInsertSelectorVisible(doc, "//Chirp");
			MeasurementInsertSelectorVisible(doc, "//SteppedFrequencySweep");
			MeasurementInsertSelectorVisible(doc, "//LevelAndDistortionVsAmplSweep");
			MeasurementInsertSelectorVisible(doc, "//DfdMeasurement");
			MeasurementInsertSelectorVisible(doc, "//ModDistMeasurement");
			MeasurementInsertSelectorVisible(doc, "//Smpte");
			MeasurementInsertSelectorVisible(doc, "//ScopeFft");
			MeasurementInsertSelectorVisible(doc, "//MeasurementRecorder");
			MeasurementInsertSelectorVisible(doc, "//Multitone");
			MeasurementInsertSelectorVisible(doc, "//MOLSweep");
			MeasurementInsertSelectorVisible(doc, "//MaxOutput");
			MeasurementInsertSelectorVisible(doc, "//MaxOutputBurst");
			MeasurementInsertSelectorVisible(doc, "//CmrrMeasurement");
			MeasurementInsertSelectorVisible(doc, "//CmrrIecMeasurement");
			MeasurementInsertSelectorVisible(doc, "//NoiseMeasurement");
			MeasurementInsertSelectorVisible(doc, "//FrequencyMeasurement");
		}

		/// <summary>
		/// name is a full XPath, not a bare element name. SelectorVisible goes right after
		/// Terminate, or first if Terminate is missing.
		/// </summary>
		static void MeasurementInsertSelectorVisible(XmlDocument doc, string name)
		{
			foreach (XmlElement measurementElem in doc.SelectNodes(name))
			{
				XmlNode anchorNode = measurementElem.SelectSingleNode("Terminate");
				XmlElement newNode = SchemaTransformerHelper.MakeSimpleElement(doc, "SelectorVisible", XmlStringConvert.True);
				measurementElem.InsertAfter(newNode, anchorNode);
			}
		}

		/// <summary>
		/// Adds seven HDMI output settings to every SignalPathSetup and a ZoomWasAuto flag after
		/// ZoomMax in every AxisConfig. It also gives a GeneratorType of Sine to twelve measurement
		/// kinds: after DisplayChannel for DfdMeasurement, ModDistMeasurement and Smpte, and
		/// appended at the end for the other nine.
		/// </summary>
		static private void ConvertFrom88To89(XmlDocument doc)
		{
			foreach (XmlElement contextElem in doc.SelectNodes("//SignalPathSetup"))
			{
				contextElem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "HdmiPassThrough", XmlStringConvert.False));
				contextElem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "HdmiVideoFormat", "Mode640x480p_60Hz"));
				contextElem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "HdmiHDCPEncryption", XmlStringConvert.False));
				// Unlike its neighbours, the video color comes from the name of
				// HdmiOutputKind.DefaultVideoColor rather than a literal.
				contextElem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "HdmiVideoColor", HdmiOutputKind.DefaultVideoColor.ToString()));
				contextElem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "HdmiColorDepth", "ColorDepth_8Bit"));
				contextElem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "HdmiDisableCecForwarding", XmlStringConvert.False));
				contextElem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "HdmiAudioFormat", "Linear8Channel"));
			}

			foreach (XmlElement parentElement in doc.SelectNodes("//AxisConfig"))
				parentElement.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "ZoomWasAuto", XmlStringConvert.False), parentElement.SelectSingleNode("ZoomMax"));

			foreach (string xpath in (new string[] { "//DfdMeasurement", "//ModDistMeasurement", "//Smpte" }))
			{
				foreach (XmlElement element in doc.SelectNodes(xpath))
					element.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "GeneratorType", "Sine"), element.SelectSingleNode("DisplayChannel"));
			}

			const string generatorType = "Sine";

			foreach (string xpath in (new string[] {
					"//DistortionMeasurement", "//LevelMeasurement", "//FrequencyMeasurement",
					"//ScopeFft", "//MeasurementRecorder", "//Multitone",
					"//SinglePointCrosstalk", "//SinglePointPhaseMeasurement", "//SteppedFrequencySweep" }))
			{
				foreach (XmlElement element in doc.SelectNodes(xpath))
					element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "GeneratorType", generatorType));
			}
		}

		/// <summary>
		/// Takes GeneratorType back off six measurement kinds, all of which step 88 had just given
		/// one. Instead, AddArbElements adds GeneratorType plus an ArbWfmSettings to six generator
		/// element types.
		/// </summary>
		static void ConvertFrom89To90(XmlDocument doc)
		{
			SchemaTransformerHelper.DeleteNodes(doc, "//DistortionMeasurement/GeneratorType");
			SchemaTransformerHelper.DeleteNodes(doc, "//LevelMeasurement/GeneratorType");
			SchemaTransformerHelper.DeleteNodes(doc, "//SinglePointPhaseMeasurement/GeneratorType");
			SchemaTransformerHelper.DeleteNodes(doc, "//DfdMeasurement/GeneratorType");
			SchemaTransformerHelper.DeleteNodes(doc, "//ModDistMeasurement/GeneratorType");
			SchemaTransformerHelper.DeleteNodes(doc, "//Smpte/GeneratorType");

			AddArbElements(doc, "//OneSpecialChannelGenerator");
			AddArbElements(doc, "//SinusoidalGenerator");
			AddArbElements(doc, "//OmDfdGenerator");
			AddArbElements(doc, "//OmModGenerator");
			AddArbElements(doc, "//OmSmpteGenerator");
			AddArbElements(doc, "//MolGenerator");
		}

		/// <summary>
		/// For each node matched by the XPath, inserts a GeneratorType of Sine after Frequency,
		/// then an ArbWfmSettings named ArbWfmSettings after that. The ArbWfmSettings holds a
		/// WfmHandle with Type Null and an empty MetaData. Result order: Frequency, GeneratorType,
		/// ArbWfmSettings; without Frequency, both go to the front in that order.
		/// </summary>
		static void AddArbElements(XmlDocument doc, string xpathAddToQuery)
		{
			foreach (XmlNode node in doc.SelectNodes(xpathAddToQuery))
			{
				var freqNode = node.SelectSingleNode("./Frequency");

				// Add GeneratorType node
				var generatorTypeNode = SchemaTransformerHelper.MakeSimpleElement(doc, "GeneratorType", "Sine");
				node.InsertAfter(generatorTypeNode, freqNode);

				// Add ArbWfmSettings node
				XmlElement arbWfmSettingsNode = doc.CreateElement("ArbWfmSettings");
				arbWfmSettingsNode.SetAttribute("Name", "ArbWfmSettings");
				{
					// Add existing handle:
					var wfmHandleNode = doc.CreateElement("WfmHandle");
					wfmHandleNode.SetAttribute("Type", "Null");
					arbWfmSettingsNode.AppendChild(wfmHandleNode);

					// Add MetaData:
					arbWfmSettingsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "MetaData", ""));
				}
				node.InsertAfter(arbWfmSettingsNode, generatorTypeNode);
			}
		}

		/// <summary>
		/// Appends OutputChannelMappings with eight entries, _0_ to _7_, to every ArbWfmSettings.
		/// Even indexes map to Left and odd ones to Right, so _0_ is Left, _1_ is Right and _7_ is
		/// Right.
		/// </summary>
		static private void ConvertFrom90To91(XmlDocument doc)
		{
			foreach (XmlElement arbSettings in doc.SelectNodes("//ArbWfmSettings"))
			{
				XmlElement channelMapsNode = SchemaTransformerHelper.MakeNamedElement(doc, "OutputChannelMappings", "OutputChannelMappings");
				for (int i = 0; i < 8; i++)
				{
					//Dirty--only works for stereo effectively
					var channelStr = i % 2 == 0 ? "Left" : "Right";
					XmlElement channelMapNode = SchemaTransformerHelper.MakeSimpleElement(doc, string.Format("_{0}_", i), channelStr);
					channelMapsNode.AppendChild(channelMapNode);
				}
				arbSettings.AppendChild(channelMapsNode);
			}
		}

		/// <summary>
		/// Adds SampleRate and BitsPerSample, both 0, to every ArbWfmSettings; step 111 expects and
		/// removes both.
		/// </summary>
		static private void ConvertFrom91To92(XmlDocument doc)
		{
			foreach (XmlElement arbSettings in doc.SelectNodes("//ArbWfmSettings"))
			{
				XmlElement sampleRate = SchemaTransformerHelper.MakeSimpleElement(doc, "SampleRate", "0");
				arbSettings.AppendChild(sampleRate);
				XmlElement bitsPerSample = SchemaTransformerHelper.MakeSimpleElement(doc, "BitsPerSample", "0");
				arbSettings.AppendChild(bitsPerSample);
			}
		}

		static private void ConvertFrom92To93(XmlDocument doc)
		{
			foreach (XmlElement signalPathSetup in doc.SelectNodes("//SignalPathSetup"))
			{
				XmlElement hdmiSpeakerAlloc = SchemaTransformerHelper.MakeSimpleElement(doc, "HdmiSpeakerAllocation", "Speaker13");
				signalPathSetup.AppendChild(hdmiSpeakerAlloc);
			}
		}

		/// <summary>
		/// Names every BlobHandle after the distinct text it holds, in document order. The first
		/// new text seen becomes Image1, the next Image2, and a repeat reuses the earlier name.
		/// Example: texts A, B, A get Image1, Image2, Image1. All are marked BlobType Image.
		/// </summary>
		static private void ConvertFrom93To94(XmlDocument doc)
		{
			Dictionary<string, string> digestImagenameMap = new Dictionary<string, string>();

			int imageCount = 0;
			foreach (XmlElement blobHandle in doc.SelectNodes("//BlobHandle"))
			{
				string blobName;
				if (!digestImagenameMap.ContainsKey(blobHandle.InnerText))
				{
					imageCount++;
					blobName = string.Format("Image{0}", imageCount);

					// Add entry so we've seen this handle before
					digestImagenameMap[blobHandle.InnerText] = blobName;
				}
				else
				{
					blobName = digestImagenameMap[blobHandle.InnerText];
				}

				blobHandle.SetAttribute("BlobType", "Image");
				blobHandle.SetAttribute("Name", blobName);
			}
		}

		static private void ConvertFrom94To95(XmlDocument doc)
		{
			foreach (XmlElement signalPathSetup in doc.SelectNodes("//SignalPathSetup"))
			{
				XmlElement hdmiEdidClone = SchemaTransformerHelper.MakeSimpleElement(doc,"HdmiCloneMonitorEdid", XmlStringConvert.False);
				signalPathSetup.AppendChild(hdmiEdidClone);
			}
		}

		/// <summary>
		/// NumberOfChannels and DurationInSamples start at 0 in every ArbWfmSettings; both are
		/// among the children step 111 removes.
		/// </summary>
		static private void ConvertFrom95To96(XmlDocument doc)
		{
			foreach (XmlElement arbWfmSettings in doc.SelectNodes("//ArbWfmSettings"))
			{
				XmlElement numberOfChannels = SchemaTransformerHelper.MakeSimpleElement(doc, "NumberOfChannels", "0");
				arbWfmSettings.AppendChild(numberOfChannels);
				XmlElement durationInSamples = SchemaTransformerHelper.MakeSimpleElement(doc, "DurationInSamples", "0");
				arbWfmSettings.AppendChild(durationInSamples);
			}
		}

		static private void ConvertFrom96To97(XmlDocument doc)
		{
			SchemaTransformerHelper.DeleteNodes(doc, "//MeasurementRecorder/GeneratorType");
			SchemaTransformerHelper.DeleteNodes(doc, "//SinglePointCrosstalk/GeneratorType");
		}

		static private void ConvertFrom97To98(XmlDocument doc)
		{
			SchemaTransformerHelper.DeleteNodes(doc, "//ScopeFft/GeneratorType");
			SchemaTransformerHelper.DeleteNodes(doc, "//SteppedFrequencySweep/GeneratorType");
		}

		static private void ConvertFrom99To100(XmlDocument doc)
		{
			foreach (XmlElement arbWfmSettings in doc.SelectNodes("//ArbWfmSettings"))
			{
				XmlElement bitExact = SchemaTransformerHelper.MakeSimpleElement(doc, "BitExact", XmlStringConvert.False);
				arbWfmSettings.AppendChild(bitExact);
			}
		}

		/// <summary>
		/// Replaces each DelayCalibration SinusoidalGenerator in place with a
		/// DelayCalibrationGenerator named Generator. It keeps copies of all the Ampl children, in
		/// order, and of ChannelsEnabled; every other child of the old generator is dropped.
		/// </summary>
		static private void ConvertFrom101To102(XmlDocument doc)
		{
			foreach (XmlElement measurement in doc.SelectNodes("//DelayCalibration/SinusoidalGenerator"))
			{
				XmlElement newNode = SchemaTransformerHelper.MakeNamedElement(doc, "DelayCalibrationGenerator", "Generator");

				foreach (XmlElement ampl in measurement.SelectNodes("Ampl"))
					newNode.AppendChild(SchemaTransformerHelper.CopyElement(ampl));

				newNode.AppendChild(SchemaTransformerHelper.CopyElement(measurement.SelectSingleNode("ChannelsEnabled")));

				measurement.ParentNode.ReplaceChild(newNode, measurement);
			}
		}

		static private void ConvertFrom102To103(XmlDocument doc)
		{
			foreach (XmlElement arbWfmSettings in doc.SelectNodes("//ArbWfmSettings"))
			{
				XmlElement usableSamples = SchemaTransformerHelper.MakeSimpleElement(doc, "UsableSamples", "0");
				arbWfmSettings.AppendChild(usableSamples);
				XmlElement isEncoded = SchemaTransformerHelper.MakeSimpleElement(doc, "IsEncoded", XmlStringConvert.False);
				arbWfmSettings.AppendChild(isEncoded);
			}
		}

		/// <summary>
		/// Passes every GeneratorType anywhere in the document to DeleteNodes, including those
		/// AddArbElements placed in generators.
		/// </summary>
		static private void ConvertFrom103To104(XmlDocument doc)
		{
			SchemaTransformerHelper.DeleteNodes(doc, "//GeneratorType");
		}

		static private void ConvertFrom104To105(XmlDocument doc)
		{
			foreach (XmlElement arbWfmSettings in doc.SelectNodes("//ArbWfmSettings"))
			{
				XmlElement highBitRate = SchemaTransformerHelper.MakeSimpleElement(doc, "HighBitRate", XmlStringConvert.False);
				arbWfmSettings.AppendChild(highBitRate);
			}
		}

		/// <summary>
		/// Raises FFT lengths of 1024, 2048 and 4096 to FFT_8192; any other value is kept. Example:
		/// FFT_2048 becomes FFT_8192, while FFT_16384 stays.
		/// </summary>
		static private void ConvertFrom105To106(XmlDocument doc)
		{
			foreach (XmlElement fftLengthElem in doc.SelectNodes("//FftLength"))
			{
				string fftLength = fftLengthElem.InnerText;
				if (fftLength == "FFT_1024" || fftLength == "FFT_2048" || fftLength == "FFT_4096")
				{
					fftLengthElem.InnerText = "FFT_8192";
				}
			}
		}

		static private void ConvertFrom106To107(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//DelayCalibration"))
			{
				node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ScopeFriendlyWaveform", XmlStringConvert.False));
			}
		}

		/// <summary>
		/// Drops the sample-rate unit from SignalPathSetup and gives each DelayCalibration an
		/// OutputSampleRate of 48000.
		/// </summary>
		static private void ConvertFrom107To108(XmlDocument doc)
		{
			SchemaTransformerHelper.DeleteNodes(doc, "//SignalPathSetup/OutputSampleRateUnit");

			foreach (XmlElement node in doc.SelectNodes("//DelayCalibration"))
			{
				node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "OutputSampleRate", "48000"));
			}
		}

		static private void ConvertFrom108To109(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//DelayCalibration"))
			{
				node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "InputRateTracksOutput", XmlStringConvert.False));
			}
		}

		/// <summary>
		/// Appends a copy of the ArbWfmSettings template from resources to every
		/// MultitoneGenerator; the template is parsed once.
		/// </summary>
		static private void ConvertFrom109To110(XmlDocument doc)
		{
			var xmlDoc = new XmlDocument();
			xmlDoc.LoadXml(UserModelResources.Schema109To110ArbWfmSettings);
			foreach (XmlElement node in doc.SelectNodes("//MultitoneGenerator"))
			{
				var newArbSettings = SchemaTransformerHelper.CopyElement(xmlDoc.DocumentElement, doc);
				node.AppendChild(newArbSettings);
			}
		}

		/// <summary>
		/// Moves each BlobHandle's text into a Digest attribute and empties the element. For
		/// WfmHandle, ImageHandle and LogoImageHandle, Type Null becomes a child &lt;Null/&gt;, and
		/// the Type attribute is removed whatever its value. Upper and Lower do the same for Null;
		/// otherwise their content is wrapped in OmDataChannelCollection. Example: &lt;Upper
		/// Type="X"&gt;&lt;a/&gt;&lt;/Upper&gt; becomes
		/// &lt;Upper&gt;&lt;OmDataChannelCollection&gt;&lt;a/&gt;&lt;/OmDataChannelCollection&gt;&lt;/Upper&gt;.
		/// </summary>
		private static void ConvertFrom110To111(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//BlobHandle"))
			{
				node.SetAttribute("Digest", node.InnerText);
				node.InnerXml = "";
			}

			foreach (string name in (new string[] { "WfmHandle", "ImageHandle", "LogoImageHandle" }))
			{
				foreach (XmlElement node in doc.SelectNodes(string.Format("//{0}", name)))
				{
					if (node.GetAttribute("Type") == "Null")
						node.AppendChild(doc.CreateElement("Null"));

					node.RemoveAttribute("Type");
				}
			}

			foreach (string name in (new string[] { "Upper", "Lower" }))
			{
				foreach (XmlElement node in doc.SelectNodes(string.Format("//{0}", name)))
				{
					if (node.GetAttribute("Type") == "Null")
					{
						node.AppendChild(doc.CreateElement("Null"));
					}
					else
					{
						var childElement = doc.CreateElement("OmDataChannelCollection");
						childElement.InnerXml = node.InnerXml;
						node.InnerXml = "";
						node.AppendChild(childElement);
					}

					node.RemoveAttribute("Type");
				}
			}
		}

		/// <summary>
		/// Requires every ArbWfmSettings WfmHandle to start with a Null child, as step 110 produces
		/// for handles of Type Null, and throws InternalError otherwise. MetaData becomes
		/// &lt;Null/&gt;, and seven sample-description children added by earlier steps are removed;
		/// each must still be present.
		/// </summary>
		static private void ConvertFrom111To112(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//ArbWfmSettings"))
			{
				var wfmNode = node.SelectSingleNode("WfmHandle");
				if (wfmNode.FirstChild.Name != "Null")
					throw new Core.Services.InternalError("Unsupported intermediate file version.  File contains old-style arb wfm metadata.");

				node.SelectSingleNode("MetaData").InnerXml = "<Null/>";

				foreach (var oldChildName in new string[] { "SampleRate", "BitsPerSample", "NumberOfChannels", "DurationInSamples", "UsableSamples", "IsEncoded", "HighBitRate" })
					node.RemoveChild(node.SelectSingleNode(oldChildName));
			}
		}

		static private void ConvertFrom112To113(XmlDocument doc)
		{
			SchemaTransformerHelper.DeleteNodes(doc, "//SignalPathSetup/HdmiHDCPEncryption");
		}

		static private void ConvertFrom113To114(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//SignalPathSetup"))
			{
				node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AnalogBalOutputConfiguration", "Normal"));
			}
		}

		/// <summary>
		/// Replaces each DurationInSamples, in the same place, with DurationInBursts, computed by
		/// integer division by the burst size of its parent, and removes any FrameCount sibling.
		/// The division truncates: a DolbyDigitalFileInfo that is not high-def with 10000 samples
		/// gives 10000 / 1536 = 6 bursts, while a WavFileInfo with 48000 gives 48000. Any other
		/// parent type makes GetBurstSize throw.
		/// </summary>
		static private void ConvertFrom114To115(XmlDocument doc)
		{
			foreach (XmlElement durationInSamplesNode in doc.SelectNodes("//DurationInSamples"))
			{
				var samples = XmlProtectedDocument.ParseInt(durationInSamplesNode.InnerText);
				var parentNode = durationInSamplesNode.ParentNode;
				
				var bursts = samples / GetBurstSize(parentNode);
				parentNode.ReplaceChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DurationInBursts", XmlProtectedDocument.IntToXmlString(bursts)), durationInSamplesNode);
				
				//If there's a 'FrameCount' element, remove it as we no longer use it:
				XmlNode fcNode = parentNode.SelectSingleNode("FrameCount");
				if (fcNode != null)
					parentNode.RemoveChild(fcNode);
			}			
		}

		/// <summary>
		/// Returns the samples per burst for a file-info element: 1 for WavFileInfo, 512 for
		/// DtsFileInfo and 2048 for DtsHdFileInfo. DolbyDigitalFileInfo gets 1536, or four times
		/// that, 6144, when its IsHighDef child parses true. Any other element name throws
		/// InternalError.
		/// </summary>
		static int GetBurstSize(XmlNode node)
		{
			switch (node.Name)
			{
				case "WavFileInfo":
					return 1;
				case "DolbyDigitalFileInfo":
				{
					var isHighDef = XmlProtectedDocument.ParseBool(node.SelectSingleNode("IsHighDef").InnerText);
					if (isHighDef)
						return 1536 * 4;
					else
						return 1536;
				}
				case "DtsFileInfo":
					return 512;
				case "DtsHdFileInfo":
					return 512 * 4; //(4 is max upsampling)
				default:
					throw new InternalError("Unrecognized waveform type");
			}
		}

		/// <summary>
		/// Moves BitsPerSample to the end of each WavFileInfo, which must have one, and deletes it
		/// from the other three file-info types.
		/// </summary>
		private static void ConvertFrom117To118(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//WavFileInfo"))
			{
				var bitsNode = node.SelectSingleNode("BitsPerSample");
				node.RemoveChild(bitsNode);
				node.AppendChild(bitsNode);
			}

			SchemaTransformerHelper.DeleteNodes(doc, "//DolbyDigitalFileInfo/BitsPerSample");
			SchemaTransformerHelper.DeleteNodes(doc, "//DtsFileInfo/BitsPerSample");
			SchemaTransformerHelper.DeleteNodes(doc, "//DtsHdFileInfo/BitsPerSample");
		}

		/// <summary>
		/// Same pattern for NumberOfChannels: moved to the end for WavFileInfo and DtsHdFileInfo,
		/// which must have it, and removed from the other two.
		/// </summary>
		private static void ConvertFrom119To120(XmlDocument doc)
		{
			foreach (string nodeType in new string[] { "//WavFileInfo", "//DtsHdFileInfo" })
			{
				foreach (XmlElement node in doc.SelectNodes(nodeType))
				{
					var channelCountNode = node.SelectSingleNode("NumberOfChannels");
					node.RemoveChild(channelCountNode);
					node.AppendChild(channelCountNode);
				}
			}

			//these have the node so no additional move is needed; just delete
			foreach (string nodeType in new string[] { "//DolbyDigitalFileInfo", "//DtsFileInfo" })
			{
				SchemaTransformerHelper.DeleteNodes(doc, string.Format("{0}/NumberOfChannels", nodeType));
			}
		}

		/// <summary>
		/// Same pattern for SampleRate, which remains only in WavFileInfo and DtsHdFileInfo; step
		/// 126 reads it from DtsHdFileInfo.
		/// </summary>
		private static void ConvertFrom120To121(XmlDocument doc)
		{
			foreach (string nodeType in new string[] { "//WavFileInfo", "//DtsHdFileInfo" })
			{
				foreach (XmlElement node in doc.SelectNodes(nodeType))
				{
					var sampleRateNode = node.SelectSingleNode("SampleRate");
					node.RemoveChild(sampleRateNode);
					node.AppendChild(sampleRateNode);
				}
			}

			//these have the node so no additional move is needed; just delete
			foreach (string nodeType in new string[] { "//DolbyDigitalFileInfo", "//DtsFileInfo" })
			{
				SchemaTransformerHelper.DeleteNodes(doc, string.Format("{0}/SampleRate", nodeType));
			}
		}

		/// <summary>
		/// Detaches ExternalSignal from each SteppedFrequencySweep, renames its SinusoidalGenerator
		/// to SteppedFrequencyGenerator, and appends ExternalSignal inside it. For Multitone,
		/// ExternalSignal moves to the end of MultitoneGenerator.
		/// </summary>
		private static void ConvertFrom121To122(XmlDocument doc)
		{
			//SteppedFrequencySweep--move the ExternalNode child:
			foreach (XmlElement steppedFrequencyNodes in doc.SelectNodes("//SteppedFrequencySweep"))
			{				
				var sinusoidalGeneratorNode = steppedFrequencyNodes.SelectSingleNode("SinusoidalGenerator");
				var extSignalNode = steppedFrequencyNodes.SelectSingleNode("ExternalSignal");
				steppedFrequencyNodes.RemoveChild(extSignalNode);
				//Rename SinusoidalGenerator to stepped frequency
				sinusoidalGeneratorNode = SchemaTransformerHelper.RenameNode(sinusoidalGeneratorNode, "SteppedFrequencyGenerator", false);
				sinusoidalGeneratorNode.AppendChild(extSignalNode);
			}

			//Multitone, move the external node into the generator
			foreach (XmlElement multitones in doc.SelectNodes("//Multitone"))
			{
				var multiToneGenNode = multitones.SelectSingleNode("MultitoneGenerator");
				var extSignalNode = multitones.SelectSingleNode("ExternalSignal");
				multitones.RemoveChild(extSignalNode);
				multiToneGenNode.AppendChild(extSignalNode);
			}

		}

		/// <summary>
		/// The loop variable is the HdmiPassThrough element itself, so HdmiEnableHdcpEncryption,
		/// set false, lands right after it in the same parent.
		/// </summary>
		private static void ConvertFrom122To123(XmlDocument doc)
		{
			foreach (XmlElement signalPathSetupElem in doc.SelectNodes("//HdmiPassThrough"))
			{
				signalPathSetupElem.ParentNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "HdmiEnableHdcpEncryption", "false"), signalPathSetupElem);
			}
		}

		/// <summary>
		/// Appends HdmiSyncDelay with the text 5.0 to every SignalPathSetup.
		/// </summary>
		private static void ConvertFrom123To124(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//SignalPathSetup"))
			{
				var syncNode = SchemaTransformerHelper.MakeSimpleElement(doc, "HdmiSyncDelay", "5.0");
				node.AppendChild(syncNode);
			}
		}

		/// <summary>
		/// Appends OutputSampleRateChangeDelay with the text 1.5 to every SignalPathSetup.
		/// </summary>
		private static void ConvertFrom124To125(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//SignalPathSetup"))
			{
				var syncNode = SchemaTransformerHelper.MakeSimpleElement(doc, "OutputSampleRateChangeDelay", "1.5");
				node.AppendChild(syncNode);
			}
		}

		private static void ConvertFrom125To126(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//DtsHdFileInfo"))
			{
				var hasCoreNode = SchemaTransformerHelper.MakeSimpleElement(doc, "HasCore", "true");
				node.AppendChild(hasCoreNode);
			}
		}

		/// <summary>
		/// Appends SamplesPerFrame to each DtsHdFileInfo based on its SampleRate: 512 for 44100 or
		/// 48000, 1024 for 96000, and 2048 for 176400 or 192000. Any other rate throws
		/// OmFile_NotAWavFile. Example: SampleRate 96000 gives
		/// &lt;SamplesPerFrame&gt;1024&lt;/SamplesPerFrame&gt;. SampleRate must exist and hold a
		/// whole number, since int.Parse throws otherwise.
		/// </summary>
		private static void ConvertFrom126To127(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//DtsHdFileInfo"))
			{
				var sampleRate = int.Parse(node.SelectSingleNode("SampleRate").InnerText);
				int framelength;
				switch (sampleRate)
				{
					case 44100:
					case 48000:
						framelength = 512;
						break;
					case 96000:
						framelength = 1024;
						break;
					case 176400:
					case 192000:
						framelength = 2048;
						break;
					default:
						throw ApiExtensions.MakeException(APError.OmFile_NotAWavFile);
				}

				// hasCoreNode here holds the SamplesPerFrame element.
				var hasCoreNode = SchemaTransformerHelper.MakeSimpleElement(doc, "SamplesPerFrame", framelength.ToString());
				node.AppendChild(hasCoreNode);
			}
		}
    }
}
