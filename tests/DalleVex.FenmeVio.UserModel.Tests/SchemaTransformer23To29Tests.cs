/*
 * Each test wraps an XML fragment in the project envelope and loads one transformer by name
 * through reflection. It runs that transformer once for each major version from the file's version
 * up to a last version, then checks the XML. Runs can be chained on one document, as the recorder
 * test does with 2.3 and then 2.4. The decimal comma test changes the thread culture only around
 * the upgrade and restores it in finally.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Xml;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Schema;
using Xunit;

namespace DalleVex.FenmeVio.UserModel.Tests
{
    /// <summary>
    /// Upgrading a stored project through the 2.3 to 2.9 transformers the project file registers:
    /// each runs on the file's XML one version at a time, from the version the file was saved
    /// with, as the conversion runs them.
    /// </summary>
    public class SchemaTransformer23To29Tests
    {
        /// <summary>
        /// The transformer types are looked up by name in ProjectFile's assembly, and nonPublic
        /// true lets CreateInstance use a non-public constructor.
        /// </summary>
        private static SchemaTransformerBase Transformer(string name) =>
            (SchemaTransformerBase)Activator.CreateInstance(typeof(ProjectFile).Assembly.GetType("DalleVex.FenmeVio.UserModel.Schema." + name), true);

        private static XmlDocument Project(string projectXml)
        {
            var doc = new XmlDocument();
            // Fragments sit under Fenmevio inside the same envelope elements, so the transformers'
            // paths can find them.
            doc.LoadXml("<Project><OmEnvelope><StateBaseEnvelope><Fenmevio Name=\"Fenmevio\">" + projectXml + "</Fenmevio></StateBaseEnvelope></OmEnvelope></Project>");
            return doc;
        }

        /// <summary>
        /// The loop runs from fileVersion through lastVersion inclusive, adding each finished major
        /// version to converted before moving on. For 341 to 342 it runs twice; for 414 to 418 it
        /// runs five times.
        /// </summary>
        private static void Upgrade(XmlDocument doc, string transformer, int fileVersion, int lastVersion)
        {
            SchemaTransformerBase t = Transformer(transformer);
            var state = new ProjectFileState(false, "", fileVersion, doc);
            var converted = new List<int>();
            while (state.Version.Major <= lastVersion)
            {
                t.TransformVersion(state, converted, message => { });
                converted.Add(state.Version.Major);
                state.IncMajorVersion();
            }
        }

        [Fact]
        public void ANewNameSkipsTheNamesThatNodesAtTheSamePathAlreadyHave()
        {
            XmlDocument doc = Project("<Signals><Signal><Name>Sine</Name></Signal><Signal><Name>Sine1</Name></Signal></Signals>");

            // "Sine" and "Sine1" are already used at the same path, so the first free name is
            // "Sine2".
            Assert.Equal("Sine2", SchemaTransformerHelper.GetUniqueNewName(doc, doc.SelectSingleNode("//Signal"), "Sine"));
        }

        [Fact]
        public void ARecorderThatRecordedLinearPcmStillRecordsLinearPcmAfterTheUpgrade()
        {
            XmlDocument doc = Project("<MeasurementRecorder Name=\"MeasurementRecorder\"><RecordToFile>false</RecordToFile><RecordToFileName></RecordToFileName><StreamTypeToRecord>LinearPCM</StreamTypeToRecord></MeasurementRecorder>");

            // The 2.3 pass runs at version 178, and the 2.4 pass then runs on the same document at
            // 258.
            Upgrade(doc, "SchemaTransformer_Version_2_3", 178, 178);
            Upgrade(doc, "SchemaTransformer_Version_2_4", 258, 258);

            // The LinearPCM value first stored under StreamTypeToRecord is expected under
            // AudioTypeToRecord.
            Assert.Equal("LinearPCM", doc.SelectSingleNode("//MeasurementRecorder/AudioTypeToRecord").InnerText);
        }

        [Fact]
        public void AnAcousticResponseShowingAnotherResultThanTheImpulseResponseIsUpgraded()
        {
            XmlDocument doc = Project("<AcousticResponse Name=\"AcousticResponse\"><ActiveMeasurement>LevelVsFrequency</ActiveMeasurement>" +
                "<TimedomainResult Name=\"ImpulseResponse\"><Visible>true</Visible></TimedomainResult><HarmonicResult Name=\"HarmonicResult\" /></AcousticResponse>");

            Upgrade(doc, "SchemaTransformer_Version_2_4", 213, 213);

            XmlNode response = doc.SelectSingleNode("//AcousticResponse");
            Assert.Equal("LevelVsFrequency", response.SelectSingleNode("ActiveMeasurement").InnerText);
            // The ImpulseResponse node is expected to be replaced in place by
            // ImpulseResponseWithWindow; the HarmonicResult node keeps its place after it.
            Assert.Equal(new[] { "ActiveMeasurement", "ImpulseResponseWithWindow", "HarmonicResult" }, response.ChildNodes.Cast<XmlNode>().Select(n => n.Name));
        }

        [Fact]
        public void AMeterStatisticalResultGetsOneDataConfigArrayHoldingTheDefaultConfig()
        {
            XmlDocument doc = Project("<MeterStatisticalResult Name=\"MeterStatisticalResult\"><Function>Average</Function></MeterStatisticalResult>");

            // There are two passes, at 341 and 342. The counts of 1 below show the second pass
            // adds no second DataConfigs.
            Upgrade(doc, "SchemaTransformer_Version_2_6", 341, 342);

            XmlNode result = doc.SelectSingleNode("//MeterStatisticalResult");
            Assert.Equal(new[] { "Function", "DataConfigs" }, result.ChildNodes.Cast<XmlNode>().Select(n => n.Name));
            XmlNode config = result.SelectSingleNode("DataConfigs/MeterDataConfigArray/MeterDataConfig");
            Assert.Equal(new[] { "Name", "AllChannels", "SelectedChs", "AcqSelType", "SpecificAcq" }, config.ChildNodes.Cast<XmlNode>().Select(n => n.Name));
            Assert.Equal(1, doc.SelectNodes("//DataConfigs").Count);
            Assert.Equal(1, doc.SelectNodes("//MeterDataConfig").Count);
        }

        [Fact]
        public void AnUnlistedBandwidthWithAWeightingIsUpgradedToA20KHzLowpass()
        {
            XmlDocument doc = Project("<DistortionMeasurement Name=\"DistortionMeasurement\"><ResultsCollection Name=\"ResultsCollection\" /><Weighting>wt_A</Weighting><Bandwidth>bw_90k</Bandwidth></DistortionMeasurement>");

            // There are five passes, 414 to 418. The bw_90k bandwidth with wt_A weighting is
            // expected to become an enabled 20000 lowpass and an enabled A weighting filter.
            Upgrade(doc, "SchemaTransformer_Version_2_9", 414, 418);

            XmlNode measurement = doc.SelectSingleNode("//DistortionMeasurement");
            Assert.Equal("true", measurement.SelectSingleNode("LowpassCornerFreqEnabled").InnerText);
            Assert.Equal("20000", measurement.SelectSingleNode("LowpassCornerFreq").InnerText);
            Assert.Equal("true", measurement.SelectSingleNode("WeightingFilterEnabled").InnerText);
            Assert.Equal("wt_A", measurement.SelectSingleNode("WeightingFilter").InnerText);
        }
        [Fact]
        public void AMetadataResultsXAxisGetsTheFixedRangeOfItsLimitsOnAMachineWithADecimalComma()
        {
            XmlDocument doc = Project("<MetaDataResults><DigitalMetaDataResult Name=\"MetaData\"><AxisConfig Name=\"XAxis\"><UserMin>20</UserMin><UserMax>20000</UserMax>" +
                "<ZoomMin>0.5</ZoomMin><ZoomMax>10000.5</ZoomMax></AxisConfig><AxisConfig Name=\"LeftAxis\"><UserMin>0</UserMin><UserMax>1</UserMax><ZoomMin>0</ZoomMin><ZoomMax>1</ZoomMax></AxisConfig></DigitalMetaDataResult></MetaDataResults>");
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // In de-DE the decimal separator is a comma, so the 0.5 and 10000.5 values check that
            // the transformer does not parse with the thread culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Upgrade(doc, "SchemaTransformer_Version_2_4", 223, 223);
            }
            finally
            {
                // The culture is restored even if the upgrade throws, so later code on this thread
                // keeps its culture.
                Thread.CurrentThread.CurrentCulture = culture;
            }

            // The X axis ranges are expected as max minus min: 20000 - 20 = 19980, and 10000.5 -
            // 0.5 = 10000.
            Assert.Equal(new[] { "19980", "10000" }, new[] { "FixedRange", "ZoomFixedRange" }.Select(n => doc.SelectSingleNode("//AxisConfig[@Name='XAxis']/" + n).InnerText));
            // The left axis is expected to get 0 for both ranges, whatever its limits.
            Assert.Equal(new[] { "0", "0" }, new[] { "FixedRange", "ZoomFixedRange" }.Select(n => doc.SelectSingleNode("//AxisConfig[@Name='LeftAxis']/" + n).InnerText));
        }
    }
}
