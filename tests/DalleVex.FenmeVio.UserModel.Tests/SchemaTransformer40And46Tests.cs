/*
 * Runs the project-file schema transformers over a small saved-project XML fragment and checks the
 * upgraded XML with XPath queries. Upgraded wraps the fragment in the saved-project envelope,
 * builds a ProjectFileState and calls one transformer's TransformVersion once per major version,
 * from the file's version up to the last one given. The 4.0 transformer is constructed directly.
 * The 4.6 one is created by reflection from the assembly that defines ProjectFile. Two tests
 * switch the thread culture to German and restore it in a finally block, so number parsing in the
 * transformers is checked against a decimal comma.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Xml;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Schema;
using Xunit;

namespace DalleVex.FenmeVio.UserModel.Tests
{
    /// <summary>
    /// Upgrading a stored project: the transformers the project file registers, each run on the
    /// file's XML one version at a time from the version the file was saved with, as the
    /// conversion runs them.
    /// </summary>
    public class SchemaTransformer40And46Tests
    {
        /// <summary>
        /// Each pass runs one version's step and then raises the state's major version. With
        /// fileVersion 4908 and lastVersion 4909 there are two calls, and the second sees converted
        /// = [4908]. If fileVersion is above lastVersion, nothing runs and the XML comes back
        /// unchanged.
        /// </summary>
        private static XmlDocument Upgraded(SchemaTransformerBase transformer, string projectXml, int fileVersion, int lastVersion, string appBetaVersion = "")
        {
            var doc = new XmlDocument();
            // The fragment sits inside the Fenmevio element of the envelope. The tests query with
            // "//" paths, so the depth of the wrapping does not affect what they find.
            doc.LoadXml("<Project><OmEnvelope><StateBaseEnvelope><Fenmevio Name=\"Fenmevio\">" + projectXml + "</Fenmevio></StateBaseEnvelope></OmEnvelope></Project>");
            // The file counts as a beta only when a beta version string is passed; the default
            // empty string means a release file.
            var state = new ProjectFileState(appBetaVersion != "", appBetaVersion, fileVersion, doc);
            var converted = new List<int>();
            while (state.Version.Major <= lastVersion)
            {
                // Progress messages from the transformer are discarded.
                transformer.TransformVersion(state, converted, message => { });
                // The version is recorded before the increment, so the list names the versions
                // whose steps have already run.
                converted.Add(state.Version.Major);
                state.IncMajorVersion();
            }
            // The transformer edits the document through the state, so the document that was
            // loaded is the upgraded result.
            return doc;
        }

        /// <summary>The 4.6 transformer, as the project file registers it.</summary>
        private static SchemaTransformerBase Version46() =>
            (SchemaTransformerBase)Activator.CreateInstance(typeof(ProjectFile).Assembly.GetType("DalleVex.FenmeVio.UserModel.Schema.SchemaTransformer_Version_4_6"), true);

        /// <summary>
        /// Before the upgrade, the recorder's settings elements are siblings of
        /// MeasurementRecorderSettings, which holds only Mode.
        /// </summary>
        private const string MeasurementRecorder =
            "<MeasurementRecorder Name=\"MeasurementRecorder\"><SquarewaveGenerator Name=\"SquarewaveGenerator\" /><MeasurementRecorderSettings Name=\"MeasurementRecorderSettings\"><Mode>Meter</Mode></MeasurementRecorderSettings>" +
            "<TimeRecorderSettings Name=\"TimeRecorderSettings\" /><AnalogInputBandwidth>Bw</AnalogInputBandwidth><Selectivity>None</Selectivity><RectBandUnit>Hz</RectBandUnit>" +
            "<RectBandMinFreq>20</RectBandMinFreq><RectBandMaxFreq>20000</RectBandMaxFreq><FilterTuning>Auto</FilterTuning><RecordFileSettings Name=\"RecordFileSettings\" /></MeasurementRecorder>";

        /// <summary>
        /// Expects the seven sibling settings to move into MeasurementRecorderSettings, in their
        /// original order and ahead of Mode. The recorder itself keeps only the generator, the
        /// settings and the record-file settings, in that order.
        /// </summary>
        private static void AssertRecorderSettingsMoved(XmlDocument doc)
        {
            var recorder = doc.SelectSingleNode("//MeasurementRecorder");
            var settings = recorder.SelectSingleNode("MeasurementRecorderSettings");
            Assert.Equal(new[] { "TimeRecorderSettings", "AnalogInputBandwidth", "Selectivity", "RectBandUnit", "RectBandMinFreq", "RectBandMaxFreq", "FilterTuning", "Mode" },
                settings.ChildNodes.Cast<XmlNode>().Select(n => n.Name));
            Assert.Equal(new[] { "SquarewaveGenerator", "MeasurementRecorderSettings", "RecordFileSettings" }, recorder.ChildNodes.Cast<XmlNode>().Select(n => n.Name));
        }

        [Fact]
        public void AMeasurementRecorderSavedAt4909HasItsSettingsMovedIntoTheRecorderSettings()
        {
            // First and last version are both 4909, so only the 4909 step runs.
            AssertRecorderSettingsMoved(Upgraded(Version46(), MeasurementRecorder, 4909, 4909));
        }

        [Fact]
        public void AnEarly46BetaFileIsCaughtUpOnceAndItsStepsAreNotAppliedAgain()
        {
            // A beta file saved at 4908 runs the 4908 and 4909 steps. The expected child lists are
            // exactly those of the single-step test, so a second move would show up as duplicated
            // or reordered nodes.
            AssertRecorderSettingsMoved(Upgraded(Version46(), MeasurementRecorder, 4908, 4909, "4.6.0.122000"));
        }

        [Fact]
        public void AFileSavedAt4133GetsTheSteps4133OnAndNotThe4132StepAgain()
        {
            const string project =
                "<MOLSweep Name=\"MOLSweep\"><MeasurementSettings Name=\"MeasurementSettings\" /></MOLSweep>" +
                "<Graph><DataInfo><DataType>Measured</DataType><DataIndex>0</DataIndex></DataInfo><DataSetInfo DataType=\"Measured\" DataIndex=\"0\"><Cycle>1</Cycle></DataSetInfo></Graph>";

            // Runs the 4133 and 4134 steps only.
            XmlDocument doc = Upgraded(new SchemaTransformer_Version_4_0(), project, 4133, 4134);

            Assert.Equal("RegulatedFrequencySweepSettings", doc.SelectSingleNode("//MOLSweep/MeasurementSettings/@Name").Value);
            // A single Cycle of "1" must remain; a repeated step would leave a second or changed
            // value here.
            Assert.Equal(new[] { "1" }, doc.SelectNodes("//DataSetInfo/Cycle").Cast<XmlNode>().Select(n => n.InnerText));
        }

        [Fact]
        public void EverySignalPathsSettlingChannelsGetTheNineMeterNames()
        {
            // The expected names, in the order the channel collections must take them.
            string[] names = { "BandpassLevel", "DcLevel", "Frequency", "MainLevel", "Phase", "ThdNLevel", "ThdNRatio", "DmmVolts", "DmmOhms" };
            string settling = "<TimeDomainSettlingParamsCollection Name=\"TimeDomainSettling\">" +
                string.Concat(names.Select((n, i) => "<TimeDomainSettlingParamsChannelCollection Name=\"Meter" + i + "\" />")) + "</TimeDomainSettlingParamsCollection>";
            // Two signal paths, each with its own settling collection, so both must be renamed.
            string project = "<SignalPaths><SignalPath><SignalPathSetup>" + settling + "</SignalPathSetup></SignalPath><SignalPath><SignalPathSetup>" + settling + "</SignalPathSetup></SignalPath></SignalPaths>";

            XmlDocument doc = Upgraded(new SchemaTransformer_Version_4_0(), project, 4040, 4040);

            foreach (XmlNode collection in doc.SelectNodes("//TimeDomainSettlingParamsCollection"))
                Assert.Equal(names, collection.ChildNodes.Cast<XmlElement>().Select(e => e.GetAttribute("Name")));
            // The count check stops the loop above from passing without checking anything if no
            // collection is found.
            Assert.Equal(2, doc.SelectNodes("//TimeDomainSettlingParamsCollection").Count);
        }

        [Fact]
        public void ARecorderWithItsNotchFrequencyFixedKeepsAFixedNotchAfterTheUpgrade()
        {
            const string project = "<MeasurementRecorder Name=\"MeasurementRecorder\"><FixNotchFreq>true</FixNotchFreq><NotchFreq>2000</NotchFreq></MeasurementRecorder>";

            XmlDocument doc = Upgraded(new SchemaTransformer_Version_4_0(), project, 4148, 4148);

            // The fixed-notch flag becomes a FilterTuningMode inside a FilterTuning element named
            // NotchFilterTuning.
            string mode = doc.SelectSingleNode("//MeasurementRecorder/FilterTuning[@Name='NotchFilterTuning']/FilterTuningMode").InnerText;
            // Enum.Parse throws if the text is not a FilterTuningType member name.
            Assert.Equal(FilterTuningType.FixedFrequency, (FilterTuningType)Enum.Parse(typeof(FilterTuningType), mode));
        }

        [Fact]
        public void RegulationSweepBoundsAreReadTheSameOnAMachineWithADecimalComma()
        {
            const string project =
                "<RegulationSettings><Method>Linear</Method><RegulateWorstChannel>true</RegulateWorstChannel>" +
                "<BenchModeSweepParams><FromToDisplayUnit>Hz</FromToDisplayUnit><From>20000</From><To>0.25</To></BenchModeSweepParams></RegulationSettings>";
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // German formatting uses a comma as the decimal separator, so culture-dependent
            // parsing would misread "0.25".
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                XmlDocument doc = Upgraded(new SchemaTransformer_Version_4_0(), project, 4093, 4093);

                // From 20000 and To 0.25 become MinVal 0.25 and MaxVal 20000, so the bounds are
                // ordered by value, not by position.
                Assert.Equal("0.25", doc.SelectSingleNode("//RegulationSettings/MinVal").InnerText);
                Assert.Equal("20000", doc.SelectSingleNode("//RegulationSettings/MaxVal").InnerText);
            }
            finally
            {
                // Restoring the culture keeps the switch from leaking into later tests on this
                // thread.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void AJitterSweepKeptFromTheUiSweepBecomesTheUiSweepWithUiResults()
        {
            const string project =
                "<BenchMode><ResultsCollection Name=\"JitterLevel(UI)Sweep\"><ResultsListElements><DataResultConfig Name=\"LevelVsJitterUi\" /></ResultsListElements></ResultsCollection>" +
                "<ResultsCollection Name=\"JitterLevel(Sec)Sweep\"><ResultsListElements><DataResultConfig Name=\"LevelVsJitterSec\" /></ResultsListElements></ResultsCollection></BenchMode>";

            // Runs the twelve steps from 4100 to 4111.
            XmlDocument doc = Upgraded(new SchemaTransformer_Version_4_0(), project, 4100, 4111);

            // Only the UI sweep remains, under its new name; the Sec collection is gone.
            Assert.Equal(new[] { "JitterLevelUISweep" }, doc.SelectNodes("//ResultsCollection").Cast<XmlElement>().Select(e => e.GetAttribute("Name")));
            Assert.Equal(new[] { "LevelVsJitterLevelUi" }, doc.SelectNodes("//DataResultConfig").Cast<XmlElement>().Select(e => e.GetAttribute("Name")));
        }

        [Fact]
        public void ADigitalOutputRiseTimeInNanosecondsIsReadTheSameOnAMachineWithADecimalComma()
        {
            // The display unit is a sibling of AdioTx, not a child of it.
            const string project = "<AdioTx><RiseTime>2.5</RiseTime></AdioTx><RiseTimeDisplayUnit>Nanoseconds</RiseTimeDisplayUnit>";
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                XmlDocument doc = Upgraded(new SchemaTransformer_Version_4_0(), project, 4135, 4135);

                // 2.5 nanoseconds becomes 2.5e-9 seconds. The value is read back with the
                // invariant culture and compared to 15 decimal places.
                Assert.Equal(2.5e-9, double.Parse(doc.SelectSingleNode("//AdioTx/RiseTime").InnerText, CultureInfo.InvariantCulture), 15);
                Assert.Equal("Seconds", doc.SelectSingleNode("//RiseTimeDisplayUnit").InnerText);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
