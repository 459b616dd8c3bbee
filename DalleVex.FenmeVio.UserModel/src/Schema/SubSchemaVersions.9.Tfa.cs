/*
 * Upgrades the XML of a project's transfer-function sub-schema by one minor version per call.
 * TransformVersion takes the document and minor version from the ProjectFileState and edits that
 * XmlDocument in place. Each switch case is one step: adding settings, replacing the square-wave
 * generator with a TransferFnGenerator, renaming and then removing trigger and delay nodes, and
 * rewriting result axes, reference channels and phase modes. Minor versions with no case, such as
 * 0 or 11, leave the document unchanged. The remaining members report fixed version bounds, a
 * minimum project file version and a configuration name.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Reactive;

namespace DalleVex.FenmeVio.UserModel.Schema
{
    class SubSchemaTransformer_TransferFn : SubSchemaTransformerBase
    {
        #region ISubSchemaTransformer Members

        /// <summary>
        /// Lower bound of the minor versions this transformer spans; TransformVersion has cases
        /// only for 1 through 10.
        /// </summary>
        public override int MinVer { get { return 0; } }
        public override int MaxVer { get { return 11; } }

        public override void TransformVersion(ProjectFileState projectFileState, IList<int> alreadyConverted, DalleVex.FenmeVio.State.Facade.OmManager.ProjectConversionLogMessageHandler transformWarningDel)
        {
            // Every change below is made on this document object; nothing is returned.
            XmlDocument newDoc = projectFileState.XmlDoc;
            // Only the minor part of the version picks the step, and a single call applies a
            // single step.
            int minorVer = projectFileState.Version.Minor;
            switch (minorVer)
            {
                case 1:
                    //add TimeAlign and TimeAlignChannel
                    foreach (XmlElement node in newDoc.SelectNodes("//TransferFnSettings"))
                    {
                        // Both elements go just ahead of the last child in call order, so
                        // TimeAlign precedes TimeAlignChannel and the existing last child stays
                        // last; with no children, LastChild is null and InsertBefore appends
                        // instead.
                        node.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(newDoc, "TimeAlign", "RelativeToChannel"), node.LastChild);
                        node.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(newDoc, "TimeAlignChannel", "0"), node.LastChild);
                    }
                    break;

                case 2:
                    //Add Transfer Fn Generator config and deprecate SquareWaveGenerator
                    foreach (XmlElement xmlTest in newDoc.SelectNodes("//TransferFunctionMeasurement"))
                    {
                        // The measurement is expected to hold a SquarewaveGenerator with
                        // ArbWfmSettings, since both are dereferenced without a check.
                        XmlNode srcGen = xmlTest.SelectSingleNode("SquarewaveGenerator");
                        XmlNode arbWfmSettings = srcGen.SelectSingleNode("ArbWfmSettings");
                        // Defaults to Noise and becomes File only when a BlobHandle exists under
                        // WfmHandle.
                        string signal = "Noise";
                        //Existing test cases are stored with arb file and SquareWave generator transformed.
                        if (arbWfmSettings.SelectSingleNode("WfmHandle/BlobHandle") != null)
                            signal = "File";

                        XmlElement generator = SchemaTransformerHelper.MakeNamedElement(newDoc, "TransferFnGenerator", "TransferFnGenerator");
                        // AppendChild moves a node that is already in the document, so these
                        // children leave srcGen rather than being copied.
                        generator.AppendChild(srcGen.SelectSingleNode("Ampl"));
                        generator.AppendChild(srcGen.SelectSingleNode("ChannelsEnabled"));
                        generator.AppendChild(srcGen.SelectSingleNode("ExternalChannelCount"));
                        generator.AppendChild(arbWfmSettings);

                        generator.AppendChild(SchemaTransformerHelper.MakeSimpleElement(newDoc, "Signal", signal));
                        generator.AppendChild(SchemaTransformerHelper.MakeSimpleElement(newDoc, "NoiseShape", "White"));
                        generator.AppendChild(SchemaTransformerHelper.MakeSimpleElement(newDoc, "AnalogOutputSampleRate", "192000.0"));

                        // The generator is inserted before srcGen is removed, because srcGen is
                        // the reference node that fixes the new element's position.
                        xmlTest.InsertAfter(generator, srcGen);
                        xmlTest.RemoveChild(srcGen);
                    }
                    break;

                case 3:
                    //Rename Delay type enumerations (remove "By")
                    foreach (XmlElement xmlTest in newDoc.SelectNodes("//TransferFnSettings"))
                    {
                        XmlNode xmlDelTy = xmlTest.SelectSingleNode("RefDelayType");
                        // Only the value SignalPath is mapped to FixedTime; any other value is
                        // kept as it is.
                        if (xmlDelTy.InnerText == "SignalPath")
                            xmlDelTy.InnerText = "FixedTime";
                        SchemaTransformerHelper.RenameNode(xmlDelTy, "DelayType", false);
                    }
                    break;

                case 4:
                    //remove ref delay 
                    foreach (XmlElement xmlTest in newDoc.SelectNodes("//TransferFnSettings"))
                    {
                        //careful here, these need to transform to be compatible with the existing analysis since these are not user-facing
                        XmlNode trignode = xmlTest.SelectSingleNode("TriggerChannel");
                        // These values are read before the removal loop below, because their nodes
                        // are deleted afterwards.
                        XmlNode pctnode = xmlTest.SelectSingleNode("SignalTriggerTolerance");
                        XmlNode timeoutnode = xmlTest.SelectSingleNode("SignalTriggerTimeout");
                        XmlNode calcmodenode = xmlTest.SelectSingleNode("CalcMode");
                        // Each insert lands directly after CalcMode, so the last one inserted ends
                        // up first, giving CalcMode, MatchChannel, MatchPercent, MatchTimeout.
                        xmlTest.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(newDoc, "MatchTimeout", timeoutnode.InnerText), calcmodenode);
                        xmlTest.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(newDoc, "MatchPercent", pctnode.InnerText), calcmodenode);
                        xmlTest.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(newDoc, "MatchChannel", trignode.InnerText), calcmodenode);


                        //delete the old trigger and delay settings
                        string[] NodesToRemove = { "TriggerType", "TriggerChannel", "DelayTime", "DelayFrames", "SignalTriggerTolerance", "SignalTriggerTimeout", "DelayType" };
                        // DelayType in this list is the element renamed from RefDelayType by the
                        // step for minor version 3.
                        foreach (string child in NodesToRemove)
                        {
                            xmlTest.RemoveChild(xmlTest.SelectSingleNode(child));
                        }
                    }
                    break;

                case 5:
                    //4922 to 4923
                    //Add FFT aggregation
                    string[] FFTAggs = { "FrfMagnitudeSpectrum", "FrfPhaseSpectrum", "FrfRealSpectrum", "FrfImaginarySpectrum" };

                    foreach (string FFTAgg in FFTAggs)
                    {
                        // The name is spliced into the XPath, so FrfMagnitudeSpectrum yields
                        // //DataResultConfig[@Name='FrfMagnitudeSpectrum']/ResultType/ResultType/XAxis.
                        foreach (XmlElement FxdConf in newDoc.SelectNodes("//DataResultConfig[@Name='" + FFTAgg + "']/ResultType/ResultType/XAxis"))
                        {
                            FxdConf.InnerText = "FftFrequency";
                            // Finds the list of the enclosing ResultsCollection; without one, only
                            // this config's axis is changed.
                            XmlNode resultCollList = FxdConf.SelectSingleNode("ancestor::ResultsCollection/ResultTypeList");
                            if (resultCollList != null)
                            {
                                foreach (XmlElement resultConf in resultCollList.SelectNodes("ResultType"))
                                {
                                    // The list entry whose InternalName matches the aggregation
                                    // gets the same axis, and the loop stops at the first match.
                                    if (resultConf.SelectSingleNode("InternalName").InnerText == FFTAgg)
                                    {
                                        resultConf.SelectSingleNode("XAxis").InnerText = "FftFrequency";
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    break;
                case 6:
                    //4924 to 4925
                    //Add Ref File Sample Rate
                    foreach (XmlElement node in newDoc.SelectNodes("//TransferFnSettings"))
                    {
                        // Placed after ReferenceFileHandle; if that node is missing, the reference
                        // is null and InsertAfter puts the new element first.
                        node.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(newDoc, "ReferenceFileSampleRate", "0"), node.SelectSingleNode("ReferenceFileHandle"));
                    }
                    break;
                case 7:
                    //4926  to 4927
                    //Add Ref File Options for Noise
                    string[] NoiseData = { "PowerSpectralDensityReference", "AmplitudeSpectralDensityReference", "FFTSpectrumReference"};
                    foreach (string FFT in NoiseData)
                    {
                        foreach (XmlElement fxdconf in newDoc.SelectNodes("//DataResultConfig[@Name='" + FFT + "']"))
                        {
                            XmlNode leftAxisDisplayUnit = fxdconf.SelectSingleNode("Graph/AxisConfig[@Name='LeftAxis']/DisplayUnit");
                            XmlNode chanColl = fxdconf.SelectSingleNode("Data/OmDataChannelCollectionList");
                            // Empty or missing channel collections are skipped, and the first
                            // channel's YUnit stands for the whole collection.
                            if (chanColl != null && chanColl.ChildNodes.Count > 0)
                            {
                                string yUnit = chanColl.FirstChild.SelectSingleNode("YUnit").InnerText;

                                // When the left axis shows a different unit than the channels, the
                                // collection is swapped in place for an empty element named Null.
                                if (leftAxisDisplayUnit.InnerText != yUnit)
                                {
                                    chanColl.ParentNode.InsertAfter(newDoc.CreateElement("Null"), chanColl);
                                    chanColl.ParentNode.RemoveChild(chanColl);
                                }
                            }
                        }
                    }
                    break;
                case 8:
                    //4928  to 4929
                    //Wrap Ref Phase removal
                    foreach (XmlElement fxdconf in newDoc.SelectNodes("//DataResultConfig[@Name='FrfPhaseSpectrum']"))
                    {
                        // The copy gets a Mode child marking it as wrapped relative to the
                        // reference and is placed right after its original.
                        XmlElement fxdconfUnwrapped = SchemaTransformerHelper.CopyElement(fxdconf, "FrfPhaseSpectrum");
                        fxdconfUnwrapped.AppendChild(SchemaTransformerHelper.MakeSimpleElement(newDoc, "Mode", "RelativeToReferenceWrapped"));

                        fxdconf.ParentNode.InsertAfter(fxdconfUnwrapped, fxdconf);
                    }
                    // Deletion happens after the loop, since the loop reads each original's
                    // ParentNode to place its copy, which would be null once the original is
                    // removed.
                    SchemaTransformerHelper.DeleteNodes(newDoc, new string[] { "//DataResultConfig[@Name='FrfPhaseSpectrum']" });
                    break;
                case 9:
                    //4930  to 4931
                    //Remove MLS
                    foreach (XmlElement xmlTest in newDoc.SelectNodes("//TransferFnGenerator/Signal"))
                    {
                        // Only an exact MLS value is replaced; other signal values stay.
                        if (xmlTest.InnerText == "MLS")
                            xmlTest.InnerText = "Noise";
                    }
                    break;
                case 10:
                    //4931 to 4932
                    //Set Coherence XAxis = FftFrequency
                    foreach (XmlElement xmlTest in newDoc.SelectNodes("//ResultType/DataAxis[. = 'Coherence']"))
                    {
                        // The predicate selects a DataAxis whose text equals Coherence, and the
                        // XAxis read here is its sibling in the same ResultType.
                        xmlTest.ParentNode.SelectSingleNode("XAxis").InnerText = "FftFrequency";
                    }
                    break;
            }
        }

        public override int GetMinProjectFileVersion(int subSchemaVersion)
        {
            // Gives 4925 for every sub-schema version passed in.
            return 4925; //#>Transfer fn, initial for now (SubSchemaVersion 1)
        }

        public override bool NeedConversion(int mainSchemaVersion)
        {
            // True for any main schema version below 5000, so 4931 needs conversion and 5000 does
            // not.
            return (mainSchemaVersion < 5000);
        }

        /// <summary>
        /// Name under which this transformer's configuration is identified.
        /// </summary>
        public override string ConfigName { get { return "TransferFn"; } }

        #endregion
    }
}
