/*
 * Upgrades a project's XML document through the schema versions numbered 3999 to 4198, one step at
 * a time. TransformVersion reads the major version from the ProjectFileState, runs ConvertTo4_0
 * first when that version is 3999, and then calls the single ConvertFromXToY step whose case
 * matches the version. Each step edits the shared XmlDocument in place by adding, renaming,
 * retyping or deleting elements, using SchemaTransformerHelper to build and remove nodes and
 * XmlProtectedDocument to parse and format values. MaybeConvertFrom41 applies the 4168 and 4170
 * steps on their own to a document that has no OlReference yet, anchoring the new elements on
 * ItuVersion.
 */
using DalleVex.API;
using DalleVex.Core;
using static DalleVex.FenmeVio.State.Facade.OmManager;
using System;
using System.Xml;
using System.Collections.Generic;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.FenmeVio.State;

namespace DalleVex.FenmeVio.UserModel.Schema
{
	public partial class SchemaTransformer_Version_4_0 : SchemaTransformerBase
	{
		/// <summary>
		/// Static, so one dictionary is shared by every instance of this transformer.
		/// </summary>
		static Dictionary<string, string> _resulttypeMapping = new Dictionary<string, string>();

		/// <summary>
		/// TransformVersion compares the major version with this value; 3999 is the one major that
		/// runs ConvertTo4_0 before the switch.
		/// </summary>
		public override int MinVer
		{
			get
			{
				return 3999;
			}
		}

		/// <summary>
		/// Upper end of the range; the switch below has cases only up to 4170, so majors from 4171
		/// to 4198 get no step here.
		/// </summary>
		public override int MaxVer
		{
			get
			{
				return 4198;
			}
		}

