/*
 * Upgrades a saved settings XmlDocument in place across schema versions from 4062 to 4094, through
 * static methods each named for the two versions it bridges. Each method finds elements by XPath
 * and then adds, renames, re-values or removes children, often building new subtrees with the
 * shared builders for regulation settings, amplitude arrays and clipped-double values. Later steps
 * depend on what earlier ones produce: 4092 to 4093 extends the monitor that 4091 to 4092 creates,
 * and 4093 to 4094 rewrites the RegulateWorstChannel flag that 4084 to 4085 and
 * CreateRegulationSettings add. Wherever old nodes are copied, they are deleted only after the
 * copying loops finish.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Schema
{
    public partial class SchemaTransformer_Version_4_0 : SchemaTransformerBase
    {
        /// <summary>
        /// Rewrites every RegulationSettings in three passes: it collapses the method values, turns
        /// the boolean channel flag into a channel type, and turns a From/To sweep block into
        /// MinVal/MaxVal plus a display unit. Settings made by CreateRegulationSettings start as
        /// NonlinearIncreasing with RegulateWorstChannel true, so they end up as Target and
        /// HighestMeasuredValue.
        /// </summary>
        private static void ConvertFrom4093To4094(XmlDocument doc)
        {
            foreach (XmlElement e in doc.SelectNodes("//RegulationSettings/Method"))
            {
                var val = e.InnerText;
                // Only these three method names are collapsed into Target. Any other value,
                // including an existing Target, is left as it is.
                if (val == "Linear" || val == "NonlinearIncreasing" || val == "NonlinearDecreasing")
                {
                    e.InnerText = "Target";
                }
            }

            foreach (XmlElement e in doc.SelectNodes("//RegulationSettings/RegulateWorstChannel"))
            {
                // bool.Parse accepts "true" or "false" in any letter case, which covers what
                // true.ToXmlString() wrote in earlier steps. Any other text throws FormatException
                // and stops the conversion.
                var isWorstChannel = bool.Parse(e.InnerText);
                // The new RegulationChannelType is placed right after the old flag, so it keeps
                // the flag's position once the flag is deleted below.
                e.ParentNode.InsertAfter(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "RegulationChannelType", isWorstChannel ? "HighestMeasuredValue" : "SpecificChannel"), e);
            }
            // The flags are deleted only after the loop above has read every one of them.
            SchemaTransformerHelper.DeleteNodes(doc, "//RegulationSettings/RegulateWorstChannel");
            foreach (XmlElement e in doc.SelectNodes("//RegulationSettings/BenchModeSweepParams"))
            {
                var fromNode = e.SelectSingleNode("From");
                var toNode = e.SelectSingleNode("To");
                // Each BenchModeSweepParams must have From, To and FromToDisplayUnit children. The
                // numbers are parsed and written with the invariant culture, so a dot is always
                // the decimal separator.
                var from = double.Parse(fromNode.InnerText, CultureInfo.InvariantCulture);
                var to = double.Parse(toNode.InnerText, CultureInfo.InvariantCulture);

                var regSettingsNode = e.ParentNode;
                // Each insert goes directly after e and pushes the earlier inserts back, so the
                // final order is MinMaxDisplayUnit, MinVal, MaxVal. Max and Min sort a reversed
                // range: From=20000 and To=20 give MaxVal 20000 and MinVal 20.
                regSettingsNode.InsertAfter(
                    SchemaTransformerHelper.MakeSimpleElement(
                        doc,
                        "MaxVal",
                        Math.Max(from, to).ToString(CultureInfo.InvariantCulture)),
                    e);
                regSettingsNode.InsertAfter(
                    SchemaTransformerHelper.MakeSimpleElement(
                        doc,
                        "MinVal",
                        Math.Min(from, to).ToString(CultureInfo.InvariantCulture)),
                    e);
                regSettingsNode.InsertAfter(
                    SchemaTransformerHelper.MakeSimpleElement(
                        doc,
                        "MinMaxDisplayUnit",
                        e.SelectSingleNode("FromToDisplayUnit").InnerText),
                    e);
            }
            // The sweep blocks are removed only after their values have been copied into the new
            // siblings.
            SchemaTransformerHelper.DeleteNodes(doc, "//RegulationSettings/BenchModeSweepParams");
        }

        /// <summary>
        /// Adds default balanced and unbalanced output terminations to the end of each
        /// AnalogOutputMonitor, which is the element the 4091 to 4092 step appends under Fenmevio.
        /// </summary>
        private static void ConvertFrom4092To4093(XmlDocument doc)
        {
            foreach (XmlElement e in doc.SelectNodes("//AnalogOutputMonitor"))
            {
                e.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AnalogBalOutputTerm", "SourceImpedance_40"));
                e.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AnalogUnbalOutputTerm", "SourceImpedance_20"));
            }
        }

        /// <summary>
        /// Appends one fully populated AnalogOutputMonitor to each Fenmevio element, built from a
        /// connector, the amplitude block, a frequency display unit and a clipped frequency value.
        /// </summary>
        private static void ConvertFrom4091To4092(XmlDocument doc)
        {
            foreach (XmlElement e in doc.SelectNodes("//Fenmevio"))
            {
                var monitorNode = SchemaTransformerHelper.MakeNamedElement(doc, "AnalogOutputMonitor", "AnalogOutputMonitor");
                monitorNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Connector", "AnalogUnbalanced"));
                // A length of 2 gives two amplitude entries, _0_ and _1_, each "0.1" in
                // AnalogOutputVoltsRms, and two offset entries of "0.0" in InstantaneousVolts.
                monitorNode.AppendChild(MakeAmplSettings(doc, "0.1", "AnalogOutputVoltsRms", "0.0", "InstantaneousVolts", 2));
                monitorNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FrequencyDisplayUnit", "Hertz"));
                // Frequency value 1000 between 5 and 204760 with a log scale. The last three
                // arguments restate MakeDoubleClipped's defaults.
                monitorNode.AppendChild(MakeDoubleClipped(doc, "Frequency", "1000", "5", "204760", true, 6, "Octave3", "10"));
                e.AppendChild(monitorNode);
            }
        }
        /// <summary>
        /// Builds an Ampl subtree. Each unit element comes just before its array, and amplitude and
        /// offset get arrays of equal length, so the children are TrackFirst, DisplayUnit,
        /// AmplArray, OffsetDisplayUnit, OffsetArray, OutputDomain.
        /// </summary>
        private static XmlElement MakeAmplSettings(XmlDocument doc, string defaultAmpl, string amplUnit, string defaultOffset, string offsetUnit, int length)
        {
            var ampl = SchemaTransformerHelper.MakeNamedElement(doc, "Ampl", "Ampl");
            ampl.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TrackFirst", true.ToXmlString()));
            ampl.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DisplayUnit", amplUnit));
            ampl.AppendChild(MakeAmplArray(doc, "AmplArray", "Amplitude", length, defaultAmpl));
            ampl.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "OffsetDisplayUnit", offsetUnit));
            ampl.AppendChild(MakeAmplArray(doc, "OffsetArray", "Offset", length, defaultOffset));
            ampl.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "OutputDomain", "Analog"));
            return ampl;
        }
        /// <summary>
        /// Makes a container with length children named _0_ through _{length-1}_, each holding
        /// defaultVal. For length 3 the children are _0_, _1_ and _2_. A length of zero or less
        /// leaves the container empty.
        /// </summary>
        private static XmlElement MakeAmplArray(XmlDocument doc, string elName, string attrName, int length, string defaultVal)
        {
            var el = SchemaTransformerHelper.MakeNamedElement(doc, elName, attrName);
            for (int i = 0; i < length; ++i)
            {
                el.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, string.Format("_{0}_", i), defaultVal));
            }
            return el;
        }

        /// <summary>
        /// Places a DigitalOutputValidityB next to each DigitalOutputValidity, which the 4078 to
        /// 4079 step inserted, and drops the per-side VBitL/VBitR values from AdioTx.
        /// </summary>
        private static void ConvertFrom4090To4091(XmlDocument doc)
        {
            foreach (XmlElement e in doc.SelectNodes("//DigitalOutputValidity"))
            {
                e.ParentNode.InsertAfter(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "DigitalOutputValidityB",
                                                              default(ValidityBitType).ToString()), e);
            }
            SchemaTransformerHelper.DeleteNodes(doc, "//AdioTx/VBitL");
            SchemaTransformerHelper.DeleteNodes(doc, "//AdioTx/VBitR");
        }

        /// <summary>
        /// Renames the sync level children of each RefSyncSettings when they exist. A
        /// RefSyncSettings without them is left unchanged.
        /// </summary>
        private static void ConvertFrom4089To4090(XmlDocument doc)
        {
            foreach (XmlElement refSyncSettings in doc.SelectNodes("//RefSyncSettings"))
            {
                var syncOutLevel = refSyncSettings.SelectSingleNode("SyncOutCvo");

                if (syncOutLevel != null)
                {
                    SchemaTransformerHelper.RenameNode(syncOutLevel, "SyncOutLevel", false);
                }

                // The node read here is SyncOutCvi, and it becomes SyncInLevel.
                var syncInLevel = refSyncSettings.SelectSingleNode("SyncOutCvi");

                if (syncInLevel != null)
                {
                    SchemaTransformerHelper.RenameNode(syncInLevel, "SyncInLevel", false);
                }
            }
        }

        /// <summary>
        /// Puts VerifyConnectionsVisible=true right after each AutoGeneratorLevelSettings, as a
        /// sibling and not as a child.
        /// </summary>
        private static void ConvertFrom4088To4089(XmlDocument doc)
        {
            foreach (XmlElement settings in doc.SelectNodes("//AutoGeneratorLevelSettings"))
            {
                settings.ParentNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "VerifyConnectionsVisible", true.ToXmlString()),
                                                settings);
            }
        }

        private static void ConvertFrom4087To4088(XmlDocument doc)
        {
            foreach (XmlElement benchMode in doc.SelectNodes("//BenchMode"))
            {
                benchMode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ActiveDisplayIndex", "0"));
            }
        }

        /// <summary>
        /// The deletes use each AdioTx as their context with relative paths, so only direct
        /// children of AdioTx lose TimeOfDay and LocalAddress.
        /// </summary>
        private static void ConvertFrom4086To4087(XmlDocument doc)
        {
            foreach (XmlElement adiotx in doc.SelectNodes("//AdioTx"))
            {
                SchemaTransformerHelper.DeleteNodes(adiotx, "TimeOfDay");
                SchemaTransformerHelper.DeleteNodes(adiotx, "LocalAddress");
            }
        }

        /// <summary>
        /// Stepped sweeps get per-step regulation off, plus their own RegulationSettings. These are
        /// built with the channel fields because the 4084 to 4085 step, which adds those fields to
        /// existing settings, has already run by this point.
        /// </summary>
        private static void ConvertFrom4085To4086(XmlDocument doc)
        {
            foreach (XmlElement sweep in doc.SelectNodes("//SteppedSweepSettings"))
            {
                sweep.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RegulateEachStep", false.ToXmlString()));
                sweep.AppendChild(CreateRegulationSettings(doc, true));
            }
        }

        /// <summary>
        /// Gives every RegulationSettings in the document, including the ones 4082 to 4083 attached
        /// to BenchMode, the worst-channel flag set to true and channel 0.
        /// </summary>
        private static void ConvertFrom4084To4085(XmlDocument doc)
        {
            foreach (XmlElement benchMode in doc.SelectNodes("//RegulationSettings"))
            {
                benchMode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RegulateWorstChannel", true.ToXmlString()));
                benchMode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RegulationChannel", "0"));
            }
        }

        private static void ConvertFrom4083To4084(XmlDocument doc)
        {
            foreach (XmlElement signalPathSetup in doc.SelectNodes("//SignalPathSetup"))
            {
                // If a SignalPathSetup has no AdioTx, the reference is null and InsertBefore
                // appends UseBrModule at the end instead.
                var adiotx = signalPathSetup.SelectSingleNode("AdioTx");
                var element = SchemaTransformerHelper.MakeSimpleElement(doc, "UseBrModule", XmlProtectedDocument.BoolToXmlString(false));
                signalPathSetup.InsertBefore(element, adiotx);
            }
        }

        /// <summary>
        /// Shared builder for a default RegulationSettings subtree. includeChannelSettings adds
        /// RegulateWorstChannel and RegulationChannel. It is false when a later step will add those
        /// fields to every RegulationSettings, which avoids adding them twice.
        /// </summary>
        private static XmlElement CreateRegulationSettings(XmlDocument doc, bool includeChannelSettings)
        {
            var sweepRegSettings = SchemaTransformerHelper.MakeNamedElement(doc, "RegulationSettings", "RegulationSettings");
            sweepRegSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Method", "NonlinearIncreasing"));
            sweepRegSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Target", "ThdNRatio"));
            sweepRegSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TargetDisplayUnit", "Percent"));
            sweepRegSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TargetValue", "0.01"));
            sweepRegSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ToleranceDisplayUnit", "Percent"));
            sweepRegSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Tolerance", "0.01"));
            sweepRegSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Source", "GeneratorLevel"));
            // Source sweep runs from 0.001 to 2.0 with 31 given as the count argument, in Percent,
            // using the zero value of SweepStepType.
            sweepRegSettings.AppendChild(CreateSweepParams(doc, "SourceSweepParams", 0.001, 2.0, 31, Unit.Percent, default(SweepStepType)));
            if (includeChannelSettings)
            {
                sweepRegSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RegulateWorstChannel", true.ToXmlString()));
                sweepRegSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RegulationChannel", "0"));
            }

            return sweepRegSettings;
        }

        /// <summary>
        /// Attaches regulation settings without channel fields to each BenchMode. The 4084 to 4085
        /// step adds those fields later.
        /// </summary>
        private static void ConvertFrom4082To4083(XmlDocument doc)
        {
            foreach (XmlElement benchMode in doc.SelectNodes("//BenchMode"))
            {
                benchMode.AppendChild(CreateRegulationSettings(doc, false));
            }
        }

        private static void ConvertFrom4081To4082(XmlDocument doc)
        {
            var valuesToRename = new Dictionary<string, string>();
            valuesToRename["LevelVsGeneratorLevel"] = "NoiseLevelVsGeneratorLevel";

            // The single rename, LevelVsGeneratorLevel to NoiseLevelVsGeneratorLevel, goes to
            // ConvertResultTypes together with the DataResultConfig element name and DcLevelSweep.
            ConvertResultTypes(doc, valuesToRename, new[] { "DataResultConfig" }, "DcLevelSweep");
        }

        /// <summary>
        /// Merges the two boolean children RiseTimeOn and CableSim into one RiseTimeMode value,
        /// then removes both booleans from that AdioTx.
        /// </summary>
        private static void ConvertFrom4079To4080(XmlDocument doc)
        {
            foreach (XmlElement adiotx in doc.SelectNodes("//AdioTx"))
            {
                var commonModeFrequency = adiotx.SelectSingleNode("CommonModeFreq");
                var riseTimeModeOn = adiotx.SelectSingleNode("RiseTimeOn");
                var cableSimOn = adiotx.SelectSingleNode("CableSim");
                var riseTimeMode = "Fixed";

                // The comparison is exact and case-sensitive, so only the text "true" counts.
                // "True" leaves the mode as Fixed.
                if (riseTimeModeOn != null && riseTimeModeOn.InnerText.Equals("true"))
                {
                    riseTimeMode = "Variable";
                }

                // CableSim is checked last and therefore wins. With both set to "true" the mode is
                // CableSim, with only RiseTimeOn it is Variable, and with neither it is Fixed.
                if (cableSimOn != null && cableSimOn.InnerText.Equals("true"))
                {
                    riseTimeMode = "CableSim";
                }

                // If CommonModeFreq is missing, the reference is null and InsertAfter puts
                // RiseTimeMode first among AdioTx's children.
                adiotx.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "RiseTimeMode", riseTimeMode), commonModeFrequency);
                SchemaTransformerHelper.DeleteNodes(adiotx, "RiseTimeOn");
                SchemaTransformerHelper.DeleteNodes(adiotx, "CableSim");
            }
        }

        private static void ConvertFrom4078To4079(XmlDocument doc)
        {
            foreach (XmlElement setup in doc.SelectNodes("//SignalPathSetup"))
            {
                var copyFromGuid = setup.SelectSingleNode("CopyFromGuid");
                // DigitalOutputValidity is Auto by default and goes right after CopyFromGuid, or
                // first in the setup when CopyFromGuid is absent.
                setup.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "DigitalOutputValidity", "Auto"), copyFromGuid);
            }
        }

        /// <summary>
        /// Maps old waveform type names to new ones in both the squarewave and the digital
        /// generator type elements.
        /// </summary>
        private static void ConvertFrom4077To4078(XmlDocument doc)
        {
            var typeResultNames = new string[]
            {
                "SquarewaveGeneratorType",
                "DigitalGeneratorType",
            };

            foreach (var typeName in typeResultNames)
            {
                foreach (XmlElement typeEl in doc.SelectNodes("//" + typeName))
                {
                    switch (typeEl.InnerText)
                    {
                        case "SplitPhase": typeEl.InnerText = "SineVarPhase"; break;
                        // SplitFrequency and DualSine both become SineDual. Values with no
                        // matching case keep their text.
                        case "SplitFrequency":
                        case "DualSine": typeEl.InnerText = "SineDual"; break;
                        case "DualSineImd": typeEl.InnerText = "SineDualImd"; break;
                        case "Burst": typeEl.InnerText = "SineBurst"; break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds a default NestedSweepSettings to each sweep that any XPath in JitterSweeps matches.
        /// It holds a second-source sweep (Source2 None, 0 to 0), switcher settings with ResetState
        /// true, a DCX voltage sweep from -0.1 to 0.1 with all four ports enabled, and a jitter
        /// frequency sweep from 2 to 200000 Hz.
        /// </summary>
        private static void ConvertFrom4075To4076(XmlDocument doc)
        {
            foreach (var select in JitterSweeps)
            {
                foreach (XmlElement sweepable in doc.SelectNodes(select))
                {
                    var results = sweepable.SelectSingleNode("ResultsCollection");
                    var nestSweepSettings = SchemaTransformerHelper.MakeNamedElement(doc, "NestedSweepSettings", "NestedSweepSettings");
                    nestSweepSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Source2", "None"));
                    XmlElement params2 = CreateSweepParams(
                        doc,
                        "Source2SweepParams",
                        0.0 /*start*/,
                        0.0 /*stop*/,
                        10,
                        Unit.Analog,
                        SweepStepType.Linear);
                    nestSweepSettings.AppendChild(params2);
                    var switcherSweepSettings = CreateSwitcherSweepSettings(doc, "SwitcherSweepSettings");
                    switcherSweepSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ResetState", "true"));
                    nestSweepSettings.AppendChild(switcherSweepSettings);
                    var dcxSweepSettings = SchemaTransformerHelper.MakeNamedElement(doc, "DcxSweepSettings", "DcxSweepSettings");
                    dcxSweepSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Parameter", "Dcv1"));
                    XmlElement dcxRangeParams = CreateSweepParams(
                        doc,
                        "DcvSweepParams",
                        -.1 /*start*/,
                        .1 /*stop*/,
                        31,
                        Unit.Volts,
                        SweepStepType.Linear);
                    dcxSweepSettings.AppendChild(dcxRangeParams);
                    dcxSweepSettings.AppendChild(SchemaTransformerHelper.MakeByteArray(doc, "PortSweepTable", new byte[4]));
                    dcxSweepSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "EnablePortA", XmlProtectedDocument.BoolToXmlString(true)));
                    dcxSweepSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "EnablePortB", XmlProtectedDocument.BoolToXmlString(true)));
                    dcxSweepSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "EnablePortC", XmlProtectedDocument.BoolToXmlString(true)));
                    dcxSweepSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "EnablePortD", XmlProtectedDocument.BoolToXmlString(true)));
                    nestSweepSettings.AppendChild(dcxSweepSettings);
                    var jitterSweepSettings = SchemaTransformerHelper.MakeNamedElement(doc, "JitterSweepSettings", "JitterSweepSettings");
                    jitterSweepSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Parameter", "Frequency"));
                    XmlElement jitterRangeParams = CreateSweepParams(
                        doc,
                        "SweepParams",
                        2.0 /*start*/,
                        200000.0 /*stop*/,
                        31,
                        Unit.Hertz,
                        SweepStepType.Linear);
                    jitterSweepSettings.AppendChild(jitterRangeParams);
                    jitterSweepSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "JitterFreqDisplayUnit", "Hertz"));
                    jitterSweepSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SecondaryFreq", "Hertz"));
                    jitterSweepSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "JitterLevelDisplayUnit", "JitterSec"));
                    jitterSweepSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SecondaryLevel", "0"));
                    nestSweepSettings.AppendChild(jitterSweepSettings);
                    // The new block goes before ResultsCollection. If a sweep has none, the
                    // reference is null and InsertBefore appends the block at the end.
                    sweepable.InsertBefore(nestSweepSettings, results);
                }
            }
        }

        /// <summary>
        /// Moves AnalogSineMode from each SignalPathSetup down to the generators that use it. A
        /// copy is placed after every AutoOn and after every ArbWfmSettings of the three listed
        /// generator kinds, and the originals are deleted afterwards.
        /// </summary>
        private static void ConvertFrom4073To4074(XmlDocument doc)
        {
            foreach (XmlElement generatorAutoOn in doc.SelectNodes("//AutoOn"))
            {
                var parentNode = generatorAutoOn.ParentNode;
                // FindSignalPathSetup must return the enclosing setup, and that setup must hold an
                // AnalogSineMode for the copy to work. Several generators in the same setup each
                // get their own copy of the same source.
                var sweep = FindSignalPathSetup(generatorAutoOn);
                var root = sweep.SelectSingleNode("AnalogSineMode");
                // The AutoOn elements matched here are the ones the 4071 to 4072 step inserted
                // after each DualSineAmplRatio.
                parentNode.InsertAfter(SchemaTransformerHelper.CopyElement(root), generatorAutoOn);
            }

            foreach (var genName in new[] { "SteppedFrequencyGenerator", "DigitalErrorGenerator", "SinusoidalGenerator" })
            {
                var xpath = string.Format("//{0}/ArbWfmSettings", genName);

                foreach (XmlElement arbType in doc.SelectNodes(xpath))
                {
                    var parentNode = arbType.ParentNode;
                    var setup = FindSignalPathSetup(arbType);
                    var root = setup.SelectSingleNode("AnalogSineMode");
                    parentNode.InsertAfter(SchemaTransformerHelper.CopyElement(root), arbType);
                }
            }
            // The deletion has to come after both loops, because every copy reads from these
            // nodes.
            SchemaTransformerHelper.DeleteNodes(doc, "//SignalPathSetup/AnalogSineMode");
        }

        private static void ConvertFrom4071to4072(XmlDocument doc)
        {
            // Puts AutoOn=true immediately after each DualSineAmplRatio element.
            foreach (XmlElement outCtrlMagic in doc.SelectNodes("//DualSineAmplRatio"))
            {
                outCtrlMagic.ParentNode.InsertAfter(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "AutoOn", true.ToXmlString()), outCtrlMagic);
            }
        }

        private static void ConvertFrom4070To4071(XmlDocument doc)
        {
            foreach (XmlElement timeSweepSettings in doc.SelectNodes("//TimeSweepSettings"))
            {
                timeSweepSettings.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "MakeSettledReadings", false.ToXmlString()));
            }
        }

        private static void ConvertFrom4069To4070(XmlDocument doc)
        {
            // Rename from AdioVoltsMeterMonitor to AdioWaveformLevelMeterMonitor
            foreach (XmlElement meter in doc.SelectNodes("//DisplayTwoChannelsMeter[@Name='AdioVoltsMeterMonitor']"))
            {
                // The match is on the exact Name attribute value, so meters with any other name
                // keep it.
                meter.SetAttribute("Name", "AdioWaveformLevelMeterMonitor");
            }

            var domains = new[] { "Analog", "Digital", "Acoustic", "Current", "JitterUI", "JitterSec" };

            // Rename from Adio_Domain to DigitalWaveformLevel_Domain
            foreach (var domain in domains)
            {
                // For example, Adio_Analog becomes DigitalWaveformLevel_Analog, and likewise for
                // each of the six domains.
                var oldName = string.Format("Adio_{0}", domain);

                foreach (XmlElement settings in doc.SelectNodes(string.Format("//TimeDomainSettlingParamsChannelCollection[@Name='{0}']", oldName)))
                {
                    settings.SetAttribute("Name", string.Format("DigitalWaveformLevel_{0}", domain));
                }
            }

            // Adio->Digital Waveform Level result type rename
            var oldResultNames = new[] { "AdioVoltsVsTime", "AdioVoltsVsFrequency", "AdioVoltsVsPhase", "AdioVoltsVsGeneratorLevel", "AdioVoltsVsOffset" };

            foreach (var oldResult in oldResultNames)
            {
                foreach (XmlElement result in doc.SelectNodes(string.Format("//DataResultConfig[@Name='{0}']", oldResult)))
                {
                    // Only the AdioVolts prefix is replaced, so AdioVoltsVsTime becomes
                    // DigitalWaveformLevelVsTime.
                    result.SetAttribute("Name", oldResult.Replace("AdioVolts", "DigitalWaveformLevel"));
                }
            }
        }

        /// <summary>
        /// Appends a default Timeout of "4.0" to each TimeDomainSettlingParamsCollection.
        /// </summary>
        private static void ConvertFrom4068To4069(XmlDocument doc)
        {
            foreach (XmlElement dialogParams in doc.SelectNodes("//TimeDomainSettlingParamsCollection"))
            {
                dialogParams.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Timeout", "4.0"));
            }
        }

        private static void ConvertFrom4067To4068(XmlDocument doc)
        {
            foreach (XmlElement dialogParams in doc.SelectNodes("//TimeDomainSettlingParams"))
            {
                // Each parent must carry a Name attribute. A name containing "Frequency" (a
                // case-sensitive check) gets 1 point, and every other name gets 3.
                var positionOneOrThree = dialogParams.ParentNode.Attributes["Name"].InnerText.Contains("Frequency") ? 1 : 3;
                dialogParams.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Points", positionOneOrThree.ToString()));
            }
        }

        private static void ConvertFrom4066To4067(XmlDocument doc)
        {
            foreach (XmlElement steppedSweepSettings in doc.SelectNodes("//SteppedSweepSettings"))
            {
                // Stepped sweeps get the Auto reading rate and time sweeps get ReadingRate_32.
                // After that, the old MonitorReadingRate elements are removed everywhere.
                steppedSweepSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ReadingRate", "ReadingRate_Auto"));
            }

            foreach (XmlElement timeSweepSettings in doc.SelectNodes("//TimeSweepSettings"))
            {
                timeSweepSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ReadingRate", "ReadingRate_32"));
            }

            SchemaTransformerHelper.DeleteNodes(doc, "//MonitorReadingRate");
        }

        private static void ConvertFrom4065To4066(XmlDocument doc)
        {
            var valuesToRename = new Dictionary<string, string>();
            valuesToRename["SignalAnalyzerResults"] = "FFT";
            valuesToRename["FrequencySweepResults"] = "GenFreqSweep";
            valuesToRename["SampleRateSweepResults"] = "OutputSampleRateSweep";
            valuesToRename["PhaseSweepResults"] = "GenPhaseSweep";
            valuesToRename["LevelSweepResults"] = "GenLevelSweep";
            valuesToRename["TimeSweepResults"] = "Recorder";
            valuesToRename["ContinuousSweepResults"] = "ContinuousSweep";
            valuesToRename["OffsetSweepResults"] = "GenOffsetSweep";

            // No target name is also a key, so a collection renamed in one pass is never matched
            // and renamed again in another pass.
            foreach (var nameToChangeFrom in valuesToRename.Keys)
            {
                var xpath = string.Format("//ResultsCollection[@Name='{0}']", nameToChangeFrom);

                foreach (XmlElement resultsCollection in doc.SelectNodes(xpath))
                {
                    resultsCollection.SetAttribute("Name", valuesToRename[nameToChangeFrom]);
                }
            }

            foreach (XmlElement dialogParams in doc.SelectNodes("//TimeDomainSettlingParamsCollection"))
            {
                // Enabled is made the first child. For an empty collection FirstChild is null, so
                // it is simply appended as the only child.
                dialogParams.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(doc, "Enabled", true.ToXmlString()), dialogParams.FirstChild);
            }
        }

        private static void ConvertFrom4064To4065(XmlDocument doc)
        {
            SchemaTransformerHelper.DeleteNodes(doc, "//SteppedSweepMeasurementSelections");
        }

        private static void ConvertFrom4063To4064(XmlDocument doc)
        {
            // Deletes the settling entries for all 12 pairs of the 2 DCX measurements and 6
            // domains, such as DcxVolts_Analog and DcxOhms_JitterSec, and then renames
            // AcquisitionTime to AveragingTime in the DCX measurements.
            var domains = new string[] { "Analog", "Digital", "Acoustic", "Current", "JitterUI", "JitterSec" };
            var measurements = new string[] { "DcxVolts", "DcxOhms" };

            foreach (var domain in domains)
            {
                foreach (var measurement in measurements)
                {
                    SchemaTransformerHelper.DeleteNodes(doc,
                        string.Format("//TimeDomainSettlingParamsChannelCollection[@Name='{0}_{1}']", measurement, domain));
                }
            }

            foreach (XmlElement meas in doc.SelectNodes(
                SchemaTransformerHelper.BuildOrQuery(
                    "//DcxVoltsMeasurement",
                    "//DcxOhmsMeasurement")))
            {
                var node = meas.SelectSingleNode("AcquisitionTime");

                // Measurements that have no AcquisitionTime child are skipped.
                if (node != null)
                {
                    SchemaTransformerHelper.RenameNode(node, "AveragingTime", false);
                }
            }
        }
        /// <summary>
        /// Builds a clipped-double subtree with seven children in a fixed order: Value, Minimum,
        /// Maximum, LogScale, Precision, OctaveSpacing, LinSpacing. ConvertFrom4062To4063 builds
        /// its frequency blocks with the same child names in the same order.
        /// </summary>
        private static XmlElement MakeDoubleClipped(XmlDocument doc, string name, string val, string min, string max, bool logScale = true, int precision = 6, string octaveSpacing = "Octave3", string linSpacing = "10")
        {
            var el = SchemaTransformerHelper.MakeNamedElement(doc, "DoubleClipped", name);
            el.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Value", val));
            el.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Minimum", min));
            el.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Maximum", max));
            el.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "LogScale", logScale.ToXmlString()));
            el.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Precision", XmlProtectedDocument.IntToXmlString(precision)));
            el.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "OctaveSpacing", octaveSpacing));
            el.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "LinSpacing", linSpacing));
            return el;
        }
        /// <summary>
        /// For each generator that the Generators paths match, the four loose frequency children
        /// are folded into one clipped Frequency block placed after FrequencyDisplayUnit. An
        /// existing Frequency2 is turned into a matching block in its own position.
        /// </summary>
        private static void ConvertFrom4062To4063(XmlDocument doc)
        {
            foreach (var which in Generators)
            {
                foreach (XmlNode generator in doc.SelectNodes(which))
                {
                    var frequency = SchemaTransformerHelper.MakeNamedElement(doc, "DoubleClipped", "Frequency");
                    var anchor = generator.SelectSingleNode("FrequencyDisplayUnit");
                    // A missing FrequencyDisplayUnit gives a null reference, so the new block
                    // becomes the generator's first child.
                    generator.InsertAfter(frequency, anchor);
                    var oldFreq = generator.SelectSingleNode("Frequency");
                    frequency.AppendChild(SchemaTransformerHelper.CopyElement(oldFreq, "Value"));
                    var oldMin = generator.SelectSingleNode("FrequencyMinimum");
                    frequency.AppendChild(SchemaTransformerHelper.CopyElement(oldMin, "Minimum"));
                    var oldMax = generator.SelectSingleNode("FrequencyMaximum");
                    frequency.AppendChild(SchemaTransformerHelper.CopyElement(oldMax, "Maximum"));
                    var oldLog = generator.SelectSingleNode("FrequencyLogarithmic");
                    frequency.AppendChild(SchemaTransformerHelper.CopyElement(oldLog, "LogScale"));
                    frequency.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Precision", XmlProtectedDocument.IntToXmlString(6)));
                    frequency.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "OctaveSpacing", XmlProtectedDocument.EnumToXmlString(OctaveSmoothingType.Thirds)));
                    frequency.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "LinSpacing", XmlProtectedDocument.DoubleToXmlString(10.0)));

                    var oldFreq2 = generator.SelectSingleNode("Frequency2");

                    if (oldFreq2 != null)
                    {
                        // Frequency2 has no limits of its own, so it reuses the old Frequency
                        // minimum, maximum and log flag. Those nodes must therefore still exist
                        // until this branch finishes.
                        var frequency2 = SchemaTransformerHelper.MakeNamedElement(doc, "DoubleClipped", "Frequency2");
                        frequency2.AppendChild(SchemaTransformerHelper.CopyElement(oldFreq2, "Value"));
                        generator.ReplaceChild(frequency2, oldFreq2);
                        frequency2.AppendChild(SchemaTransformerHelper.CopyElement(oldMin, "Minimum"));
                        frequency2.AppendChild(SchemaTransformerHelper.CopyElement(oldMax, "Maximum"));
                        frequency2.AppendChild(SchemaTransformerHelper.CopyElement(oldLog, "LogScale"));
                        frequency2.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Precision", XmlProtectedDocument.IntToXmlString(6)));
                        frequency2.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "OctaveSpacing",
                            XmlProtectedDocument.EnumToXmlString(OctaveSmoothingType.Thirds)));
                        frequency2.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "LinSpacing",
                            XmlProtectedDocument.DoubleToXmlString(10.0)));
                    }

                    // The old nodes are removed only after both blocks have copied from them.
                    // RemoveNode skips any of them that was absent.
                    RemoveNode(generator, oldFreq);
                    RemoveNode(generator, oldMin);
                    RemoveNode(generator, oldMax);
                    RemoveNode(generator, oldLog);
                }
            }
        }
        /// <summary>
        /// Removes the child only when both nodes are non-null, so absent optional nodes are
        /// ignored. A non-null node that is not a child of parent makes RemoveChild throw
        /// ArgumentException.
        /// </summary>
        private static void RemoveNode(XmlNode parent, XmlNode remove)
        {
            if (remove != null && parent != null)
            {
                parent.RemoveChild(remove);
            }
        }
    }
}
