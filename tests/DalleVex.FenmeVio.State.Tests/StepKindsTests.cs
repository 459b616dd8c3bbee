/*
 * Checks sequence step kinds both alone and inside the sequencer's pre and post step lists. It
 * covers setting notifications, range checks, derived active flags, links to the active setup,
 * operator prompts and a full write and read of steps through the project XML. Write serializes
 * the manager under an OmEnvelope root, and Read loads that text back into the current statebase,
 * so a round trip compares the text before and after. Tests that reinitialize before Read prove
 * the values came from the XML. Statebase is looked up on each use so it follows reinitialization.
 */
using System.Collections.Generic;
using System.Xml;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using Xunit;

namespace DalleVex.FenmeVio.State.Tests
{
    public class StepKindsTests
    {
        public StepKindsTests()
        {
            OmManager.Initialize(null);
        }

        private static CoronaKind Statebase => OmManager.Instance.Statebase;

        [Fact]
        public void StepSettingsNotifyAndRoundTripThroughTheProjectXml()
        {
            var delay = new SetDcxDcvOutputStepKind();
            var vdd = new SetVddOutputStepKind();
            var at = new HspHsATStepKind();
            var shell = new ShellStepKind();
            SequenceStepCollectionKind steps = Statebase.Sequencer.PreSequenceSteps;
            // Only steps placed in the sequencer's lists are written; their order here is the
            // order checked by index after the read.
            steps.AddRange(new SequenceStepKind[] { delay, vdd, at, shell });
            int levelEvents = 0;
            // Only Level is watched. One event for the one assignment shows that reading into the
            // new statebase does not reach the old step's handler.
            delay.Level.ValueChanged += (s, e) => levelEvents++;

            delay.Level.Value = 2.5;
            delay.Delay.Value = 250;
            delay.Port.Value = DcxDcvChannel.Dcv2;
            vdd.VddLevel.Value = 3.3;
            vdd.ModuleSelection.Value = PdmVddSelection.PDM16;
            at.AtCommand.Value = "AT+CKPD=200";
            at.Wait.Value = BluetoothAtCommandWait.WaitForResponse;
            shell.ShellCommand.Value = "check.exe";
            shell.WaitForExit.Value = ProgramStepWaitBehavior.WaitForExitStoreOutputInVariable;
            // ProgramResponse is set but not written to the XML, so after the read it comes back
            // as an empty string.
            shell.ProgramResponse.Value = "running state";
            string written = Write();

            OmManager.Initialize(null);
            Read(written);

            Assert.Equal(1, levelEvents);
            Assert.Equal(written, Write());
            // The written element names, SetVddOutput and HspHsAtStep, differ from the class
            // names, so these checks pin the names in the XML.
            Assert.Contains("<SetVddOutput ", written);
            Assert.Contains("<HspHsAtStep ", written);
            Assert.DoesNotContain("running state", written);
            steps = Statebase.Sequencer.PreSequenceSteps;
            var readDelay = Assert.IsType<SetDcxDcvOutputStepKind>(steps[0]);
            Assert.Equal(2.5, readDelay.Level.Value);
            Assert.Equal(250, readDelay.Delay.Value);
            Assert.Equal(DcxDcvChannel.Dcv2, readDelay.Port.Value);
            var readVdd = Assert.IsType<SetVddOutputStepKind>(steps[1]);
            Assert.Equal(3.3, readVdd.VddLevel.Value);
            Assert.Equal(PdmVddSelection.PDM16, readVdd.ModuleSelection.Value);
            var readAt = Assert.IsType<HspHsATStepKind>(steps[2]);
            Assert.Equal("AT+CKPD=200", readAt.AtCommand.Value);
            // The read step reports the AT command step type, showing the element was mapped back
            // to the right kind.
            Assert.Equal(SequenceStepType.HspHsAtCommand, readAt.StepType);
            var readShell = Assert.IsType<ShellStepKind>(steps[3]);
            Assert.Equal(ProgramStepWaitBehavior.WaitForExitStoreOutputInVariable, readShell.WaitForExit.Value);
            Assert.Equal("", readShell.ProgramResponse.Value);
        }

        [Fact]
        public void OutOfRangeSettingsAreRefusedAndLeaveTheStepAsItWas()
        {
            var vdd = new SetVddOutputStepKind();
            var volume = new AvrcpSetAbsoluteVolumeStepKind();

            // Out-of-range values throw APException: 5 for VddLevel and 128 for AbsoluteVolume are
            // refused.
            Assert.Throws<APException>(() => vdd.VddLevel.Value = 5);
            Assert.Throws<APException>(() => volume.AbsoluteVolume.Value = 128);

            // The refused assignments leave the starting values, 1.8 and 127, in place.
            Assert.Equal(1.8, vdd.VddLevel.Value);
            Assert.Equal(127, volume.AbsoluteVolume.Value);
        }