		/// <summary>
		/// Applies at most one version step per call, plus ConvertTo4_0 when the major is 3999.
		/// transformWarningDel is handed only to the 4034 step.
		/// </summary>
		public override void TransformVersion(ProjectFileState state, IList<Int32> alreadyConverted, ProjectConversionLogMessageHandler transformWarningDel)
		{
			XmlDocument doc = state.XmlDoc;

			// The switch reads state.Version.Major again after this, so the case chosen depends on
			// the version the state reports at that point.
			if (state.Version.Major == MinVer) {
				ConvertTo4_0(doc);
			}

			// Each case calls the step from its own major to the next one. Majors without a case,
			// for example 4020, 4045 or 4072, fall out of the switch with the document unchanged.
			switch (state.Version.Major) {
			case 4000: {
				ConvertFrom4000To4001(doc);
			}
			break;
			case 4001: {
				ConvertFrom4001To4002(doc);
			}
			break;
			case 4002: {
				ConvertFrom4002To4003(doc);
			}
			break;
			case 4003: {
				ConvertFrom4003To4004(doc);
			}
			break;
			case 4004: {
				ConvertFrom4004To4005(doc);
			}
			break;
			case 4005: {
				ConvertFrom4005To4006(doc);
			}
			break;
			case 4006: {
				ConvertFrom4006To4007(doc);
			}
			break;
			case 4007: {
				ConvertFrom4007To4008(doc);
			}
			break;
			case 4008: {
				ConvertFrom4008To4009(doc);
			}
			break;
			case 4009: {
				ConvertFrom4009To4010(doc);
			}
			break;
			case 4010: {
				ConvertFrom4010To4011(doc);
			}
			break;
			case 4011: {
				ConvertFrom4011To4012(doc);
			}
			break;
			case 4012: {
				ConvertFrom4012To4013(doc);
			}
			break;
			case 4013: {
				ConvertFrom4013To4014(doc);
			}
			break;
			case 4014: {
				ConvertFrom4014To4015(doc);
			}
			break;
			case 4015: {
				ConvertFrom4015To4016(doc);
			}
			break;
			case 4016: {
				ConvertFrom4016To4017(doc);
			}
			break;
			case 4017: {
				ConvertFrom4017To4018(doc);
			}
			break;
			case 4018: {
				ConvertFrom4018To4019(doc);
			}
			break;
			case 4019: {
				ConvertFrom4019To4020(doc);
			}
			break;
			case 4021: {
				ConvertFrom4021To4022(doc);
			}
			break;
			case 4022: {
				ConvertFrom4022To4023(doc);
			}
			break;
			case 4023: {
				ConvertFrom4023To4024(doc);
			}
			break;
			case 4024: {
				ConvertFrom4024To4025(doc);
			}
			break;
			case 4025: {
				ConvertFrom4025To4026(doc);
			}
			break;
			case 4026: {
				ConvertFrom4026To4027(doc);
			}
			break;
			case 4027: {
				ConvertFrom4027To4028(doc);
			}
			break;
			case 4028: {
				ConvertFrom4028To4029(doc);
			}
			break;
			case 4029: {
				ConvertFrom4029To4030(doc);
			}
			break;
			case 4030: {
				ConvertFrom4030To4031(doc);
			}
			break;
			case 4031: {
				ConvertFrom4031To4032(doc);
			}
			break;
			case 4032: {
				ConvertFrom4032To4033(doc);
			}
			break;
			case 4033: {
				ConvertFrom4033To4034(doc);
			}
			break;
			case 4034: {
				// The only step that receives the warning handler.
				ConvertFrom4034To4035(doc, transformWarningDel);
			}
			break;
			case 4035: {
				ConvertFrom4035To4036(doc);
			}
			break;
			case 4036: {
				ConvertFrom4036To4037(doc);
			}
			break;
			case 4037: {
				ConvertFrom4037To4038(doc);
			}
			break;
			case 4038: {
				ConvertFrom4038To4039(doc);
			}
			break;
			case 4039: {
				ConvertFrom4039To4040(doc);
			}
			break;
			case 4040: {
				ConvertFrom4040To4041(doc);
			}
			break;
			case 4041: {
				ConvertFrom4041To4042(doc);
			}
			break;
			case 4042: {
				ConvertFrom4042To4043(doc);
			}
			break;
			case 4043: {
				ConvertFrom4043To4044(doc);
			}
			break;
			case 4044: {
				ConvertFrom4044To4045(doc);
			}
			break;
			case 4046: {
				ConvertFrom4046To4047(doc);
			}
			break;
			case 4047: {
				ConvertFrom4047To4048(doc);
			}
			break;
			case 4049: {
				ConvertFrom4049To4050(doc);
			}
			break;
			case 4050: {
				ConvertFrom4050To4051(doc);
			}
			break;
			case 4051: {
				ConvertFrom4051To4052(doc);
			}
			break;
			case 4052: {
				ConvertFrom4052To4053(doc);
			}
			break;
			case 4053: {
				ConvertFrom4053To4054(doc);
			}
			break;
			case 4054: {
				ConvertFrom4054To4055(doc);
			}
			break;
			case 4055: {
				ConvertFrom4055To4056(doc);
			}
			break;
			case 4056: {
				ConvertFrom4056To4057(doc);
			}
			break;
			case 4057: {
				ConvertFrom4057To4058(doc);
			}
			break;
			case 4059: {
				ConvertFrom4059To4060(doc);
			}
			break;
			case 4060: {
				ConvertFrom4060To4061(doc);
			}
			break;
			case 4061: {
				ConvertFrom4061To4062(doc);
			}
			break;
			case 4062: {
				ConvertFrom4062To4063(doc);
			}
			break;
			case 4063: {
				ConvertFrom4063To4064(doc);
			}
			break;
			case 4064: {
				ConvertFrom4064To4065(doc);
			}
			break;
			case 4065: {
				ConvertFrom4065To4066(doc);
			}
			break;
			case 4066: {
				ConvertFrom4066To4067(doc);
			}
			break;
			case 4067: {
				ConvertFrom4067To4068(doc);
			}
			break;
			case 4068: {
				ConvertFrom4068To4069(doc);
			}
			break;
			case 4069: {
				ConvertFrom4069To4070(doc);
			}
			break;
			case 4070: {
				ConvertFrom4070To4071(doc);
			}
			break;
			case 4071: {
				ConvertFrom4071to4072(doc);
			}
			break;
			case 4073: {
				ConvertFrom4073To4074(doc);
			}
			break;
			case 4075: {
				ConvertFrom4075To4076(doc);
			}
			break;
			case 4077: {
				ConvertFrom4077To4078(doc);
			}
			break;
			case 4078: {
				ConvertFrom4078To4079(doc);
			}
			break;
			case 4079: {
				ConvertFrom4079To4080(doc);
			}
			break;
			case 4081: {
				ConvertFrom4081To4082(doc);
			}
			break;
			case 4082: {
				ConvertFrom4082To4083(doc);
			}
			break;
			case 4083: {
				ConvertFrom4083To4084(doc);
			}
			break;
			case 4084: {
				ConvertFrom4084To4085(doc);
			}
			break;
			case 4085: {
				ConvertFrom4085To4086(doc);
			}
			break;
			case 4086: {
				ConvertFrom4086To4087(doc);
			}
			break;
			case 4087: {
				ConvertFrom4087To4088(doc);
			}
			break;
			case 4088: {
				ConvertFrom4088To4089(doc);
			}
			break;
			case 4089: {
				ConvertFrom4089To4090(doc);
			}
			break;
			case 4090: {
				ConvertFrom4090To4091(doc);
			}
			break;
			case 4091: {
				ConvertFrom4091To4092(doc);
			}
			break;
			case 4092: {
				ConvertFrom4092To4093(doc);
			}
			break;
			case 4093: {
				ConvertFrom4093To4094(doc);
			}
			break;
			case 4094: {
				ConvertFrom4094To4095(doc);
			}
			break;
			case 4095: {
				ConvertFrom4095To4096(doc);
			}
			break;
			case 4096: {
				ConvertFrom4096To4097(doc);
			}
			break;
			case 4097: {
				ConvertFrom4097To4098(doc);
			}
			break;
			case 4098: {
				ConvertFrom4098To4099(doc);
			}
			break;
			case 4099: {
				ConvertFrom4099To4100(doc);
			}
			break;
			case 4100: {
				ConvertFrom4100To4101(doc);
			}
			break;
			case 4101: {
				ConvertFrom4101To4102(doc);
			}
			break;
			case 4102: {
				ConvertFrom4102To4103(doc);
			}
			break;
			case 4103: {
				ConvertFrom4103To4104(doc);
			}
			break;
			case 4104: {
				ConvertFrom4104To4105(doc);
			}
			break;
			case 4105: {
				ConvertFrom4105To4106(doc);
			}
			break;
			case 4106: {
				ConvertFrom4106To4107(doc);
			}
			break;
			case 4107: {
				ConvertFrom4107To4108(doc);
			}
			break;
			case 4108: {
				ConvertFrom4108To4109(doc);
			}
			break;
			case 4109: {
				ConvertFrom4109To4110(doc);
			}
			break;
			case 4110: {
				ConvertFrom4110To4111(doc);
			}
			break;
			case 4111: {
				ConvertFrom4111To4112(doc);
			}
			break;
			case 4112: {
				ConvertFrom4112To4113(doc);
			}
			break;
			case 4114: {
				ConvertFrom4114To4115(doc);
			}
			break;
			case 4115: {
				ConvertFrom4115To4116(doc);
			}
			break;
			case 4117: {
				ConvertFrom4117To4118(doc);
			}
			break;
			case 4118: {
				ConvertFrom4118To4119(doc);
			}
			break;
			case 4119: {
				ConvertFrom4119To4120(doc);
			}
			break;
			case 4121: {
				ConvertFrom4121To4122(doc);
			}
			break;
			case 4122: {
				ConvertFrom4122To4123(doc);
			}
			break;
			case 4123: {
				ConvertFrom4123To4124(doc);
			}
			break;
			case 4124: {
				ConvertFrom4124To4125(doc);
			}
			break;
			case 4125: {
				ConvertFrom4125To4126(doc);
			}
			break;
			case 4126: {
				ConvertFrom4126To4127(doc);
			}
			break;
			case 4127: {
				ConvertFrom4127To4128(doc);
			}
			break;
			case 4128: {
				ConvertFrom4128To4129(doc);
			}
			break;
			case 4129: {
				ConvertFrom4129To4130(doc);
			}
			break;
			case 4130: {
				ConvertFrom4130To4131(doc);
			}
			break;
			case 4131: {
				ConvertFrom4131To4132(doc);
			}
			break;
			case 4132: {
				ConvertFrom4132To4133(doc);
			}
			break;
			case 4133: {
				ConvertFrom4133To4134(doc);
			}
			break;
			case 4135: {
				ConvertFrom4135To4136(doc);
			}
			break;
			case 4136: {
				ConvertFrom4136To4137(doc);
			}
			break;
			case 4137: {
				ConvertFrom4137To4138(doc);
			}
			break;
			case 4138: {
				ConvertFrom4138To4139(doc);
			}
			break;
			case 4141: {
				ConvertFrom4141To4142(doc);
			}
			break;
			case 4142: {
				ConvertFrom4142To4143(doc);
			}
			break;
			case 4143: {
				ConvertFrom4143To4144(doc);
			}
			break;
			case 4144: {
				ConvertFrom4144To4145(doc);
			}
			break;
			case 4145: {
				ConvertFrom4145To4146(doc);
			}
			break;
			case 4146: {
				ConvertFrom4146To4147(doc);
			}
			break;
			case 4147: {
				ConvertFrom4147To4148(doc);
			}
			break;
			case 4148: {
				ConvertFrom4148To4149(doc);
			}
			break;
			case 4149: {
				ConvertFrom4149To4150(doc);
			}
			break;
			case 4150: {
				ConvertFrom4150To4151(doc);
			}
			break;
			case 4151: {
				ConvertFrom4151To4152(doc);
			}
			break;
			case 4152: {
				ConvertFrom4152To4153(doc);
			}
			break;
			case 4153: {
				ConvertFrom4153To4154(doc);
			}
			break;
			case 4154: {
				ConvertFrom4154To4155(doc);
			}
			break;
			case 4157: {
				ConvertFrom4157To4158(doc);
			}
			break;
			case 4159: {
				ConvertFrom4159To4160(doc);
			}
			break;
			case 4161: {
				ConvertFrom4161To4162(doc);
			}
			break;
			case 4162: {
				ConvertFrom4162To4163(doc);
			}
			break;
			case 4163: {
				ConvertFrom4163To4164(doc);
			}
			break;
			case 4164: {
				ConvertFrom4164To4165(doc);
			}
			break;
			case 4165: {
				ConvertFrom4165To4166(doc);
			}
			break;
			case 4166: {
				ConvertFrom4166To4167(doc);
			}
			break;
			case 4167: {
				ConvertFrom4167To4168(doc);
			}
			break;
			case 4168: {
				// false makes the step anchor on AutoResamplingAdjustment; MaybeConvertFrom41
				// passes true instead.
				ConvertFrom4168To4169(doc, false);
			}
			break;
			case 4169: {
				ConvertFrom4169To4170(doc);
			}
			break;
			case 4170:
			{
				ConvertFrom4170To4171(doc);
			}
			break;
			}
		}

