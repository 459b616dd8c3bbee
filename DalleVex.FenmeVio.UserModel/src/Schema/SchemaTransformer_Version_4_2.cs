/*
 * Upgrades a project's XML document one schema version step at a time, for major versions 4199 to
 * 4298. TransformVersion reads the major version from the project file state and runs exactly one
 * ConvertFromXToY step on the shared XmlDocument, editing it in place. The steps add default
 * elements, rename nodes or attributes, move elements into schema order and delete obsolete nodes.
 * A few steps also write into the ProjectFileState or report warnings through the log delegate.
 * Small builders such as MakeCheckedState, MakeAxisConfig and CreateMinMaxElement produce the
 * element shapes that several steps insert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.API;
using System.Resources;
using DalleVex.FenmeVio.UserModel.Properties;
using System.Collections;

namespace DalleVex.FenmeVio.UserModel.Schema
{
    /// <summary>
    /// Schema transformer covering the 4.2 range of file versions, exposed to its base class
    /// through MinVer, MaxVer and TransformVersion.
    /// </summary>
    class SchemaTransformer_Version_4_2 : SchemaTransformerBase
    {
        /// <summary>
        /// XPath expressions, already prefixed with //, for the two measurement step element kinds
        /// that ConvertFrom4214To4215 visits; they are passed to SelectNodes unchanged.
        /// </summary>
        private static string[] MeasuremenStepTypes = new string[] { "//MeasurementStep", "//MeasurementStepThieleSmall" };

        /// <summary>
        /// Maps each measurement step DisplayName value to the text written into its new Name
        /// element. A DisplayName missing from this table makes the indexer in
        /// ConvertFrom4214To4215 throw KeyNotFoundException, so every stored step kind needs an
        /// entry.
        /// </summary>
        private static Dictionary<string, string> _measureStepResourceStrings = new Dictionary<string, string>
        {
                                                                      {"RunMeasurement", "Run Measurement"},
                                                                      {"MeasureResidual", "Measure Residual"},
                                                                      {"MeasureSignal", "Measure Signal"},
                                                                      {"MeasureNoise", "Measure Noise"},
                                                                      {"MeasureSnr", "Measure SNR"},
                                                                      {"MeasureDnr", "Measure Dynamic Range"},
                                                                      {"RunPassFailStep", "Run Pass/Fail Step"},
                                                                      {"MeasureFreeAirImpedance", "Make Free-Air Impedance Measurement"},
                                                                      {"MeasureAddedMassKnownVolume", "Make Added Mass/Known Volume Measurement"},
                                                                      {"AnalyzeFiles", "Analyze Files"}
                                                                  };

        /// <summary>
        /// Lowest file major version this transformer accepts.
        /// </summary>
        public override int MinVer
        {
            get { return 4199; }
        }

        /// <summary>
        /// Highest file major version this transformer accepts; versions above 4272 are inside this
        /// range but have no case in TransformVersion, so they pass through unchanged.
        /// </summary>
        public override int MaxVer
        {
            get { return 4298; }
        }

        /// <summary>
        /// Applies the single upgrade step chosen by projectFileState.Version.Major to
        /// projectFileState.XmlDoc, mutating it in place. Versions without a case, and the explicit
        /// empty cases, leave the document untouched. The log delegate is handed only to the steps
        /// whose signatures take one.
        /// </summary>
        public override void TransformVersion(ProjectFileState projectFileState, IList<int> alreadyConverted, OmManager.ProjectConversionLogMessageHandler transformWarningDel)
        {
            XmlDocument doc = projectFileState.XmlDoc;
            switch (projectFileState.Version.Major)
            {
                case 4199: ConvertFrom4199To4200(doc, projectFileState); break;
                case 4200: ConvertFrom4200To4201(doc); break;
                case 4201: ConvertFrom4201To4202(doc); break;
                // Nothing is rewritten for this version.
                case 4202: break;
                case 4203: ConvertFrom4203To4204(doc); break;
                case 4204: ConvertFrom4204To4205(doc); break;
                case 4205: ConvertFrom4205To4206(doc); break;
                case 4206: ConvertFrom4206To4207(doc); break;
                case 4207: break;
                case 4208: ConvertFrom4208To4209(doc); break;
                case 4209: ConvertFrom4209To4210(doc); break;
                case 4210: ConvertFrom4210To4211(doc); break;
                case 4211: ConvertFrom4211To4212(doc); break;
                case 4212: ConvertFrom4212To4213(doc); break;
                case 4213: ConvertFrom4213To4214(doc); break;
                case 4214: ConvertFrom4214To4215(doc); break;
                case 4215: ConvertFrom4215To4216(doc); break;
                case 4216: ConvertFrom4216To4217(doc); break;
                case 4217: ConvertFrom4217To4218(doc); break;
                case 4218: ConvertFrom4218To4219(doc); break;
                case 4219: ConvertFrom4219To4220(doc); break;
                case 4220: ConvertFrom4220To4221(doc); break;
                case 4221: ConvertFrom4221To4222(doc); break;
                case 4222: ConvertFrom4222To4223(doc); break;
                case 4223: ConvertFrom4223To4224(doc); break;
                case 4224: ConvertFrom4224To4225(doc); break;
                case 4225: ConvertFrom4225To4226(doc); break;
                case 4226: ConvertFrom4226To4227(doc); break;
                case 4227: ConvertFrom4227To4228(doc); break;
                case 4228: ConvertFrom4228To4229(doc); break;
                case 4229: ConvertFrom4229To4230(doc); break;
                case 4230: ConvertFrom4230To4231(doc); break;
                case 4231: ConvertFrom4231To4232(doc); break;
                case 4232: break;
                case 4233: ConvertFrom4233To4234(doc); break;
                case 4234: ConvertFrom4234To4235(doc); break;
                case 4235: ConvertFrom4235To4236(doc); break;
                case 4236: ConvertFrom4236To4237(doc, transformWarningDel); break;
                case 4237: ConvertFrom4237To4238(doc); break;
                case 4238: ConvertFrom4238To4239(doc); break;
                case 4239: ConvertFrom4239To4240(doc); break;
                case 4240: ConvertFrom4240To4241(doc); break;
                case 4241: ConvertFrom4241To4242(doc, transformWarningDel); break;
                case 4242: ConvertFrom4242To4243(doc); break;
                // This version reuses the 4.0 transformer's helper instead of a local step.
                case 4243: SchemaTransformer_Version_4_0.MaybeConvertFrom41(doc); break;
                case 4244: ConvertFrom4244To4245(doc); break;
                case 4245: ConvertFrom4245To4246(doc); break;
                case 4246: ConvertFrom4246To4247(doc); break;
                case 4247: ConvertFrom4247To4248(doc); break;
                case 4248: ConvertFrom4248To4249(doc); break;
                case 4249: ConvertFrom4249To4250(doc); break;
                case 4250: ConvertFrom4250To4251(doc); break;
                case 4251: ConvertFrom4251To4252(doc); break;
                case 4252: ConvertFrom4252To4253(doc); break;
                case 4253: ConvertFrom4253To4254(doc); break;
                case 4254: ConvertFrom4254To4255(doc); break;
                case 4255: ConvertFrom4255To4256(doc); break;
                case 4256: ConvertFrom4256To4257(doc); break;
                case 4257: ConvertFrom4257To4258(doc); break;
                case 4258: ConvertFrom4258To4259(doc); break;
                case 4259: ConvertFrom4259To4260(doc); break;
                case 4260: ConvertFrom4260To4261(doc); break;
                case 4261: ConvertFrom4261To4262(doc); break;
                case 4262: ConvertFrom4262To4263(doc); break;
                case 4263: ConvertFrom4263To4264(doc); break;
                case 4264: ConvertFrom4264To4265(doc); break;
                case 4265: ConvertFrom4265To4266(doc); break;
                case 4266: ConvertFrom4266To4267(doc); break;
                case 4267: ConvertFrom4267To4268(doc); break;
                case 4268: ConvertFrom4268To4269(doc); break;
                case 4269: ConvertFrom4269To4270(doc); break;
                case 4270: ConvertFrom4270To4271(doc, transformWarningDel); break;
                case 4271: ConvertFrom4271To4272(doc); break;
                case 4272: ConvertFrom4272To4273(doc); break;
            }
        }

        /// <summary>
        /// For each SignalPathSetup whose InputConnector is AnalogFile, copies the analog low-pass
        /// filter mode and frequency into the digital fields when the mode is Butterworth or
        /// Elliptic; any other mode leaves the digital fields as stored. The LpFilterMode and
        /// LpFilterFreq siblings are expected to exist in the setup.
        /// </summary>
        static void ConvertFrom4272To4273(XmlDocument doc)
        {
            foreach (var x in doc.SelectNodes("//SignalPathSetup/InputConnector"))
            {
                var elem = x as XmlElement;
                if (elem.InnerText == "AnalogFile")
                {
                    // The XPath matched InputConnector as a direct child, so its parent is the
                    // SignalPathSetup holding the filter settings.
                    var spSetup = (XmlElement)elem.ParentNode;
                    var fc = spSetup.SelectSingleNode("LpFilterModeAnalog");
                    if (fc.InnerText == "Butterworth" || fc.InnerText == "Elliptic") // pre 4.3 model didn't have Legacy, so copy over relevant settings
                    {
                        spSetup.SelectSingleNode("LpFilterModeDigital").InnerText = fc.InnerText;
                        var freq = spSetup.SelectSingleNode("LpFilterFreqAnalog");
                        spSetup.SelectSingleNode("LpFilterFreqDigital").InnerText = freq.InnerText;
                    }
                }
            }
        }

        /// <summary>
        /// Resets each stepped level sweep's OffsetDisplayUnit to the instantaneous unit that
        /// matches the sibling OutputDomain. For Digital an existing InstantaneousD or Hex is kept,
        /// so Hex stays Hex while any other digital unit becomes InstantaneousD; domains not listed
        /// keep their unit.
        /// </summary>
        static void ConvertFrom4271To4272(XmlDocument doc)
        {
            foreach (var node in doc.SelectNodes("//SteppedLevelSweepSettings/SteppedLevelSweepGenerator/LevelSweepParams/OffsetDisplayUnit"))
            {
                var offUnit = node as XmlElement;
                // The XPath ends at OffsetDisplayUnit, so its parent is the LevelSweepParams
                // element that also holds OutputDomain.
                var parent = offUnit.ParentNode;
                var outDomain = parent.SelectSingleNode("OutputDomain");
                switch (outDomain.InnerText)
                {
                    case "Analog": offUnit.InnerText = "InstantaneousVolts"; break;
                    case "Digital": if (offUnit.InnerText != "InstantaneousD" && offUnit.InnerText != "Hex") offUnit.InnerText = "InstantaneousD"; break;
                    case "Current": offUnit.InnerText = "InstantaneousAmps"; break;
                    case "Acoustic": offUnit.InnerText = "InstantaneousPa"; break;
                }
            }
        }

        /// <summary>
        /// Makes each ImpulseResponseWithWindow result own an ImpulseResponseWindow secondary
        /// result. If SecondaryResult already names such a result in the same ResultsListElements,
        /// nothing changes. Otherwise a new GUID goes into SecondaryResult, a ResultDag entry
        /// targeting it is inserted after each dag entry whose Target is the parent, a window
        /// element built from a resource template is inserted right after the parent, and a warning
        /// is logged when a previous non-empty GUID was replaced.
        /// </summary>
        static void ConvertFrom4270To4271(XmlDocument doc, OmManager.ProjectConversionLogMessageHandler transformWarningDel)
        {
            string nullGuid;
            Guid guidNull = Guid.Empty;
            // Guid.ToString uses the lowercase hyphenated format, so the ordinal comparison below
            // only treats a stored value in that exact form as unset.
            nullGuid = guidNull.ToString();
            
            var resultConfigs = doc.SelectNodes("//DataResultConfig[@Name='ImpulseResponseWithWindow']");
            foreach (XmlElement resultConfig in resultConfigs)
            {
                // The ancestor axis finds the enclosing ResultsCollection, whose list and dag are
                // both searched and updated for this result.
                var resultsColl = resultConfig.SelectSingleNode("ancestor::ResultsCollection");
                var listElems = resultsColl.SelectSingleNode("ResultsListElements");
                var dag = resultsColl.SelectSingleNode("ResultsDag");
                var secondaryResult = resultConfig.SelectSingleNode("SecondaryResult");
                var secondaryGuid = secondaryResult.InnerText;
                // True whenever SecondaryResult holds anything other than the empty GUID,
                // including a GUID that matches no element in the list.
                bool hadGuid = string.CompareOrdinal(secondaryGuid, nullGuid) != 0;
                bool isTimeWindow = false;
                XmlElement timeWindowTarget = null;
                if (hadGuid) {
                    // Scans the list children for the element whose GUID attribute equals the
                    // stored secondary GUID and stops at the first match.
                    for (int i = 0; i < listElems.ChildNodes.Count; i++) {
                        var target = listElems.ChildNodes[i];
                        if (string.CompareOrdinal(target.Attributes["GUID"].Value, secondaryGuid) == 0) {
                            // The nested ResultType/ResultType/InternalName path reads the
                            // serialized type name of the matched result.
                            isTimeWindow = string.CompareOrdinal(target.SelectSingleNode("ResultType/ResultType/InternalName").InnerText, "ImpulseResponseWindow") == 0;
                            if (isTimeWindow) {
                                break; // as-is
                            } else {
                                // had a guid, but it wasn't a time window result.  Need to move the node we had in regular fashion to restore tree
                                target.Attributes["IsSecondary"].Value = XmlProtectedDocument.BoolToXmlString(false);
                                // Kept so it can be re-inserted next to the parent as an ordinary
                                // result once a new window result is created.
                                timeWindowTarget = (XmlElement)target;
                                break;
                            }
                        }
                    }
                }
                // Runs when no GUID was set, when the GUID matched no element, and when it matched
                // a result of another type.
                if (!isTimeWindow) {
                    var myGuid = resultConfig.Attributes["GUID"].Value;
                    Guid guid = Guid.NewGuid();
                    var guidStr = guid.ToString();
                    secondaryResult.InnerText = guidStr;
                    // For every dag entry that targets the parent result, a new ResultDag holding
                    // only a Target with the new GUID is placed directly after it.
                    foreach (XmlElement dep in dag.SelectNodes("ResultDag")) {
                        if (string.CompareOrdinal(dep.SelectSingleNode("Target").InnerText, myGuid) == 0) {
                            var elem = doc.CreateElement("ResultDag");
                            elem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Target", guidStr));
                            dag.InsertAfter(elem, dep);
                        }
                    }
                    // The displaced result is inserted after the parent first and the new window
                    // second, also after the parent, so the final order is parent, new window,
                    // displaced result.
                    if (timeWindowTarget != null) {
                        listElems.InsertAfter(timeWindowTarget, resultConfig);
                    }
                    // Only the template's GUID attribute is overwritten, so the new element
                    // matches the value just written into SecondaryResult.
                    var timeWindowElem = SchemaTransformerHelper.StringToElement(doc, UserModelResources.SchemaImpulseResponseTimeWindow);
                    timeWindowElem.Attributes["GUID"].Value = guidStr;
                    listElems.InsertAfter(timeWindowElem, resultConfig);
                    // The warning is sent only when an existing link was replaced, not when the
                    // field was empty.
                    if (hadGuid) {
                        transformWarningDel.Invoke(UserModelResources.SchemaWarning_TimeWindowRight);
                    }
                }
            }
        }

        /// <summary>
        /// Appends JitterRefSyncUI with value RefOut to every JitterSettings element.
        /// </summary>
        static void ConvertFrom4269To4270(XmlDocument doc)
        {
            // add jitter ref sync element
            foreach (var elem in doc.SelectNodes("//JitterSettings"))
            {
                var par = elem as XmlElement;
                par.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "JitterRefSyncUI", "RefOut"));
            }
        }
        
         
        /// <summary>
        /// Removes the RuleType element that the previous step added under GlobalVmax, then gives
        /// monitor results that still carry the empty GUID real GUIDs.
        /// </summary>
        static void ConvertFrom4268To4269(XmlDocument doc)
        {
            SchemaTransformerHelper.DeleteNodes( doc, "//GlobalVmax/RuleType" );
            FixupMonitorGuids(doc);
        }  
        /// <summary>
        /// Turns VmaxUnitsUnbal into the single DisplayUnit of each GlobalVmax and adds RuleType
        /// RuntimeError, then deletes the balanced and speaker unit elements added in the 4257 to
        /// 4258 step. The rename runs inside the loop, before the document-wide deletes, so the
        /// unbalanced unit survives under its new name.
        /// </summary>
        static void ConvertFrom4267To4268(XmlDocument doc)
        {
            foreach (XmlElement elem in doc.SelectNodes("//GlobalVmax"))
            {
                SchemaTransformerHelper.RenameNode(elem.SelectSingleNode("VmaxUnitsUnbal"), "DisplayUnit", false);
                elem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RuleType", "RuntimeError"));
            }
            SchemaTransformerHelper.DeleteNodes(doc, "//VmaxUnitsBal");
            SchemaTransformerHelper.DeleteNodes(doc, "//VmaxUnitsSpkr");
        }

        
        /// <summary>
        /// Inserts four time-window settings right after each TimeWindowEnd. Every InsertAfter uses
        /// TimeWindowEnd as the reference, so the last one inserted lands first: TimeWindowType
        /// Rectangular, TaperType Hanning, StartTaperWidth 90, EndTaperWidth 95.
        /// </summary>
        static void ConvertFrom4266To4267(XmlDocument doc)
        {       
            foreach (XmlElement elem in doc.SelectNodes("//TimeWindowEnd"))
            {
                var par = elem.ParentNode;
                par.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "EndTaperWidth", XmlProtectedDocument.DoubleToXmlString(95)), elem);  //we need to put them in order, so add them in reverse order
                par.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "StartTaperWidth", XmlProtectedDocument.DoubleToXmlString(90)), elem);
                par.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "TaperType", XmlProtectedDocument.EnumToXmlString(DalleVex.API.TaperType.Hanning)), elem);
                par.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "TimeWindowType", XmlProtectedDocument.EnumToXmlString(DalleVex.API.TimeWindowType.Rectangular)), elem);
            }
        }

        /// <summary>
        /// Adds output frequency scaling defaults, OutputRate and a fixed 48000 rate, to each
        /// SignalPathSetup, and moves serial transmitter settings that used MeasuredRate to
        /// OutputRate; other ScaleFreqBy values are kept.
        /// </summary>
        static void ConvertFrom4265To4266(XmlDocument doc)
        {
           
            foreach (XmlElement spsNode in doc.SelectNodes("//SignalPathSetup"))
            {
                spsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ScaleFreqBy", "OutputRate")); 
                spsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FixedOutputSampleRate", "48000"));
            }
            foreach (XmlElement node in doc.SelectNodes("//SerialTxVars/ScaleFreqBy"))
            {
                if (node.InnerText == "MeasuredRate")
                {
                    node.InnerText = "OutputRate";
                }
            }          
        }

            
        /// <summary>
        /// Adds input frequency scaling defaults, InputRate and a fixed 48000 rate, at the end of
        /// every SignalPathSetup.
        /// </summary>
        static void ConvertFrom4264To4265( XmlDocument doc )
        {
            foreach ( XmlElement node in doc.SelectNodes( "//SignalPathSetup" ) )
            {
                node.AppendChild( SchemaTransformerHelper.MakeSimpleElement( doc, "InputFrequencyScalingType", "InputRate" ) );
                node.AppendChild( SchemaTransformerHelper.MakeSimpleElement( doc, "FixedInputSampleRate", "48000" ) );
            }
        }

        /// <summary>
        /// Sets the Name attribute of the scope FFT analyzer's results collection to
        /// ResultsCollection, adding the attribute if it is missing.
        /// </summary>
        static void ConvertFrom4263To4264(XmlDocument doc)
        {
            foreach (XmlElement elem in doc.SelectNodes("//ScopeFft/SignalAnalyzerSettings/ResultsCollection"))
            {
                elem.SetAttribute("Name", "ResultsCollection");
            }

        }

        /// <summary>
        /// Adds InvertUpperData and InvertLowerData, both false, to every import limits step.
        /// </summary>
        private void ConvertFrom4262To4263(XmlDocument doc)
        {
            foreach (XmlElement elem in doc.SelectNodes("//ImportLimitsDataStep"))
            {
                elem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "InvertUpperData", XmlExtensions.ToXmlString(false)));
                elem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "InvertLowerData", XmlExtensions.ToXmlString(false)));
            }

        }

        private static void ConvertFrom4261To4262(XmlDocument doc)
        {
            // Placeholder, we just changed enumerations in place, so nothing to convert in this case
		}

        /// <summary>
        /// Removes every MeasureResidual element in the document, including those added by the 4256
        /// to 4257 step.
        /// </summary>
        private static void ConvertFrom4260To4261(XmlDocument doc)
        {
            SchemaTransformerHelper.DeleteNodes(doc, "//MeasureResidual");
        }

		/// <summary>
		/// Replaces each DataSpecType with a DataSpecNumberOfPoints at the same position: AllPoints
		/// becomes GraphPointsAllPoints and any other value GraphPointsSameAsGraph. New elements
		/// are inserted inside the loop and the old ones deleted afterwards in one pass.
		/// </summary>
		private static void ConvertFrom4259To4260(XmlDocument doc)
        {
            foreach (XmlElement elem in doc.SelectNodes("//DataSpecType"))
            {
                string type = elem.InnerText == "AllPoints" ? "GraphPointsAllPoints" : "GraphPointsSameAsGraph";
                elem.ParentNode.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(doc, "DataSpecNumberOfPoints", type), elem);
            }

            SchemaTransformerHelper.DeleteNodes(doc, "//DataSpecType");
        }

        /// <summary>
        /// Replaces any PdmVoltageLimit in each SignalPathSetup with one set to false, placed right
        /// after PdmDcVoltage. If PdmDcVoltage is absent, InsertAfter with a null reference puts
        /// the new element first in the setup.
        /// </summary>
        private static void ConvertFrom4258To4259(XmlDocument doc)
        {
            foreach (XmlElement spsNode in doc.SelectNodes("//SignalPathSetup"))
            {
                // DC voltage precedes voltage limit
                XmlNode dcv = spsNode.SelectSingleNode("PdmDcVoltage");
                SchemaTransformerHelper.DeleteNodes(spsNode, "PdmVoltageLimit");
                XmlElement pdmLimit = SchemaTransformerHelper.MakeSimpleElement(doc, "PdmVoltageLimit", XmlExtensions.ToXmlString(false));
                spsNode.InsertAfter(pdmLimit, dcv);
            }
        }

        /// <summary>
        /// Inserts a unit element, GlobalVmaxVrms, before each of the three Vmax values in
        /// GlobalVmax. If a value element is missing, InsertBefore with a null reference appends
        /// its unit at the end instead.
        /// </summary>
        private static void ConvertFrom4257To4258(XmlDocument doc)
        {
            foreach (XmlElement elem in doc.SelectNodes("//GlobalVmax"))
            {
                XmlNode node = elem.SelectSingleNode("AnalogUnbalancedVmax");
                elem.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(doc, "VmaxUnitsUnbal", "GlobalVmaxVrms"), node);

                node = elem.SelectSingleNode("AnalogBalancedVmax");
                elem.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(doc, "VmaxUnitsBal", "GlobalVmaxVrms"), node);

                node = elem.SelectSingleNode("SpeakerVmax");
                elem.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(doc, "VmaxUnitsSpkr", "GlobalVmaxVrms"), node);
            }
        }

        /// <summary>
        /// Adds MeasureResidual None immediately after each PdmSignalSource.
        /// </summary>
        static void ConvertFrom4256To4257(XmlDocument doc)
        {
            foreach (XmlElement elem in doc.SelectNodes("//PdmSignalSource"))
            {
                elem.ParentNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "MeasureResidual", "None"), elem);
            }
        }

        /// <summary>
        /// Turns the plain AppendDataToTable value of each Sequencer into a CheckedState-shaped
        /// element that keeps the XML name AppendDataToTable and carries the old text as its state.
        /// </summary>
        static void ConvertFrom4255To4256(XmlDocument doc)
        {
            foreach (XmlElement elem in doc.SelectNodes("//Sequencer"))
            {
                var node = elem.SelectSingleNode("AppendDataToTable");
                // ReplaceChild keeps the element's position; MakeCheckedState adds one
                // CheckListItem per SequenceGroup in the document.
                elem.ReplaceChild(MakeCheckedState(doc, node.InnerText, "AppendDataToTable"), node);
            }
        }

        /// <summary>
        /// Turns on AutoScale for every AxisInfo.
        /// </summary>
        static void ConvertFrom4254To4255(XmlDocument doc)
        {
            foreach (XmlElement list in doc.SelectNodes("//AxisInfo"))
            {
                list.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AutoScale", XmlExtensions.ToXmlString(true)));
            }
        }

		/// <summary>
		/// Names the first PropertySet GeneratorPropertySet only when a SignalAcquisition has
		/// exactly two of them; any other count leaves the acquisition unchanged.
		/// </summary>
		static void ConvertFrom4253To4254( XmlDocument doc )
		{
			foreach ( XmlElement elem in doc.SelectNodes( "//SignalAcquisition" ) )
			{
				XmlNodeList props = elem.SelectNodes( "PropertySet" );
                if (props.Count == 2) {
                    props[ 0 ].Attributes[ "Name" ].InnerText = "GeneratorPropertySet";
                };
			}
		}

		/// <summary>
		/// Replaces the three SequenceGroup booleans with PassBehavior and FailBehavior. AutoLoop
		/// wins over CanRepeat: AutoLoop true gives AutomaticallyRestartSequence, else CanRepeat
		/// false gives EndSequence, else WaitForNextDevice; for example AutoLoop false with
		/// CanRepeat true gives WaitForNextDevice. AllowRetry alone chooses the fail behavior.
		/// Afterwards the old flags are deleted and POLQA data table X axes are renamed.
		/// </summary>
		private static void ConvertFrom4252To4253( XmlDocument doc )
		{
			foreach ( XmlElement elem in doc.SelectNodes( "//SequenceGroup" ) )
			{
				var autoLoop = XmlProtectedDocument.ParseBool( elem.SelectSingleNode( "AutoLoop" ).InnerText );
				var allowRetry = XmlProtectedDocument.ParseBool( elem.SelectSingleNode( "AllowRetry" ).InnerText );
				var canRepeat = XmlProtectedDocument.ParseBool( elem.SelectSingleNode( "CanRepeat" ).InnerText );
				var passBehavior = "WaitForNextDevice";
				if ( autoLoop )
				{
					passBehavior = "AutomaticallyRestartSequence";
				}
				else if ( !canRepeat )
				{
					passBehavior = "EndSequence";
				}
				elem.AppendChild( SchemaTransformerHelper.MakeSimpleElement( doc, "PassBehavior", passBehavior ) );
				elem.AppendChild( SchemaTransformerHelper.MakeSimpleElement( doc, "FailBehavior", allowRetry ? "AllowRetry" : "EndSequence" ) );
			}

			SchemaTransformerHelper.DeleteNodes( doc, "//SequenceGroup/AutoLoop" );
			SchemaTransformerHelper.DeleteNodes( doc, "//SequenceGroup/AllowRetry" );
			SchemaTransformerHelper.DeleteNodes( doc, "//SequenceGroup/CanRepeat" );

			// Only PolqaDataTable result types whose XAxis is exactly Polqa are renamed to
			// PolqaTable.
			foreach ( XmlElement elem in doc.SelectNodes( "//ResultType[InternalName='PolqaDataTable']/XAxis" ) )
			{
				if ( elem.InnerText == "Polqa" )
                {
					elem.InnerText = "PolqaTable";
                };
			}
		}

		/// <summary>
		/// Adds TrackFirst true to every import limits step.
		/// </summary>
		private static void ConvertFrom4251To4252( XmlDocument doc )
		{
			foreach ( XmlElement elem in doc.SelectNodes( "//ImportLimitsDataStep" ) )
			{
				elem.AppendChild( SchemaTransformerHelper.MakeSimpleElement( doc, "TrackFirst", XmlExtensions.ToXmlString( true ) ) );
			}
		}

		/// <summary>
		/// Adds IncludeSummarySheet false to every export result data step.
		/// </summary>
		private static void ConvertFrom4250To4251( XmlDocument doc )
		{
			foreach ( XmlElement elem in doc.SelectNodes( "//ExportResultDataStep" ) )
			{
                elem.AppendChild( SchemaTransformerHelper.MakeSimpleElement( doc, "IncludeSummarySheet", XmlProtectedDocument.BoolToXmlString( false ) ) );
			}
		}

		/// <summary>
		/// Adds CanRepeat true to each SequenceGroup and names every EnableGeneratorStepKind that
		/// has no Name attribute EnableGeneratorStep; existing names are kept.
		/// </summary>
		private static void ConvertFrom4249To4250( XmlDocument doc )
		{
			foreach ( XmlElement elem in doc.SelectNodes( "//SequenceGroup" ) )
			{
				elem.AppendChild( SchemaTransformerHelper.MakeSimpleElement( doc, "CanRepeat", XmlExtensions.ToXmlString( true ) ) );
			}

			foreach ( XmlElement elem in doc.SelectNodes( "//EnableGeneratorStepKind" ) )
			{
				if ( !elem.HasAttribute( "Name" ) )
				{
					elem.SetAttribute( "Name", "EnableGeneratorStep" );
				}
			}
		}

		/// <summary>
		/// Moves five sequence-level aux control settings into each SequenceGroup: every named
		/// AuxControl is copied into all groups and then removed from its old place. A
		/// SequenceProperties element and each named control are expected to exist.
		/// </summary>
		private static void ConvertFrom4248To4249( XmlDocument doc )
		{
			var auxControlNames = new[]
				{
					"AuxControlForSequenceStart", "AuxControlOutInitialState", "AuxControlForSequencePassed",
					"AuxControlForSequenceFailed", "AuxControlForSequenceAborted"
				};

			var sequenceProperties = doc.SelectSingleNode( "//SequenceProperties" );
			foreach ( var auxControlName in auxControlNames )
			{
				var node = sequenceProperties.SelectSingleNode( string.Format("//AuxControl[@Name='{0}']", auxControlName ) );
				foreach ( XmlElement seqChild in doc.SelectNodes("//SequenceGroup" ) )
				{
					seqChild.AppendChild( SchemaTransformerHelper.CopyElement( node, doc, null ) );
				}
				// The original is removed only after every group got its copy, so it stays
				// available as the copy source throughout the inner loop.
				node.ParentNode.RemoveChild( node );
			}
		}

		/// <summary>
		/// Removes AnalysisModeActive from each PolqaSettings; RemoveChild expects that child to be
		/// present.
		/// </summary>
		private static void ConvertFrom4247To4248( XmlDocument doc )
		{
			foreach ( XmlElement elem in doc.SelectNodes( "//PolqaSettings" ) )
			{
				elem.RemoveChild( elem.SelectSingleNode("AnalysisModeActive") );
			}
		}

		/// <summary>
		/// Adds an inactive HeaderVariable setting with empty text to each export step.
		/// </summary>
		private static void ConvertFrom4246To4247( XmlDocument doc )
		{
			foreach ( XmlElement elem in doc.SelectNodes( "//ExportResultDataStep" ) )
			{
				elem.AppendChild( SchemaTransformerHelper.MakeSimpleElement( doc, "HeaderVariableActive", XmlProtectedDocument.BoolToXmlString( false ) ) );
				elem.AppendChild( SchemaTransformerHelper.MakeSimpleElement( doc, "HeaderVariable", "" ) );
			}
		}
		
		/// <summary>
		/// Places HighAccuracyMode false directly after InputDomain in both Polqa and PolqaAverage
		/// elements; the XPath union visits both kinds in document order.
		/// </summary>
		private static void ConvertFrom4245To4246( XmlDocument doc )
		{
			foreach ( XmlElement elem in doc.SelectNodes( "//Polqa|//PolqaAverage" ) )
			{
                elem.InsertAfter( SchemaTransformerHelper.MakeSimpleElement( doc, "HighAccuracyMode", XmlExtensions.ToXmlString( false ) ), elem.SelectSingleNode( "InputDomain" ) );
			}
		}

		/// <summary>
		/// Adds SheetPerChannel false to each export step.
		/// </summary>
		private static void ConvertFrom4244To4245( XmlDocument doc )
		{
			foreach ( XmlElement elem in doc.SelectNodes( "//ExportResultDataStep" ) )
			{
				elem.AppendChild( SchemaTransformerHelper.MakeSimpleElement( doc, "SheetPerChannel", XmlProtectedDocument.BoolToXmlString( false ) ) );
			}
		}

		/// <summary>
		/// Splits the single Limit choice of each import limits step into separate upper and lower
		/// flags, each with a null blob handle and an invert flag set to false. Upper sets only the
		/// upper flag, Lower only the lower, Both sets both; any other text throws
		/// ArgumentException and stops the conversion. All Limit elements are deleted after the
		/// loop.
		/// </summary>
		private void ConvertFrom4242To4243( XmlDocument doc )
		{
			foreach ( XmlElement limit in doc.SelectNodes( "//ImportLimitsDataStep/Limit" ) )
			{
				XmlElement parent = limit.ParentNode as XmlElement;
				bool hasUpper = false;
				bool hasLower = false;
				switch ( limit.InnerText )
				{
					case "Upper":
						hasUpper = true;
						break;
					case "Lower":
						hasLower = true;
						break;

					case "Both":
						hasUpper = hasLower = true;
						break;
					default:
						throw new ArgumentException("LimitType");
				}
				parent.AppendChild( SchemaTransformerHelper.MakeSimpleElement( doc, "UpperLimit", XmlExtensions.ToXmlString( hasUpper ) ) );
				parent.AppendChild( SchemaTransformerHelper.MakeNullBlobHandleElement( doc, "UpperHandle" ) );
				parent.AppendChild( SchemaTransformerHelper.MakeSimpleElement( doc, "InvertUpper", XmlExtensions.ToXmlString( false ) ) );

				parent.AppendChild( SchemaTransformerHelper.MakeSimpleElement( doc, "LowerLimit", XmlExtensions.ToXmlString( hasLower ) ) );
				parent.AppendChild( SchemaTransformerHelper.MakeNullBlobHandleElement( doc, "LowerHandle" ) );
				parent.AppendChild( SchemaTransformerHelper.MakeSimpleElement( doc, "InvertLower", XmlExtensions.ToXmlString( false ) ) );
			}
			SchemaTransformerHelper.DeleteNodes( doc, "//ImportLimitsDataStep/Limit" );
		}

		/// <summary>
		/// Turns the device ID prompt and the shell step into ordinary sequence steps. The first
		/// two SequenceSteps under the Sequencer become the pre and post groups, so at least two
		/// are expected. A prompt step built from a resource template, with the converted prompt
		/// text and the old PromptForDeviceId flag, is appended to the pre group. The shell step
		/// moves to the post group when enabled or when it has a command, otherwise it is removed.
		/// </summary>
		private static void ConvertFrom4241To4242( XmlDocument doc, OmManager.ProjectConversionLogMessageHandler transformWarningDel )
		{
			XmlNodeList sequenceGroups = doc.SelectNodes("//Sequencer/SequenceSteps");
			sequenceGroups[0].Attributes["Name"].InnerText = "PreSequenceSteps";
			sequenceGroups[1].Attributes["Name"].InnerText = "PostSequenceSteps";

			string promptText = doc.SelectSingleNode( "//DeviceIdPromptText" ).InnerText;
			var deviceIdStep = SchemaTransformerHelper.StringToElement( doc, UserModelResources.SchemaTransformDeviceIdPrompt );

			deviceIdStep.SelectSingleNode("Message").InnerText = UserModelServices.TextToPromptRtf(promptText, false);
			// A warning is sent only if the prompt was turned on; the step state and every
			// checklist item state copy this same flag.
			bool checkedState = XmlProtectedDocument.ParseBool( doc.SelectSingleNode( "//PromptForDeviceId" ).InnerText );
			if ( checkedState )
			{
				transformWarningDel( UserModelResources.SchemaWarning_PreSequenceStep );
			}
			deviceIdStep.SelectSingleNode( "CheckedState/State" ).InnerText = checkedState.ToXmlString();

			//checked list item list
			foreach (XmlElement xe in deviceIdStep.SelectNodes("CheckedState/CheckList/CheckListItems/CheckListItem/State")) {
				xe.InnerText = checkedState.ToXmlString();
			}
			
            sequenceGroups[0].SelectSingleNode("SequenceStepListElements").AppendChild(deviceIdStep);
			SchemaTransformerHelper.DeleteNodes(doc, "//PromptForDeviceId");
			SchemaTransformerHelper.DeleteNodes(doc, "//DeviceIdPromptText");

			var shellStep = doc.SelectSingleNode( "//SequenceProperties/ShellStep" ) as XmlElement;
			bool shellStepEnabled = XmlProtectedDocument.ParseBool( shellStep.SelectSingleNode( "CheckedState/State" ).InnerText );
			string shellStepCommand = shellStep.SelectSingleNode( "Command" ).InnerText;
			if ( shellStepEnabled || !string.IsNullOrEmpty( shellStepCommand ) )
			{
				// AppendChild moves the existing shell step out of SequenceProperties, so its
				// settings are kept as they were.
				sequenceGroups[1].SelectSingleNode( "SequenceStepListElements" ).AppendChild( shellStep );
				transformWarningDel( UserModelResources.SchemaWarning_PostSequenceStep );
			}
			else
			{
				shellStep.ParentNode.RemoveChild( shellStep );
			}
		}

		/// <summary>
		/// Adds linear axis defaults to each AxisInfo: not logarithmic, log allowed, range 1.0 to
		/// 100.0.
		/// </summary>
		private static void ConvertFrom4240To4241( XmlDocument doc)
		{
			foreach (XmlElement elem in doc.SelectNodes("//AxisInfo"))
			{
				elem.AppendChild( SchemaTransformerHelper.MakeSimpleElement( doc, "AxisIsLog", XmlExtensions.ToXmlString( false ) ) );
				elem.AppendChild( SchemaTransformerHelper.MakeSimpleElement( doc, "AxisCanSetLog", XmlExtensions.ToXmlString( true ) ) );
				elem.AppendChild( SchemaTransformerHelper.MakeSimpleElement( doc, "AxisMin", "1.0" ) );
				elem.AppendChild( SchemaTransformerHelper.MakeSimpleElement( doc, "AxisMax", "100.0" ) );
			}
		}

		/// <summary>
		/// Adds a RecordFileSettings block with recording turned off right after
		/// NestedSweepSettings in each triggered acquisition and signal analyzer settings element.
		/// </summary>
		private static void ConvertFrom4239To4240(XmlDocument doc)
		{
			foreach (XmlElement settings in doc.SelectNodes("//TriggeredAcquisitionSettings|//SignalAnalyzerSettings"))
			{
				XmlNode nsSettings = settings.SelectSingleNode("NestedSweepSettings");

                XmlElement p = doc.CreateElement("RecordFileSettings" ); p.SetAttribute( "Name", "RecordFileSettings" );
				p.AppendChild( SchemaTransformerHelper.MakeSimpleElement( doc, "RecordToFile", XmlExtensions.ToXmlString(false)));
				// Formatting the enum value gives the placeholder text $(Personal), not a resolved
				// folder path.
				p.AppendChild( SchemaTransformerHelper.MakeSimpleElement( doc, "RecordingFolderName", string.Format("$({0})", System.Environment.SpecialFolder.Personal )));
				p.AppendChild( SchemaTransformerHelper.MakeSimpleElement( doc, "RecordingFileName", "TelviRixRecordedAudio"));
				p.AppendChild( SchemaTransformerHelper.MakeSimpleElement( doc, "AudioTypeToRecord", "LinearPcmMono"));
				p.AppendChild( SchemaTransformerHelper.MakeSimpleElement( doc, "OutputFileBitDepth", "BitDepth24"));
				p.AppendChild( SchemaTransformerHelper.MakeSimpleElement( doc, "ReplaceRecordedFile", XmlExtensions.ToXmlString(false)));
				settings.InsertAfter( p, nsSettings );
			}
		}

		/// <summary>
		/// Adds AppendYDataOnly false to each export step.
		/// </summary>
		private void ConvertFrom4238To4239(XmlDocument doc)
		{
			foreach(XmlElement elem in doc.SelectNodes("//ExportResultDataStep"))
			{
				elem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AppendYDataOnly", XmlProtectedDocument.BoolToXmlString(false)));
			}
		}

		/// <summary>
		/// Adds a Channels list of 16 true values to each export step, serialized through a
		/// protected document wrapper around this document.
		/// </summary>
		private static void ConvertFrom4237To4238(XmlDocument doc)
		{
			foreach (XmlElement elem in doc.SelectNodes("//ExportResultDataStep"))
			{
				XmlElement channelList = doc.CreateElement("Channels");
				channelList.AppendChild(SerializerHelper.SerializeBoolArray(Enumerable.Repeat(true, 16).ToArray(), "ArrayOfBool", new XmlProtectedDocument(doc, null)));
				elem.AppendChild(channelList);	
			}
		}

        /// <summary>
        /// Moves export steps to the data specification model. Each ExportResultDataStep gets a
        /// default file name when its name is empty, a DataSpecNumberOfPoints copied from its
        /// NumberOfPoints, and a null ExportSpecHandle; the NumberOfPoints elements are removed
        /// after the loop.
        /// </summary>
        private void ConvertFrom4236To4237(XmlDocument doc, OmManager.ProjectConversionLogMessageHandler logMessage)
        {
			// This loop runs before the steps gain their own ExportSpecHandle, so only handles
			// already in the file get a GraphPointsSameAsGraph entry in front of them.
			foreach ( XmlElement elem in doc.SelectNodes( "//ExportSpecHandle" ) )
			{
                // Order is important here.  NumberOfPoints is about to be removed, we need it enumerable.
				elem.ParentNode.InsertBefore( SchemaTransformerHelper.MakeSimpleElement( doc, "DataSpecNumberOfPoints", "GraphPointsSameAsGraph" ), elem );
			}
		
			var toDelete = new List<XmlNode>();
            foreach ( XmlElement elem in doc.SelectNodes( "//ExportResultDataStep" ) )
			{
                // Need to set up the specification.  Everything was "GraphPointsSameAsGraph"
				var fileName = elem.SelectSingleNode( "FileName" );
                if (string.IsNullOrEmpty(fileName.InnerText))
                {
                	string sequence = null;
                	// The default path uses the Name attribute of the element holding the
                	// enclosing SequenceSteps; a step outside any SequenceSteps gets the default
                	// computed from null.
                	var sequenceStep = elem.SelectSingleNode("ancestor::SequenceSteps");
                	if (sequenceStep != null && sequenceStep.ParentNode != null)
                		sequence = sequenceStep.ParentNode.Attributes["Name"].Value;

					fileName.InnerText = ExportResultDataStepKind.DefaultPath(sequence);
                }
				var numberOfPoints = elem.SelectSingleNode( "NumberOfPoints" );
				elem.AppendChild( SchemaTransformerHelper.MakeSimpleElement( doc, "DataSpecNumberOfPoints", numberOfPoints.InnerText ) );
				XmlElement hnd = doc.CreateElement( "ExportSpecHandle" );
				hnd.AppendChild( doc.CreateElement("Null"));
				elem.AppendChild( hnd );
                // Removal is deferred until after the loop so the selection being enumerated is
                // not changed while it is walked.
                toDelete.Add( numberOfPoints );
			}

            foreach ( var node in toDelete )
            {
                node.ParentNode.RemoveChild( node );
            }
        }

		/// <summary>
		/// Ensures each SequenceSteps group, except those under PassFailMeasurement or Sequencer,
		/// has an EnableGeneratorStepKind. A missing one is created unchecked, named Turn Generator
		/// On, and placed first in the step list, or appended when the list is empty. Groups that
		/// already hold the step are left alone.
		/// </summary>
		private static void ConvertFrom4235To4236(XmlDocument doc)
		{
			foreach (XmlElement sequenceGroup in doc.SelectNodes("//SequenceSteps"))
			{
				var groupName = sequenceGroup.ParentNode.Attributes["Name"].Value;
				if (groupName == "PassFailMeasurement" || groupName == "Sequencer")
					continue;

				var stepList = sequenceGroup.SelectSingleNode("SequenceStepListElements");
				
				// In some cases, the generator is not run in the Acceptance, Tabular, or Monitor sections, depending on the project.
				// The user almost always seems to want the generator to run and hear something, so we'll just always add the check to 
				// the groups

				var genStep = stepList.SelectSingleNode("EnableGeneratorStepKind");
				if (genStep == null) // sometimes there is no Acceptance group, so no generator step, add one if not found
				{
					genStep = SchemaTransformerHelper.MakeNamedElement(doc, "EnableGeneratorStepKind", "EnableGeneratorStep");
					genStep.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Name", "Turn Generator On"));
					// MakeCheckedState adds one checklist item per SequenceGroup, with at least
					// one item.
					var checkedState = MakeCheckedState(doc, XmlExtensions.ToXmlString(false));
					genStep.AppendChild(checkedState);
					// make it first element - if there are steps, there will always be at least one in each group
					if (stepList.ChildNodes.Count > 0)
					{
						stepList.InsertBefore(genStep, stepList.ChildNodes[0]);
					}
					else
					{
						stepList.AppendChild(genStep);
					}
				}
			}
		}

		
        /// <summary>
        /// Replaces any PdmDcVoltageLimit in each SignalPathSetup with a PdmVoltageLimit set to
        /// true, placed after PdmDcVoltage.
        /// </summary>
        private static void ConvertFrom4234To4235(XmlDocument doc)
        {
            foreach (XmlElement spsNode in doc.SelectNodes("//SignalPathSetup"))
            {
                // PDM DC precedes the DC limit
                XmlNode dcv = spsNode.SelectSingleNode("PdmDcVoltage");
                SchemaTransformerHelper.DeleteNodes(spsNode, "PdmDcVoltageLimit");
                XmlElement pdmLimit = SchemaTransformerHelper.MakeSimpleElement(doc, "PdmVoltageLimit", XmlExtensions.ToXmlString(true));
                spsNode.InsertAfter(pdmLimit, dcv);
            }
        }

        /// <summary>
        /// Adds a null ExportSpecHandle blob handle right after every FailureCondition.
        /// </summary>
        static void ConvertFrom4233To4234(XmlDocument doc)
        {
            foreach (XmlElement elem in doc.SelectNodes("//FailureCondition"))
            {
                elem.ParentNode.InsertAfter(SchemaTransformerHelper.MakeNullBlobHandleElement(doc, "ExportSpecHandle"), elem);
            }
        }

        /// <summary>
        /// Renames the output EQ blob types to the shared EQ names for handles anywhere under a
        /// SignalPathSetup; other blob types are kept.
        /// </summary>
        private static void ConvertFrom4231To4232(XmlDocument doc)
        {
            XmlNodeList handles = doc.SelectNodes("//SignalPathSetup//OutputEqHandle/BlobHandle");
            if (handles != null)
            {
                foreach(XmlElement h in handles)
                {
                    string blobName = h.GetAttribute("BlobType");
                    if (blobName.Equals("OutputEqDefinitionCsv"))
                    {
                        h.SetAttribute("BlobType", "EqDefinitionCsv");
    	            }
                    if (blobName.Equals("OutputEqDefinitionXls"))
                    {
                        h.SetAttribute("BlobType", "EqDefinitionXls");
                    }
                }
            }
        }

        /// <summary>
        /// Removes the LastPassYield entry from every statistics array.
        /// </summary>
        static void ConvertFrom4230To4231(XmlDocument doc)
        {
            DeleteStatistic(doc,"LastPassYield");
        }

        /// <summary>
        /// Removes the first child whose text equals stat from each ArrayOfSequenceStatistics and
        /// lowers arraySize by one; for example arraySize 3 with a match becomes 2. The break
        /// allows at most one removal per array and leaves the loop right after RemoveChild changes
        /// the child list. int.Parse throws if arraySize is missing or not numeric.
        /// </summary>
        static void DeleteStatistic(XmlDocument doc,string stat)
        {

            foreach (XmlElement statVar in doc.SelectNodes("//ArrayOfSequenceStatistics"))
            {
                foreach (XmlElement d in statVar.ChildNodes) {
                    if (d.InnerText == stat) {
                        int sizeVal = int.Parse(statVar.GetAttribute("arraySize"));
                        statVar.SetAttribute("arraySize", (sizeVal - 1).ToString());
                        statVar.RemoveChild(d);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Fills empty AppendDataFileName values with the sequencer default, moves
        /// SequenceProperties from the Fenmevio root into the Sequencer, and adds stats-file
        /// settings plus an empty StatsVariables string array to every SequenceGroup.
        /// </summary>
        private static void ConvertFrom4229To4230(XmlDocument doc)
        {
            foreach (XmlElement elem in doc.SelectNodes("//AppendDataFileName") )
            {
                if (string.IsNullOrEmpty(elem.InnerText))
                {
                    elem.InnerText = SequencerKind.DefaultAppendedDataPath;
                }
            }
            // Appending an existing node moves it, so SequenceProperties ends up only under the
            // Sequencer.
            var rootEl = doc.SelectSingleNode("//Sequencer");
            ((XmlElement)rootEl).AppendChild(doc.SelectSingleNode("//Fenmevio/SequenceProperties"));

            foreach (XmlElement seqGroup in doc.SelectNodes("//SequenceGroup"))
            {
                seqGroup.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "WriteStatsFile", XmlExtensions.ToXmlString(false)));
                seqGroup.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "StatsFileName", SequenceGroupKind.DefaultStatisticsLogPath));
                XmlElement statsVariables = doc.CreateElement("StatsVariables");
                XmlElement stringList = doc.CreateElement("ArrayOfString");
                stringList.SetAttribute("arraySize", "0");
                statsVariables.AppendChild(stringList);
                seqGroup.AppendChild(statsVariables);
            }
        }

	    /// <summary>
	    /// Turns outputs on by default in both PDM input and PDM output settings.
	    /// </summary>
	    static void ConvertFrom4228To4229(XmlDocument doc)
	    {
		    foreach( XmlElement elem in doc.SelectNodes("//PdmInputSettings"))
		    {
                elem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "EnableOutputs", XmlExtensions.ToXmlString(true)));
		    }
		    foreach( XmlElement elem in doc.SelectNodes("//PdmOutputSettings"))
		    {
                elem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "EnableOutputs", XmlExtensions.ToXmlString(true)));
		    }
	    }

        /// <summary>
        /// Appends two empty SequenceSteps collections to each Sequencer; the 4241 to 4242 step
        /// later reads the first two by position as the pre and post groups.
        /// </summary>
        static void ConvertFrom4227To4228(XmlDocument doc)
        {
            foreach (XmlElement elem in doc.SelectNodes("//Sequencer"))
            {
                elem.AppendChild(MakeSequenceStepCollection(doc));
                elem.AppendChild(MakeSequenceStepCollection(doc));
            }
        }

        /// <summary>
        /// Builds a SequenceSteps element, named SequenceSteps, with an empty
        /// SequenceStepListElements child.
        /// </summary>
        private static XmlNode MakeSequenceStepCollection(XmlDocument doc)
		{
		    XmlElement node = SchemaTransformerHelper.MakeNamedElement(doc, "SequenceSteps", "SequenceSteps");
		    node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SequenceStepListElements", ""));
            return node;
        }

		/// <summary>
		/// Adds retry settings to each SequenceGroup: retry allowed, at most 10 retries, variables
		/// kept on retry.
		/// </summary>
		static void ConvertFrom4226To4227(XmlDocument doc)
		{
			foreach (XmlElement seqGroup in doc.SelectNodes("//SequenceGroup"))
			{
				seqGroup.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AllowRetry", XmlExtensions.ToXmlString(true)));
				seqGroup.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "MaxRetries", "10"));
				seqGroup.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ClearVarsOnRetry", XmlExtensions.ToXmlString(false)));
			}
		}
		
		/// <summary>
		/// Adds InputEqEnabledOnChannel with 16 true values to each SignalPathSetup.
		/// </summary>
		private void ConvertFrom4225To4226(XmlDocument doc)
		{
			foreach (XmlElement spsNode in doc.SelectNodes("//SignalPathSetup"))
			{
                XmlElement inputBoolArray = doc.CreateElement("InputEqEnabledOnChannel");
				inputBoolArray.AppendChild(SerializerHelper.SerializeBoolArray(Enumerable.Repeat(true, 16).ToArray(), "ArrayOfBool", new XmlProtectedDocument(doc, null)));
				spsNode.AppendChild(inputBoolArray);
			}
		}
		
		/// <summary>
		/// Collects the distinct non-empty VariableName values of all InputOption elements in
		/// first-seen order, then adds under each Fenmevio element a UserVariables collection with
		/// one UserVariable per name and an empty Value. For example the names A, B, A and an empty
		/// one give two variables, A and B.
		/// </summary>
		private void ConvertFrom4224To4225(XmlDocument doc)
		{
			List<string> userVariables = new List<string>();
			foreach (var inputOption in doc.SelectNodes("//InputOption"))
			{
				string val = ((XmlElement)inputOption).SelectSingleNode("VariableName").InnerText;
				if (!String.IsNullOrEmpty(val) && !userVariables.Contains(val))
					userVariables.Add(val);
			}

			foreach (XmlElement tsr in doc.SelectNodes("//Fenmevio"))
			{
				XmlElement varsColl = SchemaTransformerHelper.MakeNamedElement(doc, "UserVariables", "UserVariables");
				XmlElement variableList = doc.CreateElement("UserVariableListElements");
				foreach (string var in userVariables)
				{
					var variable = SchemaTransformerHelper.MakeNamedElement(doc, "UserVariable", "UserVariable");
					variable.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Name", var));
					variable.AppendChild(doc.CreateElement("Value"));
					variableList.AppendChild(variable);
				}
                varsColl.AppendChild(variableList);
				tsr.AppendChild(varsColl);
			}
		}
		
		/// <summary>
		/// Adds an input EQ to each SignalPathSetup: a null handle, a table whose data segment has
		/// zero-length X, Y and dropout arrays plus empty min/max ranges, and an EqGraph with
		/// frequency, dB and percent axes.
		/// </summary>
		private static void ConvertFrom4223To4224(XmlDocument doc)
		{
			foreach (XmlElement spsNode in doc.SelectNodes("//SignalPathSetup"))
			{
				XmlElement inputEqNode = doc.CreateElement("InputEqHandle");
				inputEqNode.AppendChild(doc.CreateElement("Null"));
				spsNode.AppendChild(inputEqNode);
				
				XmlElement inputEqTable = doc.CreateElement("InputEqTable");	
				XmlElement dataSegment = doc.CreateElement("DataSegment");
				XmlElement xValues = doc.CreateElement("XValues");
				XmlElement yValues = doc.CreateElement("YValues");
				XmlElement listOfDouble = doc.CreateElement("ListOfDouble");
				listOfDouble.SetAttribute("arraySize", "0");
				xValues.AppendChild(listOfDouble);
				yValues.AppendChild(SchemaTransformerHelper.CopyElement(listOfDouble));
				dataSegment.AppendChild(xValues);
				dataSegment.AppendChild(yValues);
				dataSegment.AppendChild(CreateMinMaxElement(doc, "MinMaxX"));
				dataSegment.AppendChild(CreateMinMaxElement(doc, "MinMaxY"));
				XmlElement startDropOut = doc.CreateElement("StartDropout");
				XmlElement endDropout = doc.CreateElement("EndDropout");
				startDropOut.AppendChild(SchemaTransformerHelper.CopyElement(listOfDouble));
				endDropout.AppendChild(SchemaTransformerHelper.CopyElement(listOfDouble));
				dataSegment.AppendChild(startDropOut);
				dataSegment.AppendChild(endDropout);
				inputEqTable.AppendChild(dataSegment);
				spsNode.AppendChild(inputEqTable);
				
				
				XmlElement eqGraph = SchemaTransformerHelper.MakeNamedElement(doc, "EqGraph", "EqGraph");
				// The X axis uses 20 to 20000 Hz on a log scale; both left axes pass a 0 to 0
				// range and go through linear autoscaling.
				eqGraph.AppendChild(MakeAxisConfig(doc, "XAxis", Unit.Hz, null, 20.0, 20000.0, true));
				eqGraph.AppendChild(MakeAxisConfig(doc, "LeftAxis", Unit.Db, null, 0, 0, false));
				eqGraph.AppendChild(MakeAxisConfig(doc, "LeftAxisRelative", Unit.Percent, null, 0, 0, false));
				spsNode.AppendChild(eqGraph);
			}
		}

		/// <summary>
		/// Builds a min/max record for an empty range: Minimum and PositiveMinimum are positive
		/// infinity and Maximum is negative infinity.
		/// </summary>
		private static XmlElement CreateMinMaxElement(XmlDocument doc, string name)
		{
			XmlElement ret = doc.CreateElement(name);
			ret.SetAttribute("Minimum", XmlProtectedDocument.DoubleToXmlString(Double.PositiveInfinity));
			ret.SetAttribute("Maximum", XmlProtectedDocument.DoubleToXmlString(Double.NegativeInfinity));
			ret.SetAttribute("PositiveMinimum", XmlProtectedDocument.DoubleToXmlString(Double.PositiveInfinity));

			return ret;
		}

		/// <summary>
		/// Builds a complete AxisConfig named axis, with graph and user ranges both set to the
		/// computed min and max, range type Auto and an automatic visible title. When data is
		/// given, its space-separated text supplies the minimum from the first token and the
		/// maximum from the last, each falling back to its default if it does not parse. The title
		/// is Generator Level followed by the unit string.
		/// </summary>
		private static XmlElement MakeAxisConfig(XmlDocument doc, string axis, Unit unit, XmlNode data, double defaultMin, double defaultMax, bool log)
		{
			double minVal = defaultMin;
			double maxVal = defaultMax;

			if (data != null)
			{
				// For example, text 5 10 80 gives min 5 and max 80, while a single token 5 gives 5
				// for both.
				string[] vals = data.InnerText.Split(' ');
				if (!XmlProtectedDocument.TryParseDouble(vals[0], out minVal))
					minVal = defaultMin;
				if (!XmlProtectedDocument.TryParseDouble(vals[vals.Length - 1], out maxVal))
					maxVal = defaultMax;
			}

			double min = minVal;
			double max = maxVal;
			Double gaMinExponent;
			Double gaMaxExponent;
			// For a log axis, a minimum of zero or less skips log autoscaling: the minimum becomes
			// 1e-6 and the maximum is kept as read; a positive minimum goes through log
			// autoscaling instead.
			if (log)
			{
				if (minVal <= 0)		// fix in graph autoscaling by eliminating mantisa check in this case
				{
					min = 1.0e-6;	// something small but reasonable!
					max = maxVal;
				}
				else
				{
					GraphAutoScaling.FindLogAutoscaleParams(ref min, ref max, 10, out gaMinExponent, out gaMaxExponent);
				}
			}
			else
			{
				GraphAutoScaling.FindAutoscaleParams(ref min, ref max, 10, out gaMinExponent, out gaMaxExponent);
			}

			XmlElement ret = SchemaTransformerHelper.MakeNamedElement(doc, "AxisConfig", axis);
			ret.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DisplayUnit", unit.ToString()));
			ret.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "GraphLog", XmlProtectedDocument.BoolToXmlString(log)));
			ret.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "GraphMin", XmlProtectedDocument.DoubleToXmlString(min)));
			ret.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "GraphMax", XmlProtectedDocument.DoubleToXmlString(max)));
			ret.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ScrollRange", XmlProtectedDocument.IntToXmlString(0)));
			ret.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "UserLog", XmlProtectedDocument.BoolToXmlString(log)));
			ret.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "UserMin", XmlProtectedDocument.DoubleToXmlString(min)));
			ret.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "UserMax", XmlProtectedDocument.DoubleToXmlString(max)));
			ret.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FixedRange", XmlProtectedDocument.IntToXmlString(0)));
			ret.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Zoomed", XmlProtectedDocument.BoolToXmlString(false)));
			ret.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ZoomWasAuto", XmlProtectedDocument.BoolToXmlString(false)));
			ret.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RangeType", XmlProtectedDocument.EnumToXmlString(GraphRangeType.Auto)));
			ret.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TitleVisible", XmlProtectedDocument.BoolToXmlString(true)));
			ret.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TitleAuto", XmlProtectedDocument.BoolToXmlString(true)));
			string title = string.Format("Generator Level ({0})", UnitServices.GetUnitString(unit));
			ret.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TitleText", title));

			return ret;
		}
		
		/// <summary>
		/// Adds PdmDcVoltageLimit false right after PdmDcVoltage in each SignalPathSetup, or first
		/// in the setup if PdmDcVoltage is missing.
		/// </summary>
		static void ConvertFrom4222To4223( XmlDocument doc )
		{
			foreach ( XmlElement spsNode in doc.SelectNodes( "//SignalPathSetup" ) )
			{
				XmlNode typeNode = spsNode.SelectSingleNode( "PdmDcVoltage" );
				
				XmlElement pdmDcVLimit = SchemaTransformerHelper.MakeSimpleElement( doc, "PdmDcVoltageLimit", XmlExtensions.ToXmlString(false) );
				spsNode.InsertAfter( pdmDcVLimit, typeNode );
			}
		}
		
		/// <summary>
		/// Deletes every UserVariables collection, including the empty ones added by the 4219 to
		/// 4220 step.
		/// </summary>
		static void ConvertFrom4221To4222( XmlDocument doc )
		{
            SchemaTransformerHelper.DeleteNodes(doc, "//UserVariables");
		}
		
		/// <summary>
		/// Adds a GlobalVmax block under each Fenmevio element with default unbalanced 13.33,
		/// balanced 26.66 and speaker 13.33 limits, all disabled.
		/// </summary>
		static void ConvertFrom4220To4221( XmlDocument doc )
		{
			foreach (XmlElement tsr in doc.SelectNodes("//Fenmevio"))
			{
				XmlElement vmaxNode = SchemaTransformerHelper.MakeNamedElement(doc, "GlobalVmax", "GlobalVmax");
				vmaxNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AnalogUnbalancedVmax", "13.33"));
				vmaxNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AnalogUnbalancedVmaxEnable", XmlExtensions.ToXmlString(false)));
				vmaxNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AnalogBalancedVmax", "26.66"));
				vmaxNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AnalogBalancedVmaxEnable", XmlExtensions.ToXmlString(false)));
				vmaxNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SpeakerVmax", "13.33"));
				vmaxNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SpeakerVmaxEnable", XmlExtensions.ToXmlString(false)));
                tsr.AppendChild(vmaxNode);
			}
		}
		
		/// <summary>
		/// Adds an empty UserVariables collection to each Fenmevio element.
		/// </summary>
		static void ConvertFrom4219To4220( XmlDocument doc )
		{
			foreach (XmlElement tsr in doc.SelectNodes("//Fenmevio"))
			{
				XmlElement varsColl = SchemaTransformerHelper.MakeNamedElement(doc, "UserVariables", "UserVariables");
				varsColl.AppendChild(doc.CreateElement("UserVariableListElements"));
				tsr.AppendChild(varsColl);
			}
		}

		/// <summary>
		/// For both prompt step kinds, adds an empty PromptInputsCollection and converts the stored
		/// message text to prompt RTF.
		/// </summary>
		static void ConvertFrom4218To4219(XmlDocument doc)
		{
			foreach (string schemaElementName in new[] { "PromptStep", "PromptStepThieleSmall" })
			{
				foreach (XmlElement promptStep in doc.SelectNodes(string.Format("//{0}", schemaElementName)))
				{
					// AppendChild returns the appended node, so the chained call puts
					// PromptInputListElements inside the new collection.
					promptStep.AppendChild(SchemaTransformerHelper.MakeNamedElement(doc, "PromptInputsCollection", "PromptInputsCollection")).
						AppendChild(doc.CreateElement("PromptInputListElements"));
					
					var message = promptStep.SelectSingleNode("Message");
                    message.InnerText = UserModelServices.TextToPromptRtf(message.InnerText, true);
				}
			}
		}

        /// <summary>
        /// Adds an empty SequenceStatistics array to each SequenceGroup, then writes arraySize on
        /// every array element of the four listed kinds.
        /// </summary>
        static void ConvertFrom4217To4218( XmlDocument doc )
        {
			foreach (XmlElement seqGroup in doc.SelectNodes("//SequenceGroup"))
			{
				XmlElement stats = doc.CreateElement("SequenceStatistics");
				XmlElement list = doc.CreateElement("ArrayOfSequenceStatistics");
				list.SetAttribute("arraySize", "0");
				stats.AppendChild(list);
                seqGroup.AppendChild(stats);
			}

			// arraySize is set to the current child count, so an ArrayOfBool with 16 children gets
			// 16 and the statistics arrays just added get 0; ChildNodes counts every node kind,
			// including any text nodes.
			foreach (string arrayname in new[] { "ArrayOfString", "ArrayOfBool", "SelectedChs", "SelectedTraces" })
			{
				foreach (XmlElement arrayElement in doc.SelectNodes("//" + arrayname))
				{
					arrayElement.SetAttribute("arraySize", arrayElement.ChildNodes.Count.ToString());
				}
			}
		}

     

		/// <summary>
		/// For every listed step kind, replaces its Enabled child with a CheckedState carrying the
		/// same text at the same position.
		/// </summary>
		static void ConvertFrom4216To4217(XmlDocument doc)
		{
			foreach ( string schemaElementName in new[]
					{
						"PromptStep", "InputStep", "ShellStep", "MeasurementStep", "AppendedMeasurementStep", "DelayStep", "SetAuxControlOutputStep",
						"EnableGeneratorStepKind", "ConnectBluetoothDeviceStep", "A2dpSourceStep", "HfpAgStep", "HspAgStep", "A2dpSinkStep", "HfpHfStep", "HfpHfCommandStep",
						"HspHsStep", "DisconnectBluetoothDeviceStep", "HspHsAtStep", "HfpAgAtStep", "HspAgAtStep", "ExportResultDataStep", "ImportResultDataStep",
						"ImportLimitsDataStep", "SendPdmControlCodesStep", "SendIndefinitePdmControlStep", "StopSendingPdmControlCodeStep", "SetSwitcherConfigurationStep",
						"EnableWidebandSpeechStep", "LoadCustomDataStep", "SendCecMessageStep", "ImportOutputEqStep", "MeasurementStepThieleSmall", "PromptStepThieleSmall",
						"SetVddOutput", "ImportAmplifierCurveStep", "SetDcxControlOutputStep", "SetDcxDcvOutputStep", "PassFailStep", "DigitalSyncDelayStep", "StartAnalogSineGeneratorStep",
						"StopAnalogSineGeneratorStep", "MakeResultVisibleStep"
					} )
			{
				foreach (XmlElement step in doc.SelectNodes(string.Format("//{0}/Enabled", schemaElementName)))
				{
					XmlNode parent = step.ParentNode;
					// The new node is inserted before the old one is removed, so the old node is
					// still a valid reference for InsertAfter.
					parent.InsertAfter(MakeCheckedState(doc, step.InnerText), step);
					parent.RemoveChild(step);
				}
			}
		}

		/// <summary>
		/// Builds a CheckedState-typed element named xmlName with a State and a CheckList holding
		/// one CheckListItem per SequenceGroup in the document, each with the same initial state.
		/// The count is at least one, so a document with three groups gets three items and one with
		/// none still gets one.
		/// </summary>
		private static XmlElement MakeCheckedState(XmlDocument doc, string initialState, string xmlName = "CheckedState")
		{
			XmlElement thing;

			thing = SchemaTransformerHelper.MakeNamedElement(doc, "CheckedState", xmlName);
			thing.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "State", initialState));

			XmlNode thing2 = thing.AppendChild(SchemaTransformerHelper.MakeNamedElement(doc, "CheckList", "CheckList")).AppendChild(doc.CreateElement("CheckListItems"));
			XmlNodeList sequenceGroups = doc.SelectNodes("//SequenceGroup");
			int count = Math.Max(1, sequenceGroups != null ? sequenceGroups.Count : 1);
			for (int i = 0; i < count; ++i)
			{
                thing2.AppendChild(SchemaTransformerHelper.MakeNamedElement(doc, "CheckListItem", "CheckListItem")).AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "State", initialState));
			}
			return thing;
		}
		

		/// <summary>
		/// Adds production test settings to each Sequencer: mode off, app window shown, a null
		/// banner image handle and an empty message.
		/// </summary>
		static void ConvertFrom4215To4216(XmlDocument doc)
		{
			foreach (XmlElement tsr in doc.SelectNodes("//Sequencer"))
			{
				tsr.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ProductionTestMode", XmlExtensions.ToXmlString(false)));
				tsr.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ShowAppWindow", XmlExtensions.ToXmlString(true)));
				XmlElement handle = doc.CreateElement("ProductionTestBannerImageHandle");
				handle.AppendChild(doc.CreateElement("Null"));
				tsr.AppendChild(handle);
				tsr.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ProductionTestMessage", string.Empty));
			}
		}

		/// <summary>
		/// Adds a Name, looked up from the display name table, and Enabled true before the
		/// DisplayName of every measurement step. The lookup throws if a DisplayName text is not a
		/// key of the table.
		/// </summary>
		static void ConvertFrom4214To4215(XmlDocument doc)
		{
			foreach (string measureStepType in MeasuremenStepTypes)
			{
				// The format string only passes the XPath through; the // prefix already comes
				// from the array.
				foreach (XmlElement measureStep in doc.SelectNodes(string.Format("{0}", measureStepType)))
				{
					var node = measureStep.SelectSingleNode("DisplayName");
					string nameKey = _measureStepResourceStrings[node.InnerText];
					
					measureStep.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(doc, "Name", nameKey), node);
					measureStep.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(doc, "Enabled", XmlProtectedDocument.BoolToXmlString(true)), node);
				}
			}
		}

		/// <summary>
		/// Adds RequiresPassword false and AutoLoop false to each SequenceGroup.
		/// </summary>
		private static void ConvertFrom4213To4214(XmlDocument doc)
		{
			foreach (XmlElement seqGroup in doc.SelectNodes("//SequenceGroup"))
			{
				seqGroup.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RequiresPassword", XmlExtensions.ToXmlString(false)));
				seqGroup.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AutoLoop", XmlExtensions.ToXmlString(false)));
			}
		}

		/// <summary>
		/// Adds after each Sequencer a SequenceGroupCollection holding one group named Sequence 1
		/// with CurrentIndex 0, then gives every CheckedState a checklist with one item that copies
		/// its State, one item for that single group.
		/// </summary>
		static void ConvertFrom4212To4213(XmlDocument doc)
		{
			foreach (XmlElement tsr in doc.SelectNodes("//Sequencer"))
			{
				XmlNode locat = tsr.ParentNode;
				XmlElement seqGroupColl = SchemaTransformerHelper.MakeNamedElement(doc, "SequenceGroupCollection", "SequenceGroupCollection");
				// Each chained AppendChild returns its argument, so the nesting is
				// SequenceGroupList, then SequenceGroup, then Name.
				seqGroupColl.AppendChild(doc.CreateElement("SequenceGroupList")).
					AppendChild(SchemaTransformerHelper.MakeNamedElement(doc, "SequenceGroup", "SequenceGroup")).AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Name", "Sequence 1"));
                seqGroupColl.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "CurrentIndex", 0.ToString()));
                locat.InsertAfter(seqGroupColl, tsr);
				
			}
			
			foreach (XmlElement chkedState in doc.SelectNodes("//CheckedState"))
			{
                string state = chkedState.SelectSingleNode("State").InnerText;
				chkedState.AppendChild(SchemaTransformerHelper.MakeNamedElement(doc, "CheckList", "CheckList")).
					AppendChild(doc.CreateElement("CheckListItems")).
                	AppendChild(SchemaTransformerHelper.MakeNamedElement(doc, "CheckListItem", "CheckListItem")).AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "State", state));
			}
		}

		/// <summary>
		/// Rewraps each plain CheckedState value as a CheckedState element with a State child
		/// holding the old text, and gives each BenchMode a checked CheckedState as its first
		/// child.
		/// </summary>
		static void ConvertFrom4211To4212(XmlDocument doc)
		{
			foreach (XmlElement chkedState in doc.SelectNodes("//CheckedState"))
			{
				XmlNode locat = chkedState.ParentNode;

                XmlElement newState = SchemaTransformerHelper.MakeNamedElement(doc, "CheckedState", "CheckedState");
                newState.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "State", chkedState.InnerText));

                // The new element goes in after the old one before removal, so it takes the old
                // element's position.
                locat.InsertAfter(newState, chkedState);
                locat.RemoveChild(chkedState);
			}

			foreach (XmlElement benchMode in doc.SelectNodes("//BenchMode"))
			{
				XmlElement thing = SchemaTransformerHelper.MakeNamedElement(doc, "CheckedState", "CheckedState");
				thing.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "State", XmlExtensions.ToXmlString(true)));
				benchMode.InsertBefore(thing, benchMode.FirstChild);
			}
		}

        static void ConvertFrom4210To4211(XmlDocument doc)
        {
            // Foreach list: add Enabled to the list.
            // Foreach result in list: rename to TabularResultLimit.
            // Rename the list to TabularResultLimits.
            foreach (XmlElement elem in doc.SelectNodes("//ThieleSmallResult"))
            {
                XmlNode parentList = elem.SelectSingleNode("ThieleSmallParameterList");
                // add Enabled at top of current list (e.g., we're making a new list in rename below)
                parentList.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(doc, "Enabled", XmlExtensions.ToXmlString(true)), parentList.FirstChild);

                // to enumerate and make changes to the list, we need to copy it
                var toChange = new List<XmlElement>();
                foreach (XmlElement grandChild in parentList.SelectNodes("//ThieleSmallParameter"))
                {
                    toChange.Add(grandChild);
                }

                foreach (XmlElement grand in toChange)
                {
                    // the name is funny now that we support multiple types... can't think of a better one, so
                    // just renaming in place.  Not adding enabled state as this is on the decorator.
                    SchemaTransformerHelper.RenameNode(grand, "TabularResultLimit", false);
                }

                SchemaTransformerHelper.RenameNode(parentList, "TabularResultLimits", true);
            }
        }

        /// <summary>
        /// Each result with a CustomName child gets its Name attribute rewritten from VsOffset to
        /// VsGeneratorOffset and a serialized ResultType, parsed from that name, as its first
        /// child. Each ResultsCollection has an Offset axis data type changed to GeneratorOffset
        /// and its PrimaryResults and OptionalResults attributes turned into ResultTypeList
        /// elements.
        /// </summary>
        static void ConvertFrom4209To4210(XmlDocument doc)
        {
			XmlProtectedDocument blobDoc = new XmlProtectedDocument(doc, null);
   
			foreach (XmlElement elem in doc.SelectNodes("//CustomName"))
            {
                XmlElement resultElement = elem.ParentNode as XmlElement;
            	string oldName = FixupResultType(resultElement.GetAttribute("Name"));
				resultElement.SetAttribute("Name", oldName);
				MeasurementResultType oldResultType = MeasurementResultType.ParseResultType(oldName, true);
                XmlElement newElement = doc.CreateElement("ResultType");
                newElement.AppendChild(ResultKindBase.SerializeResultType(oldResultType, blobDoc));
                resultElement.InsertBefore(newElement, resultElement.FirstChild);
            }

            foreach (XmlElement resultsColl in doc.SelectNodes("//ResultsCollection"))
            {
                if (resultsColl.GetAttribute("AxisDataType") == "Offset")
                {
                    resultsColl.SetAttribute("AxisDataType", "GeneratorOffset"); // should revert to model default
                }
                
                CreateResultTypeList(resultsColl, "PrimaryResults", doc);
                CreateResultTypeList(resultsColl, "OptionalResults", doc);

            }
        }

        /// <summary>
        /// For example LevelVsOffset becomes LevelVsGeneratorOffset; names without VsOffset come
        /// back unchanged.
        /// </summary>
        private static string FixupResultType(string resultType)
        {
        	return resultType.Replace("VsOffset", "VsGeneratorOffset");
        }

        /// <summary>
        /// Turns the space-separated attribute listName into a ResultTypeList child named after it,
        /// with one serialized result type per token, and then removes the attribute. An empty
        /// attribute yields no element but is still removed.
        /// </summary>
        private static void CreateResultTypeList(XmlElement resultsColl, string listName, XmlDocument doc)
        {
			XmlProtectedDocument blobDoc = new XmlProtectedDocument(doc, null);
			string oldList = resultsColl.GetAttribute(listName);
            if (!string.IsNullOrEmpty(oldList))
            {
                XmlElement newElement = doc.CreateElement("ResultTypeList");
                newElement.SetAttribute("Name", listName);
                foreach (MeasurementResultType type in ParseResultList(oldList))
                {
                    newElement.AppendChild(ResultKindBase.SerializeResultType(type, blobDoc));
                }
                resultsColl.AppendChild(newElement);
            }
            if (resultsColl.HasAttribute(listName))
            {
				// delete if present (even if no list generated)
                resultsColl.RemoveAttribute(listName);
            }
        }

        /// <summary>
        /// Splits on single spaces and parses each token after the VsOffset rename; for example
        /// LevelVsOffset GainVsOffset yields LevelVsGeneratorOffset and GainVsGeneratorOffset. Null
        /// or empty input gives an empty list.
        /// </summary>
        private static IEnumerable<MeasurementResultType> ParseResultList(string resultTypes)
        {
            List<MeasurementResultType> types = new List<MeasurementResultType>();
            if (!string.IsNullOrEmpty(resultTypes))
            {
                string[] strings = resultTypes.Split(' ');
                foreach (string str in strings)
                {
                    types.Add(MeasurementResultType.ParseResultType(FixupResultType(str), true));
                }
            }
            return types;
        }

        /// <summary>
        /// Renames two result configs to their GeneratorOffset names, names DC level sweep settings
        /// DcLevelSweepSettings, appends a relative axis from a resource template to each EqGraph,
        /// and for each listed meter kind swaps the Name attributes of its LeftAxis and XAxis graph
        /// axes.
        /// </summary>
        static void ConvertFrom4208To4209(XmlDocument doc)
        {
            // Result rename
            Dictionary<string, string> resultNameMap = new Dictionary<string,string>();
            resultNameMap["LevelVsOffset"] = "LevelVsGeneratorOffset";
            resultNameMap["GainVsOffset"] = "GainVsGeneratorOffset";
            foreach (KeyValuePair<string, string> pair in resultNameMap)
            {
                // Rename includes users having deleted result types from the GUI, no XMLness there
                foreach (XmlElement elem in doc.SelectNodes(string.Format("//DataResultConfig[@Name='{0}']", pair.Key)))
                {
                    elem.SetAttribute("Name", pair.Value);
                }
            }

            // SteppedLevelSweep renames to be like the rest of the world
            foreach (XmlElement elem in doc.SelectNodes("//DcLevelSweep/MeasurementSettings"))
            {
                elem.SetAttribute("Name", "DcLevelSweepSettings");
            }

            // Relative axis result addition
            foreach ( XmlElement graph in doc.SelectNodes("//EqGraph")) {
                graph.AppendChild(SchemaTransformerHelper.StringToElement(doc, UserModelResources.Schema_4208_to_4209_RelativeAxis));
            }

            // Graph rename: swap the left and X axis names
            foreach (string xpath in new string[]{"PesqMeter","PolqaMeter","CustomMeterResult","Meter","DisplayTwoChannelsMeter","SelectedToneMeter","MaxOutputLevelToneMeter","RatioToneMeter","TotalDistortionPlusNoiseRatioMeter","ToneInterchannelPhaseMeter","ToneCrosstalkMeter","DeviationMeter","SpecifySingleDataPointResult","MeterOffsetResult","MeterCompareResult","MeterStatisticalResult","DataDistributionResult","DiscreteDistortionProductMeter"})
            {
                foreach (XmlElement elem in doc.SelectNodes(string.Format("//{0}", xpath)))
                {
                    // Both axes are looked up before either is renamed, so the second lookup
                    // cannot find the element just renamed; each meter is expected to have both
                    // axes.
                    XmlElement left = elem.SelectSingleNode("Graph/AxisConfig[@Name='LeftAxis']") as XmlElement;
                    XmlElement bottom = elem.SelectSingleNode("Graph/AxisConfig[@Name='XAxis']") as XmlElement;
                    left.SetAttribute("Name", "XAxis");
                    bottom.SetAttribute("Name", "LeftAxis");
                }
            }
        }

        /// <summary>
        /// Drops the Polqa prefix from POLQA result names: average results become FileMos, the two
        /// MOS meters lose Polqa from their names, and PrimaryResults lists in PolqaSettings
        /// collections are rewritten.
        /// </summary>
        private static void ConvertFrom4206To4207(XmlDocument doc)
        {
            foreach (XmlElement elem in doc.SelectNodes("//PolqaAverageResult"))
            {
                elem.SetAttribute("Name", "FileMos");
            }
            foreach (XmlElement meter in doc.SelectNodes("//PolqaMeter"))
            {
                string s = meter.GetAttribute("Name");
                if (s == "PolqaMosAverageMeter" || s == "PolqaMosMeter")
                {
                    meter.SetAttribute("Name", s.Replace("Polqa", string.Empty));
                }
            }
            foreach (XmlElement resCollElem in doc.SelectNodes("//PolqaSettings/ResultsCollection"))
            {
                // The two replacements run in sequence, so PolqaMos PolqaFileMos becomes Mos
                // PolqaFileMos and then Mos FileMos; PolqaFileMos does not contain PolqaMos, so
                // the first pass leaves it for the second.
                resCollElem.SetAttribute("PrimaryResults", resCollElem.GetAttribute("PrimaryResults").Replace("PolqaMos", "Mos"));
                resCollElem.SetAttribute("PrimaryResults", resCollElem.GetAttribute("PrimaryResults").Replace("PolqaFileMos", "FileMos"));
            }
        }

        /// <summary>
        /// Moves five signal analyzer settings so they follow NestedSweepSettings in the listed
        /// order; each is expected to exist.
        /// </summary>
        static void ConvertFrom4205To4206(XmlDocument doc)
        {
			// move the elements to their correct positions, only matters for things after NestedSweep
            foreach (XmlElement elem in doc.SelectNodes("//SignalAnalyzerSettings"))
            {
				XmlNode insertHead = elem.SelectSingleNode("NestedSweepSettings"); 
				// insert at end of NestedSweep by putting elements after NestedSweep (but keeping
				// reverse order), then after NestedSweep to move down one element each time
				string[] elemsToMove = new string[] { "FftLength", "Averages", "WindowType", "AveragingType", "ResultsCollection" };
				foreach (string elemName in elemsToMove) {
				    XmlNode node = elem.SelectSingleNode(elemName);
					// Each moved node becomes the next anchor, so the result is
					// NestedSweepSettings, FftLength, Averages, WindowType, AveragingType,
					// ResultsCollection.
					elem.InsertAfter(node, insertHead);
					insertHead = node;
				}
            }
        }

        /// <summary>
        /// Removes Monitor from the Name of monitor two-channel meters and time domain monitor
        /// meters; Replace removes every occurrence, not only a prefix.
        /// </summary>
        private static void ConvertFrom4204To4205( XmlDocument doc )
        {
            foreach ( XmlElement dataPresentation in doc.SelectNodes( "//MonitorResults/ResultsListElements/DisplayTwoChannelsMeter" ) )
            {
				// removed "Monitor" from name since layouts are rebuilt and users want normal names
                dataPresentation.SetAttribute("Name", dataPresentation.GetAttribute("Name" ).Replace("Monitor", string.Empty));
            }
            foreach ( XmlElement dataResult in doc.SelectNodes( "//TimeDomainMonitor/Meter" ) )
            {
				// removed "Monitor" from name since layouts are rebuilt and users want normal names
                dataResult.SetAttribute( "Name", dataResult.GetAttribute( "Name" ).Replace( "Monitor", string.Empty ) );
            }
        }

        /// <summary>
        /// Renames every TriggerTYpe element to TriggerType. Matches are gathered into a list first
        /// so the renames do not change the selection while it is enumerated.
        /// </summary>
        private static void ConvertFrom4203To4204( XmlDocument doc )
        {
			List<XmlElement> nodes = new List<XmlElement>();
            foreach ( XmlElement nod in doc.SelectNodes( "//TriggerTYpe" ) )
            {
				nodes.Add(nod);
            }
			foreach (var nod in nodes) 
			{
				SchemaTransformerHelper.RenameNode(nod, "TriggerType", false);
			}
        }

        /// <summary>
        /// Wraps ReferenceWaveformHandles of each PESQ and POLQA average element in a new
        /// AverageSettings element appended at the end; AppendChild moves the existing handles node
        /// into the wrapper.
        /// </summary>
        static void ConvertFrom4201To4202(XmlDocument doc)
        {
            foreach (string resultName in new string[]{"PesqAverage","PolqaAverage"})
            {
                foreach (XmlElement poss in doc.SelectNodes("//" + resultName))
                {
                    XmlElement avg = SchemaTransformerHelper.MakeNamedElement(doc, "AverageSettings", "AverageSettings");
                    avg.AppendChild(poss.SelectSingleNode("ReferenceWaveformHandles"));
                    poss.AppendChild(avg);
                }
            }
        }

        /// <summary>
        /// Adds ItuVersion Polqa_1_1 right after every AutoResamplingAdjustment.
        /// </summary>
        static void ConvertFrom4200To4201(XmlDocument doc)
        {
            foreach (XmlElement target in doc.SelectNodes("//AutoResamplingAdjustment"))
            {
                target.ParentNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "ItuVersion", "Polqa_1_1"), target);
            }
        }

        /// <summary>
        /// Gives monitor results with the empty GUID real GUIDs, then copies each Docked flag into
        /// the project view state keyed by its parent's GUID, and finally deletes all Docked
        /// elements. The GUID step runs first so any result whose GUID it replaces is recorded
        /// under the new value.
        /// </summary>
        private static void ConvertFrom4199To4200(XmlDocument doc, ProjectFileState state)
        {
            FixupMonitorGuids(doc);

            // Before, we had Docked stored with results, caused issues in sequences, etc.
            // Move it into view state now.
            foreach (XmlElement dockElem in doc.SelectNodes("//Docked"))
            {
                XmlElement parent = dockElem.ParentNode as XmlElement;
                bool docked = XmlProtectedDocument.ParseBool(dockElem.InnerText);
                string guid = parent.GetAttribute("GUID");
                state.SetResultDocked(guid, docked);
            }

            SchemaTransformerHelper.DeleteNodes(doc, "//Docked");
        }

        /// <summary>
        /// Replaces the empty GUID on monitor results: the first FFT and scope monitor results get
        /// fixed GUIDs, while time domain meters and bench mode two-channel meters get new random
        /// ones, so several meters that all had the empty GUID end up distinct.
        /// </summary>
        private static void FixupMonitorGuids(XmlDocument doc)
        {
            // we have one guid renamed for non nulls
            var fft = doc.SelectSingleNode("//FFTMonitorResult[@GUID='00000000-0000-0000-0000-000000000000']");
            if (fft != null)
            {
                ((XmlElement) fft).SetAttribute("GUID", "B4BB2FDB-9FE0-48AF-B358-1C5BEED1C224");
            }

            var scope = doc.SelectSingleNode("//ScopeMonitorResult[@GUID='00000000-0000-0000-0000-000000000000']");
            if (scope != null)
            {
                ((XmlElement) scope).SetAttribute("GUID", "954299F7-A802-441D-A117-FFC5199B4757");
            }

            // we need to have duplicate monitor names fixed
            FixupGuidsForResults(doc, "//TimeDomainMonitor/Meter");
            FixupGuidsForResults(doc, "//BenchMode/MonitorResults/ResultsListElements/DisplayTwoChannelsMeter");
        }

        /// <summary>
        /// Gives every element matched by resultsXPath whose GUID is the empty GUID a new random
        /// GUID; elements with any other GUID are left unchanged.
        /// </summary>
        private static void FixupGuidsForResults(XmlDocument doc, string resultsXPath)
        {
            foreach (XmlElement meter2 in doc.SelectNodes(String.Format("{0}[@GUID='00000000-0000-0000-0000-000000000000']", resultsXPath)))
            {
                meter2.SetAttribute("GUID", Guid.NewGuid().ToString());
            }
        }

    }
}
