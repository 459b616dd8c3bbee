/*
 * Checks how the first signal path's setup derives values from its own settings: generator
 * activity, unit references, which reference domains are in use, input channel connectors and
 * S/PDIF status. It also checks a full write and read of many setup settings through the project
 * XML. Each test gets a freshly initialized manager from the constructor. Setup is looked up on
 * every use so it follows any reinitialization inside a test. Write wraps the serialized state in
 * an OmEnvelope element and returns the text, so round trips are compared as whole strings.
 */
using System.Xml;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om.StatebaseServices;
using Xunit;

namespace DalleVex.FenmeVio.State.Tests
{
    public class SignalPathSetupKindsTests
    {
        public SignalPathSetupKindsTests()
        {
            OmManager.Initialize(null);
        }

        /// <summary>
        /// Resolved on each access, so after OmManager.Initialize it returns the new statebase's
        /// setup; a cached reference would keep asserting against the discarded one.
        /// </summary>
        private static SignalPathSetupContext Setup => OmManager.Instance.Statebase.SignalPaths[0].SignalPathSetup;

        [Fact]
        public void GeneratorActiveFollowsTheGeneratorOfTheSetupAndOfAMeasurement()
        {
            var noise = new NoiseRecorderContext();
            // Both generators are switched on in one batch; the noise recorder context is not
            // added to a signal path here, yet its GeneratorActive still follows its own
            // generator.
            OmManager.Instance.CommitMultipleChanges(new StatebaseChange[]
            {
                new ScalarChange(Setup.Generator.On, true),
                new ScalarChange(noise.Generator.On, true),
            });
            Assert.True(Setup.GeneratorActive.Value);
            // The cast reads GeneratorActive through the MeasurementContextKind base type.
            Assert.True(((MeasurementContextKind)noise).GeneratorActive.Value);
            // Switching only the setup's generator off clears the setup's flag in a batch of its
            // own.
            OmManager.Instance.CommitMultipleChanges(new StatebaseChange[] { new ScalarChange(Setup.Generator.On, false) });
            Assert.False(Setup.GeneratorActive.Value);
        }

        [Fact]
        public void WaveformFiltersMergeIntoOneDialogFilter()
        {
            // The merge joins both filters into one pipe-separated string of description and
            // pattern pairs. Four parts means two pairs, with the tsg pattern at index 1 and the
            // wav pattern at index 3, so the argument order sets the order in the result.
            string merged = FileFilterFunctions.MergeFileFilters(ResourceService.GetString(FileFilter.TsgFileFilter), FileFilterFunctions.GetWaveformFileFilter(true, true));
            string[] parts = merged.Split('|');
            Assert.Equal(4, parts.Length);
            Assert.Equal("*.tsg", parts[1]);
            Assert.Equal("*.wav", parts[3]);
        }