        [Fact]
        public void WindowsVolumeStepTakesAsManyChannelsAsVolumesGiven()
        {
            var step = new SetWindowsOutputDeviceVolumeStepKind();
            Statebase.Sequencer.PostSequenceSteps.Add(step);
            // The step sits in the post-sequence list so the round trip below includes it, and it
            // starts with two channels.
            step.SetNumChannels(2);
            int listEvents = 0;
            step.Volumes.ListChanged += (s, e) => listEvents++;

            // SetVolumes resizes the channel list to the number of values given. Here that grows
            // it from two to three, with one ListChanged event for the whole call.
            step.SetVolumes(new[] { 0.5, 0.25, 1.0 });
            Assert.Equal(new[] { 0.5, 0.25, 1.0 }, Volumes(step));
            Assert.Equal(1, listEvents);

            // A one-value array shrinks the list to one channel, and that single value is what the
            // round trip must restore.
            step.SetVolumes(new[] { 0.75 });
            Assert.Equal(new[] { 0.75 }, Volumes(step));

            Read(Write());
            var read = Assert.IsType<SetWindowsOutputDeviceVolumeStepKind>(Statebase.Sequencer.PostSequenceSteps[0]);
            Assert.Equal(new[] { 0.75 }, Volumes(read));
        }

        [Fact]
        public void TedsStepOffersChannelChoiceAndDbsplOnlyWhereTheyApply()
        {
            var electrical = new CalibrateFromTedsStepKind();
            var acoustic = new CalibrateFromTedsAcousticStepKind();

            // Only the electrical TEDS step offers dBSPL; the acoustic one turns that off and
            // reports itself as acoustic.
            Assert.True(electrical.DbsplActive.Value);
            Assert.False(acoustic.DbsplActive.Value);
            Assert.True(acoustic.IsAcoustic.Value);
            Assert.True(electrical.ChActive.Value);

            // Lowering MaxChannel to 1 turns the channel choice inactive.
            electrical.MaxChannel.Value = 1;

            Assert.False(electrical.ChActive.Value);
        }

        [Fact]
        public void DeviceDelayStepOfTheSequenceUsesTheActiveSignalPathsSetup()
        {
            var step = new SetDeviceDelayStepKind();
            Statebase.Sequencer.PreSequenceSteps.Add(step);
            SignalPathSetupContext setup = Statebase.SignalPaths[0].SignalPathSetup;
            // Making the setup the active context is what the step's SetupContext resolves to, and
            // its output channel count comes from that setup's setting of 4.
            OmManager.Instance.ChangeActiveContext(setup);
            setup.NumOutputChannels.Value = 4;
            step.Settings.AcquisitionLengthSeconds.Value = 2;

            Assert.Same(setup, step.SetupContext);
            Assert.Equal(4, step.OutputChannelCount);

            Read(Write());
            var read = Assert.IsType<SetDeviceDelayStepKind>(Statebase.Sequencer.PreSequenceSteps[0]);
            Assert.Equal(2, read.Settings.AcquisitionLengthSeconds.Value);
        }

        [Fact]
        public void CecRolesFollowTheConnectorsAndANewCecStepTakesAPossibleOne()
        {
            // The second argument decides between fallback and error. With true, a possible ArcTx
            // role on an HDMI ARC output is kept. With false, a Source request on an analog output
            // becomes Sink. With true, the same request throws CecSourceMessageNotAvailable.
            Assert.Equal(CecMessageSendFrom.ArcTx, CoronaKind.ValidateCecSendFrom(CecMessageSendFrom.ArcTx, true, OutputConnectorType.HdmiArc, false, false, null));
            Assert.Equal(CecMessageSendFrom.Sink, CoronaKind.ValidateCecSendFrom(CecMessageSendFrom.Source, false, OutputConnectorType.AnalogBalanced, true, false, null));
            Assert.Equal(APError.CecSourceMessageNotAvailable,
                Assert.Throws<APException>(() => CoronaKind.ValidateCecSendFrom(CecMessageSendFrom.Source, true, OutputConnectorType.AnalogBalanced, true, false, null)).ErrorCode);

            SignalPathSetupContext setup = Statebase.SignalPaths[0].SignalPathSetup;
            setup.OutputConnector.Value = OutputConnectorType.HdmiArc;
            // A new CEC step for an HDMI ARC output takes the role the validator gives for a
            // Source request with fallback and this hardware, as the final assert recomputes.
            SendCecMessageStepKind step = SendCecMessageStepKind.CreateStep(setup);

            Assert.Equal(CoronaKind.ValidateCecSendFrom(CecMessageSendFrom.Source, false, OutputConnectorType.HdmiArc, false, false, OmManager.Instance.HardwareInfo), step.SendFrom.Value);
        }