		/// <summary>
		/// Runs the 4168 and 4170 steps unless OlReference is already there. Only the first
		/// AutoResamplingAdjustment is checked: if its parent lacks OlReference the loop breaks and
		/// conversion runs, if it has one the method returns at once, and a document with no
		/// AutoResamplingAdjustment at all goes straight to the conversion.
		/// </summary>
		internal static void MaybeConvertFrom41(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//AutoResamplingAdjustment")) {
				if (node.ParentNode.SelectSingleNode("OlReference") == null) {
					break;
				}
				return;
			}
			// true anchors the new elements on ItuVersion; the 4170 step then adds InputDomain
			// after each OlReference, giving ItuVersion, OlReferenceDisplayUnit, OlReference,
			// InputDomain.
			ConvertFrom4168To4169(doc, true);
			ConvertFrom4170To4171(doc);
			foreach (XmlElement gnode in doc.SelectNodes("//EnableGeneratorStepKind")) {
				if (gnode.SelectSingleNode("Enabled") == null)
					return;
			}
		}

		/// <summary>
		/// Inserts InputDomain set to Analog directly after every OlReference. It finds only
		/// OlReference elements, which the 4168 step creates, so the two run in that order both
		/// here and in MaybeConvertFrom41.
		/// </summary>
		static void ConvertFrom4170To4171(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//OlReference") ) {
				XmlNode parent = node.ParentNode;
				parent.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "InputDomain", "Analog"), node);
			}
		}

		/// <summary>
		/// Gives every SequenceSteps list, except one whose parent is named PassFailMeasurement, a
		/// disabled EnableGeneratorStepKind named Turn Generator On as its first entry. A list that
		/// already has one as a direct child keeps it unchanged. The parent needs a Name attribute
		/// and the list a SequenceStepListElements child, or a lookup on null throws
		/// NullReferenceException.
		/// </summary>
		static void ConvertFrom4169To4170(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//SequenceSteps") ) {
				if (node.ParentNode.Attributes["Name"].Value == "PassFailMeasurement") {
					continue;
				}
				XmlNode steps = node.SelectSingleNode("SequenceStepListElements");
				XmlNode enableGeneratorStepKind = steps.SelectSingleNode("EnableGeneratorStepKind");
				if (enableGeneratorStepKind == null) {
					enableGeneratorStepKind = SchemaTransformerHelper.MakeNamedElement(doc, "EnableGeneratorStepKind", "EnableGeneratorStep");
					enableGeneratorStepKind.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Name", "Turn Generator On"));
					enableGeneratorStepKind.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Enabled", XmlProtectedDocument.BoolToXmlString(false)));
					// ChildNodes[0] exists only in a non-empty list; an empty one takes the new
					// step by AppendChild.
					if (steps.ChildNodes.Count > 0) {
						steps.InsertBefore(enableGeneratorStepKind, steps.ChildNodes[0]);
					}
					else {
						steps.AppendChild(enableGeneratorStepKind);
					}
				}
			}
		}

		/// <summary>
		/// Adds OlReference and OlReferenceDisplayUnit beside each anchor element. The OlReference
		/// value comes from the sibling AutoLevelAlignmentAdjustment flag: true gives 0.1, false
		/// gives 1.0. from4p2 picks ItuVersion as the anchor instead of AutoResamplingAdjustment.
		/// </summary>
		static void ConvertFrom4168To4169(XmlDocument doc, bool from4p2)
		{
			var path = from4p2 ? "//ItuVersion" : "//AutoResamplingAdjustment";
			foreach (XmlElement node in doc.SelectNodes(path) ) {
				XmlNode parent = node.ParentNode;
				// The parent must hold AutoLevelAlignmentAdjustment, or SelectSingleNode returns
				// null and reading InnerText throws.
				var eughbool = XmlProtectedDocument.ParseBool(parent.SelectSingleNode("AutoLevelAlignmentAdjustment").InnerText);
				var eugh = eughbool ? "0.1" : "1.0";
				// Both inserts go directly after node, so the second lands ahead of the first and
				// the result reads node, OlReferenceDisplayUnit, OlReference.
				parent.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "OlReference",eugh), node);
				parent.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "OlReferenceDisplayUnit", "AnalogInputVoltsRms"), node);
			}
		}

		/// <summary>
		/// Appends ShowResidual set to false as the last child of every FFTMonitorResult.
		/// </summary>
		static void ConvertFrom4167To4168(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//FFTMonitorResult")) {
				node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ShowResidual", XmlProtectedDocument.BoolToXmlString(false)));
			}
		}

		/// <summary>
		/// Appends the delay range to every PhaseResult in this order: unit Hertz, minimum 0.0,
		/// maximum 216000.0.
		/// </summary>
		static void ConvertFrom4166To4167(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//PhaseResult")) {
				node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DelayMinMaxDisplayUnit", "Hertz"));
				node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DelayMinFreq", "0.0"));
				node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DelayMaxFreq", "216000.0"));
			}
		}

		/// <summary>
		/// Splits each TimeWindow into a start and an end. The two new elements go before it, and
		/// the old element, renamed, keeps its value as TimeWindowEnd, so the parent reads
		/// TimeWindowAutoStart (true), TimeWindowStart (0.0), TimeWindowEnd.
		/// </summary>
		static void ConvertFrom4165To4166(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//TimeWindow")) {
				XmlNode parent = node.ParentNode;
				parent.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(doc, "TimeWindowAutoStart", XmlProtectedDocument.BoolToXmlString(true)),node);
				parent.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(doc, "TimeWindowStart", XmlProtectedDocument.DoubleToXmlString(0.0)), node);
				SchemaTransformerHelper.RenameNode(node,"TimeWindowEnd",false);
			}
		}

		/// <summary>
		/// Replaces three enable flags with filter-type values. A disabled weighting filter sets
		/// the sibling WeightingFilter to SignalPath, while an enabled one keeps its
		/// WeightingFilter. The lowpass and highpass flags become LowpassFilterType or
		/// HighpassFilterType, Elliptic when true and SignalPath when false, inserted right after
		/// the flag so they take its place once it is deleted.
		/// </summary>
		static void ConvertFrom4164To4165(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//WeightingFilterEnabled") ) {
				var eughbool = XmlProtectedDocument.ParseBool(node.InnerText);
				if (!eughbool) {
					XmlNode parent = node.ParentNode;
					parent.SelectSingleNode("WeightingFilter").InnerText = "SignalPath";
				}
			}

			foreach (XmlElement node in doc.SelectNodes("//LowpassCornerFreqEnabled")) {
				var eughbool = XmlProtectedDocument.ParseBool(node.InnerText);
				var eugh = eughbool ? "Elliptic" : "SignalPath";
				XmlNode parent = node.ParentNode;
				parent.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "LowpassFilterType", eugh), node);
			}

			foreach (XmlElement node in doc.SelectNodes("//HighpassFilterFreqEnabled")) {
				var eughbool = XmlProtectedDocument.ParseBool(node.InnerText);
				var eugh = eughbool ? "Elliptic" : "SignalPath";
				XmlNode parent = node.ParentNode;
				parent.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "HighpassFilterType", eugh), node);
			}

			// HpFilterMode Jitter50Hz is mapped to Elliptic; other values are left alone.
			foreach (XmlElement node in doc.SelectNodes("//HpFilterMode")) {
				if (node.InnerText == "Jitter50Hz") {
					node.InnerText = "Elliptic";
				}
			}

			// The flags are deleted only after all the loops, because each loop reads them and
			// inserts relative to them.
			SchemaTransformerHelper.DeleteNodes(doc, "//WeightingFilterEnabled");
			SchemaTransformerHelper.DeleteNodes(doc, "//LowpassCornerFreqEnabled");
			SchemaTransformerHelper.DeleteNodes(doc, "//HighpassFilterFreqEnabled");
		}

		/// <summary>
		/// Drops the generator and measured-level tolerances and their display units under
		/// MOLSweep, and the generator ones under MaxOutputBurst and MaxOutput.
		/// </summary>
		void ConvertFrom4163To4164(XmlDocument doc)
		{
			SchemaTransformerHelper.DeleteNodes(doc, "//MOLSweep/GeneratorToleranceDisplayUnit");
			SchemaTransformerHelper.DeleteNodes(doc, "//MOLSweep/GeneratorTolerance");
			SchemaTransformerHelper.DeleteNodes(doc, "//MOLSweep/MeasuredLevelToleranceDisplayUnit");
			SchemaTransformerHelper.DeleteNodes(doc, "//MOLSweep/MeasuredLevelTolerance");
			SchemaTransformerHelper.DeleteNodes(doc, "//MaxOutputBurst/GeneratorToleranceDisplayUnit");
			SchemaTransformerHelper.DeleteNodes(doc, "//MaxOutputBurst/GeneratorTolerance");
			SchemaTransformerHelper.DeleteNodes(doc, "//MaxOutput/GeneratorToleranceDisplayUnit");
			SchemaTransformerHelper.DeleteNodes(doc, "//MaxOutput/GeneratorTolerance");
		}

		/// <summary>
		/// Removes the OutputDomain elements that the 4159 step appended to every AnalogOutput.
		/// </summary>
		static void ConvertFrom4162To4163(XmlDocument doc)
		{
			SchemaTransformerHelper.DeleteNodes(doc, "//AnalogOutput/OutputDomain");
		}

		/// <summary>
		/// Moves scope results from the old jitter units to InstantaneousJitterUI. For each element
		/// matched by an XPath in ScopeResult, the left axis DisplayUnit is rewritten, and when the
		/// old unit was JitterdBUI each axis value named in DataAxisDoubles and each annotation
		/// YPosition is converted from CustomDecibelUI to CustomUI through UnitServices.GetDouble.
		/// </summary>
		static void ConvertFrom4161To4162(XmlDocument doc)
		{
			foreach (string xpath in ScopeResult) {
				foreach (XmlElement node in doc.SelectNodes(xpath)) {
					// Graph, its LeftAxis AxisConfig and that axis's DisplayUnit must all exist; a
					// missing one makes the next lookup throw NullReferenceException.
					XmlNode graphEl = node.SelectSingleNode("Graph");

					XmlNode leftAxis = graphEl.SelectSingleNode("AxisConfig[@Name='LeftAxis']");
					XmlNode displayUnitEl = leftAxis.SelectSingleNode("DisplayUnit");

					bool isDb;
					if (IsOldJitter(displayUnitEl.InnerText, out isDb)) {
						displayUnitEl.InnerText = "InstantaneousJitterUI";

						if (isDb) {
							foreach (string datakey in DataAxisDoubles) {
								XmlNode datanode = leftAxis.SelectSingleNode(datakey);
								double oldval = XmlProtectedDocument.ParseDouble(datanode.InnerText);
								double newval = UnitServices.GetDouble(null, oldval, Unit.CustomDecibelUI, Unit.CustomUI);
								datanode.InnerText = XmlProtectedDocument.DoubleToXmlString(newval);
							}
							foreach (XmlElement annol in graphEl.SelectNodes("Annotations/AnnotationListElements/Annotation/YPosition")) {
								double ovval = XmlProtectedDocument.ParseDouble(annol.InnerText);
								double nvval = UnitServices.GetDouble(null, ovval, Unit.CustomDecibelUI, Unit.CustomUI);
								annol.InnerText = XmlProtectedDocument.DoubleToXmlString(nvval);
							}
						}
					}
					// Data channels are checked apart from the axis. A JitterUI channel only has
					// its YUnit renamed, while a JitterdBUI channel has its YUnit rewritten and
					// then throws, naming the result and dBUI, and the exception leaves this step.
					foreach (XmlElement units in node.SelectNodes("descendant::OmDataChannelCollection")) {
						XmlNode yunitsEl = units.SelectSingleNode("YUnit");
						if (IsOldJitter(yunitsEl.InnerText, out isDb)) {
							yunitsEl.InnerText = "InstantaneousJitterUI";
							if (isDb) {
								throw new Exception(ResourceService.GetString(APError.JitterDataChannelIsDecibels, node.GetAttribute("Name"), "dBUI"));
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Recognises the two old unit strings by exact, case-sensitive match: JitterdBUI returns
		/// true with isDb true, JitterUI returns true with isDb false, and any other text returns
		/// false with isDb false.
		/// </summary>
		static bool IsOldJitter(string text, out bool isDb)
		{
			isDb = false;
			if (text == "JitterdBUI") {
				isDb = true;
				return true;
			}
			if (text == "JitterUI") {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Appends OutputDomain set to Analog to every AnalogOutput; the 4162 step deletes these
		/// elements again.
		/// </summary>
		static void ConvertFrom4159To4160(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//AnalogOutput")) {
				node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "OutputDomain", "Analog"));
			}
		}

		/// <summary>
		/// Makes sure each non-bench SignalPathSetup lists six meters in a fixed order. A missing
		/// meter is built from its resource template, given a fresh GUID, inserted after the meter
		/// before it in the list, and entered in ResultsDag by a ResultDag whose Target is that
		/// GUID.
		/// </summary>
		static void ConvertFrom4157To4158(XmlDocument doc)
		{
			// The list order decides where each missing meter goes: right after its predecessor in
			// this list.
			var meters = new List<string>(new string[] { "LevelMeter", "GainMeter", "ThdNRatioMeter", "FrequencyMeter", "BitsMeter", "ErrorRateMeter" });
			foreach (XmlElement setupNode in doc.SelectNodes("//SignalPath[@IsBenchMode='false']/ContextCollection/MeasurementContextCollectionElements/SignalPathSetup")) {
				for (var i = 0; i < meters.Count; ++i) {
					var metername = meters[i];

					var xpath = string.Format("{0}/ResultsListElements/Meter[@Name='{1}']", "SignalPathSetupContextSettings/ResultsCollection", metername);
					var node = setupNode.SelectSingleNode(xpath) as XmlElement;

					// Missing meters are added in list order, so by the time index i is handled
					// the meter at i - 1 is always present.
					if (node == null) {
						var newguid = Guid.NewGuid();

						switch (metername) {
						case "LevelMeter":
							node = SchemaTransformerHelper.StringToElement(doc, Properties.UserModelResources.Schema_4158_LevelMeter);
							break;
						case "GainMeter":
							node = SchemaTransformerHelper.StringToElement(doc, Properties.UserModelResources.Schema_4158_GainMeter);
							break;
						case "ThdNRatioMeter":
							node = SchemaTransformerHelper.StringToElement(doc, Properties.UserModelResources.Schema_4158_ThdNMeter);
							break;
						case "FrequencyMeter":
							node = SchemaTransformerHelper.StringToElement(doc, Properties.UserModelResources.Schema_4158_FrequencyMeter);
							break;
						case "BitsMeter":
							node = SchemaTransformerHelper.StringToElement(doc, Properties.UserModelResources.Schema_4158_BitsMeter);
							break;
						case "ErrorRateMeter":
							node = SchemaTransformerHelper.StringToElement(doc, Properties.UserModelResources.Schema_4158_ErrorRateMeter);
							break;
						}
						// The same GUID string is written to the meter and to its ResultDag
						// Target, so the two carry matching values.
						node.SetAttribute("GUID", newguid.ToString());

						var resultsEl = setupNode.SelectSingleNode("SignalPathSetupContextSettings/ResultsCollection/ResultsListElements");

						XmlNode previous = null;
						if (i > 0) {
							// Swapping the name inside the XPath finds the predecessor; the meter
							// names appear only in the Name predicate, so Replace changes nothing
							// else. Example: for GainMeter the path ends
							// Meter[@Name='LevelMeter'].
							previous = setupNode.SelectSingleNode(xpath.Replace(meters[i], meters[i - 1]));
						}
						// With previous null, as for LevelMeter at index 0, InsertAfter puts the
						// meter at the start of ResultsListElements.
						resultsEl.InsertAfter(node, previous);

						var dag = setupNode.SelectSingleNode("SignalPathSetupContextSettings/ResultsCollection/ResultsDag");
						var dagel = doc.CreateElement("ResultDag");
						dagel.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Target", newguid.ToString()));
						dag.AppendChild(dagel);
					}
				}
			}
		}

		/// <summary>
		/// Renames RangeType Custom to Fixed; other range types stay. Together with the 4153 step
		/// an axis ends as Autoscale, Scrolling or Fixed.
		/// </summary>
		static void ConvertFrom4154To4155(XmlDocument doc)
		{
			foreach(XmlElement oldElement in doc.SelectNodes("//AxisConfig/RangeType")){

				if (oldElement.InnerText == "Custom"){
					oldElement.InnerText = "Fixed";
				}
			}

		}

		/// <summary>
		/// Folds the AutoScale and RangeEnabled flags of each AxisConfig into one RangeType and
		/// renames GraphFixedRange to ScrollRange. AutoScale wins: AutoScale true gives Autoscale
		/// whatever RangeEnabled says, AutoScale false with RangeEnabled true gives Scrolling, and
		/// both false give Custom.
		/// </summary>
		static void ConvertFrom4153To4154(XmlDocument doc)
		{
			foreach (XmlElement el in doc.SelectNodes("//AxisConfig")) {
				SchemaTransformerHelper.RenameNode(el.SelectSingleNode("GraphFixedRange"), "ScrollRange", false);
				// bool.Parse accepts only true or false text, in any case and with surrounding
				// whitespace; other text throws FormatException, and a missing element throws
				// NullReferenceException.
				bool autoscale = bool.Parse(el.SelectSingleNode("AutoScale").InnerText);
				string rangevalue;
				bool scale = bool.Parse(el.SelectSingleNode("RangeEnabled").InnerText);
				if (autoscale) {
					rangevalue = "Autoscale";
				}
				else if (scale) {
					rangevalue = "Scrolling";
				}
				else {
					rangevalue = "Custom";
				}
				// ReplaceChild puts RangeType exactly where AutoScale was.
				el.ReplaceChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RangeType", rangevalue), el.SelectSingleNode("AutoScale"));
			}

			// RangeEnabled is deleted only after the loop, since every iteration reads it.
			SchemaTransformerHelper.DeleteNodes(doc, "//AxisConfig/RangeEnabled");
		}

		/// <summary>
		/// Deletes every ActivePanel element anywhere in the document.
		/// </summary>
		static void ConvertFrom4152To4153(XmlDocument doc)
		{
			SchemaTransformerHelper.DeleteNodes(doc, "//ActivePanel");
		}

		/// <summary>
		/// Strips the StartTime attribute from every OmDataChannelCollection; RemoveAttribute does
		/// nothing where the attribute is absent.
		/// </summary>
		static void ConvertFrom4151To4152(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//OmDataChannelCollection") ) {
				node.RemoveAttribute("StartTime");
			}
		}

		/// <summary>
		/// Moves each auxiliary control's enable flag into the control itself. The flag is a
		/// sibling element named after the control's Name attribute plus Enabled, and a control
		/// with any other name gets true. The new Enabled element becomes the control's first
		/// child.
		/// </summary>
		static void ConvertFrom4150To4151(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//AuxControl")) {
				// Each of the five known names needs its sibling flag, or reading InnerText on the
				// null lookup throws.
				var enabledvalue =
					node.GetAttribute("Name") == "AuxControlForSequenceStart" ?
						node.ParentNode.SelectSingleNode("AuxControlForSequenceStartEnabled").InnerText :
					node.GetAttribute("Name") == "AuxControlForOkPass" ?
						node.ParentNode.SelectSingleNode("AuxControlForOkPassEnabled").InnerText :
					node.GetAttribute("Name") == "AuxControlForCancelAbort" ?
						node.ParentNode.SelectSingleNode("AuxControlForCancelAbortEnabled").InnerText :
					node.GetAttribute("Name") == "AuxControlForRetry" ?
						node.ParentNode.SelectSingleNode("AuxControlForRetryEnabled").InnerText :
					node.GetAttribute("Name") == "AuxControlForFailIgnore" ?
						node.ParentNode.SelectSingleNode("AuxControlForFailIgnoreEnabled").InnerText :
					true.ToXmlString();
				node.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(doc, "Enabled", enabledvalue), node.FirstChild);
			}
			// The old flags are removed only after the loop, which reads them for every control.
			SchemaTransformerHelper.DeleteNodes(doc, "//AuxControlForSequenceStartEnabled");
			SchemaTransformerHelper.DeleteNodes(doc, "//AuxControlForOkPassEnabled");
			SchemaTransformerHelper.DeleteNodes(doc, "//AuxControlForCancelAbortEnabled");
			SchemaTransformerHelper.DeleteNodes(doc, "//AuxControlForRetryEnabled");
			SchemaTransformerHelper.DeleteNodes(doc, "//AuxControlForFailIgnoreEnabled");
		}

		/// <summary>
		/// Inserts DualSineAmplRatioDisplayUnit set to Ratio just before each DualSineAmplRatio.
		/// </summary>
		static void ConvertFrom4149To4150(XmlDocument doc)
		{
			foreach (XmlElement node in doc.SelectNodes("//DualSineAmplRatio") ) {
				XmlNode parent = node.ParentNode;
				parent.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(doc, "DualSineAmplRatioDisplayUnit", "Ratio"), node);
			}
		}
	}
}