        [Fact]
        public void SetupSettingsNotifyAndRoundTripThroughTheProjectXml()
        {
            int events = 0;
            // Only these two settings are watched, and the handlers sit on objects of the
            // statebase that is discarded below. An expected count of two therefore means each
            // fired once for the batch and the deserialization did not reach them.
            Setup.AdvancedAnalogOutputConfiguration.Channel2Invert.ValueChanged += (s, e) => events++;
            Setup.InputSwitchers.Array[3].ChB.ValueChanged += (s, e) => events++;

            // Twelve settings from many parts of the setup are committed as one batch, so the
            // round trip covers each of their XML sections.
            OmManager.Instance.CommitMultipleChanges(new StatebaseChange[]
            {
                new ScalarChange(Setup.AdvancedAnalogOutputConfiguration.Channel2Invert, true),
                new ScalarChange(Setup.InputSwitchers.Array[3].ChB, AllSwitcherChannelSelection.Ch5),
                new ScalarChange(Setup.InputSwitchers.Enabled, true),
                new ScalarChange(Setup.DcxSettings.Dcv2Level, -1.5),
                new ScalarChange(Setup.DcxSettings.PortC[2], AuxControlState.On),
                new ScalarChange(Setup.TriggerSettings.OutputTriggerSource, TriggerSource.Generator),
                new ScalarChange(Setup.References.AnalogInput.dBr.A, 0.775),
                new ScalarChange(Setup.References.DigitalOutput.dBrG, 0.5),
                new ScalarChange(Setup.BandpassFilterTuning.Bandwidth, NthOctave.Octave6),
                new ScalarChange(Setup.AutoGeneratorLevelSettings.NumSteps, 12),
                new ScalarChange(Setup.RefSyncSettings.RefInput, TimebaseReferenceType.BNC),
                new ScalarChange(Setup.JitterSettings.JitterFrequency, 250.0),
            });
            string written = Write();
            // Reinitializing drops the committed values, so the assertions below only pass if
            // deserialization restored them.
            OmManager.Initialize(null);
            var document = new XmlDocument();
            document.LoadXml(written);
            OmManager.Instance.DeserializeFromXml(document.DocumentElement.FirstChild, 1, OmManager.Instance.Statebase);

            Assert.Equal(2, events);
            // Pins the element path under which the analog input dBr A reference is written, not
            // just its value.
            Assert.NotNull(document.SelectSingleNode("//References[@Name='References']/AnalogInput/Dbrs/DbrA"));
            // Writing the read-back state must reproduce the earlier text exactly, so any setting
            // that reads back to a different value changes the string.
            Assert.Equal(written, Write());
            Assert.True(Setup.AdvancedAnalogOutputConfiguration.Channel2Invert.Value);
            Assert.Equal(AllSwitcherChannelSelection.Ch5, Setup.InputSwitchers.Array[3].ChB.Value);
            Assert.True(Setup.InputSwitchers.Enabled.Value);
            Assert.Equal(-1.5, Setup.DcxSettings.Dcv2Level.Value);
            Assert.Equal(AuxControlState.On, Setup.DcxSettings.PortC[2].Value);
            Assert.Equal(TriggerSource.Generator, Setup.TriggerSettings.OutputTriggerSource.Value);
            Assert.Equal(0.775, Setup.References.AnalogInput.dBr.A.Value);
            Assert.Equal(0.5, Setup.References.DigitalOutput.dBrG.Value);
            Assert.Equal(NthOctave.Octave6, Setup.BandpassFilterTuning.Bandwidth.Value);
            Assert.Equal(12, Setup.AutoGeneratorLevelSettings.NumSteps.Value);
            Assert.Equal(TimebaseReferenceType.BNC, Setup.RefSyncSettings.RefInput.Value);
            Assert.Equal(250.0, Setup.JitterSettings.JitterFrequency.Value);
        }

        [Fact]
        public void ReferencesDriveTheSetupsUnitReferences()
        {
            // Assigned directly rather than through a change batch; the reference set must already
            // reflect it when read on the next line.
            Setup.References.AnalogInput.dBr.A.Value = 2;

            // Assert.Same, not Equal: the setup's UnitReferences must be the very object that
            // References.RefValues holds.
            Assert.Same(Setup.References.RefValues.Value, Setup.UnitReferences.Value);
            Assert.True(Setup.UnitReferences.Value.TryGetReference(ReferenceID.AnalInRefA, out double value, out Unit unit));
            Assert.Equal(2, value);
            Assert.Equal(Unit.Volts, unit);
            // Worked example: 4 V against the 2 V reference A is 20·log10(4/2) ≈ 6.0206 dBrA,
            // checked to three decimals.
            Assert.Equal(6.0206, UnitServices.GetDouble(Setup.UnitReferences.Value, 4, Unit.Volts, Unit.dBrA), 3);
        }