        [Fact]
        public void APassFailStepKeepsTheOperatorsVerdictAndResultStepsNeedAResult()
        {
            var judge = new PassFailStepKind();
            var limits = new ImportLimitsDataStepKind();
            Statebase.Sequencer.PostSequenceSteps.AddRange(new SequenceStepKind[] { judge, limits });
            judge.TimeoutEnabled.Value = true;
            limits.FileName.Value = "limits.csv";
            limits.LowerLimit.Value = true;
            // The handler answers prompts in queue order, Yes then No; ShowPrompt returns that
            // answer and stores it in UserPass.
            var answers = new Queue<Core.Services.TelviRixDialogResult>(new[] { Core.Services.TelviRixDialogResult.Yes, Core.Services.TelviRixDialogResult.No });
            var shown = new List<PassFailStepKind>();
            System.Action<ShowPromptStepEventArgs<PassFailStepKind>> program = args =>
            {
                shown.Add(args.Step);
                args.DialogResult = answers.Dequeue();
            };
            // OnShowPrompt is a static event, so the handler is removed in finally to keep it from
            // answering prompts raised by other tests.
            PassFailStepKind.OnShowPrompt += program;
            try
            {
                Assert.Equal(Core.Services.TelviRixDialogResult.Yes, judge.ShowPrompt(null));
                Assert.True(judge.UserPass.Value);
                Assert.Equal(Core.Services.TelviRixDialogResult.No, judge.ShowPrompt(null));
                Assert.False(judge.UserPass.Value);
            }
            finally
            {
                PassFailStepKind.OnShowPrompt -= program;
            }
            // Both prompts passed the same step to the handler.
            Assert.Equal(new[] { judge, judge }, shown);

            // A pass/fail step has no results, so selecting one by name fails with InvalidResult.
            // Importing limits without a result fails with StepResultNotSpecified.
            Assert.Empty(judge.GetResultNames());
            Assert.Equal(APError.InvalidResult, Assert.Throws<APException>(() => judge.SetSelectedResultName("Level")).ErrorCode);
            Assert.Equal(APError.StepResultNotSpecified, Assert.Throws<APException>(() => limits.ImportLimits(null)).ErrorCode);

            string written = Write();
            OmManager.Initialize(null);
            Read(written);

            Assert.Contains("<PassFailStep ", written);
            Assert.Contains("<ImportLimitsDataStep ", written);
            // UserPass is not written, so the operator's verdict is not kept in the project, while
            // TimeoutEnabled is.
            Assert.DoesNotContain("UserPass", written);
            var readJudge = Assert.IsType<PassFailStepKind>(Statebase.Sequencer.PostSequenceSteps[0]);
            Assert.True(readJudge.TimeoutEnabled.Value);
            var readLimits = Assert.IsType<ImportLimitsDataStepKind>(Statebase.Sequencer.PostSequenceSteps[1]);
            Assert.Equal("limits.csv", readLimits.FileName.Value);
            Assert.True(readLimits.LowerLimit.Value);
            // TrackFirst reads back true although the test never set it.
            Assert.True(readLimits.TrackFirst.Value);
        }

        /// <summary>
        /// Copies each volume's value in GetVolumes order so whole arrays can be compared; it takes
        /// the base step type, so it serves any step derived from it.
        /// </summary>
        private static double[] Volumes(SetWindowsDeviceVolumeStepKind step)
        {
            var values = new List<double>();
            foreach (var volume in step.GetVolumes())
                values.Add(volume.Value);
            return values.ToArray();
        }

        private static string Write()
        {
            var document = new XmlDocument();
            XmlElement envelope = document.CreateElement("OmEnvelope");
            document.AppendChild(envelope);
            OmManager.Instance.SerializeToXml(envelope, new XmlProtectedDocument(document));
            return document.OuterXml;
        }

        /// <summary>
        /// FirstChild skips the OmEnvelope root that Write adds.
        /// </summary>
        private static void Read(string xml)
        {
            var document = new XmlDocument();
            document.LoadXml(xml);
            OmManager.Instance.DeserializeFromXml(document.DocumentElement.FirstChild, 1, Statebase);
        }
    }
}