        [Fact]
        public void ReferenceDomainsInUseFollowTheConnectors()
        {
            // The starting connector is kept so it can be restored at the end; the first assert
            // shows it uses the analog output references.
            OutputConnectorType analog = Setup.OutputConnector.Value;
            Assert.True(Setup.References.AnalogOutput.AreRefsActive.Value);
            // Input 0 maps to the analog input reference kind under the default connectors.
            Assert.Same(Setup.References.AnalogInput, Setup.References.RefKindForInput(0));

            // A digital output connector moves the references in use from the analog output domain
            // to the digital output domain, and restoring the connector moves them back.
            Setup.OutputConnector.Value = OutputConnectorType.DigitalBalanced;

            Assert.False(Setup.References.AnalogOutput.AreRefsActive.Value);
            Assert.True(Setup.References.DigitalOutput.AreRefsActive.Value);
            Setup.OutputConnector.Value = analog;
            Assert.True(Setup.References.AnalogOutput.AreRefsActive.Value);
        }

        [Fact]
        public void AnalogInputChannelsFollowTheFirstAndOfferTheirConnectorsTerminations()
        {
            AnalogInputChannelMappingsKind channels = Setup.AnalogInputChannelMappings;
            // With TrackFirst at its starting value, only channel 0's connector is active for
            // editing, and the other channels copy it.
            Assert.True(channels[0].ConnectorType.IsActive(Om.Common.ActiveRuleType.UseSelectedApplication));
            Assert.False(channels[1].ConnectorType.IsActive(Om.Common.ActiveRuleType.UseSelectedApplication));

            channels[0].ConnectorType.Value = AnalogConnectorType.Balanced;

            // Channel 5 copies channel 0's new connector. The setup's termination choices now
            // include the 600 ohm one but not the unbalanced 100k one.
            Assert.Equal(AnalogConnectorType.Balanced, channels[5].ConnectorType.Value);
            Assert.True(Setup.IncludeTermination(AnalogInputTermination.InputTermination_600));
            Assert.False(Setup.IncludeTermination(AnalogInputTermination.InputTermination_Unbal_100k));

            int activeChanges = 0;
            channels.ActiveChanged += (s, e) => activeChanges++;
            // Turning tracking off changes which channels are active and raises ActiveChanged, so
            // channel 1 can then hold its own connector. Its termination list becomes the one
            // TerminationsFor gives for that connector, while channel 0 keeps Balanced.
            channels.TrackFirst.Value = false;
            channels[1].ConnectorType.Value = AnalogConnectorType.Unbalanced;

            Assert.True(activeChanges > 0);
            Assert.True(channels[1].ConnectorType.IsActive(Om.Common.ActiveRuleType.UseSelectedApplication));
            Assert.Equal(AnalogConnectorType.Balanced, channels[0].ConnectorType.Value);
            Assert.Equal(AnalogInputChannelSettingsKind.TerminationsFor(AnalogConnectorType.Unbalanced), channels[1].TermList.Value);
        }

        [Fact]
        public void SpdifSubframeBFollowsAAndProfessionalModeFollowsTheFirstStatusByte()
        {
            SpdifOutputKind spdif = Setup.SpdifOutput;
            // Cloned so the test writes into its own copy and not into the shared default array
            // that other tests read.
            byte[] professional = (byte[])SpdifOutputKind.DefaultCBytes.Clone();
            // Setting the first status byte to 0x01 is what the setup reads as professional mode
            // in the assertions below.
            professional[0] = 0x01;

            // With StatusBitsTrackA at its starting value, subframe B's bytes follow whatever is
            // assigned to A.
            spdif.CBytesA.Value = professional;

            Assert.True(Setup.ComputedProfessionalMode.Value);
            Assert.Equal(professional, spdif.CBytesB.Value);

            // With tracking off, putting A back to the defaults clears professional mode, but B
            // keeps the professional bytes it copied earlier.
            spdif.StatusBitsTrackA.Value = false;
            spdif.CBytesA.Value = (byte[])SpdifOutputKind.DefaultCBytes.Clone();

            Assert.False(Setup.ComputedProfessionalMode.Value);
            Assert.Equal(professional, spdif.CBytesB.Value);
        }

        private static string Write()
        {
            var document = new XmlDocument();
            XmlElement envelope = document.CreateElement("OmEnvelope");
            document.AppendChild(envelope);
            OmManager.Instance.SerializeToXml(envelope, new XmlProtectedDocument(document));
            return document.OuterXml;
        }
    }
}
