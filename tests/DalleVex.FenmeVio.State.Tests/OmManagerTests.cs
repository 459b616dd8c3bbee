/*
 * Tests the OmManager and its statebase. It covers batched changes and their notifications,
 * rollback of failing batches, grouping through the change wrapper, XML round trips of the
 * project, variable expansion and naming rules, project locking, and active context and result
 * selection. It also covers monitor min/max readings, setup state driven by connectors, clipboard
 * paste of paths and steps, adding measurements, and aux control of the GPO lines. Every test
 * starts from OmManager.Initialize(null), and the round-trip tests initialize again before
 * reading, so nothing written survives in memory. Write wraps the state in an OmEnvelope element,
 * and DeserializeFromXml is given that element's first child.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using Xunit;

namespace DalleVex.FenmeVio.State.Tests
{
    public class OmManagerTests
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test begins with a fresh statebase that
        /// holds one signal path.
        /// </summary>
        public OmManagerTests()
        {
            OmManager.Initialize(null);
        }

        /// <summary>
        /// Read on every use, because Initialize replaces the instance.
        /// </summary>
        private static CoronaKind Statebase => OmManager.Instance.Statebase;

        [Fact]
        public void BatchNotifiesOncePerChangedKindAfterAllChangesStand()
        {
            SignalPathKind path = Statebase.SignalPaths[0];
            int nameEvents = 0, lockEvents = 0;
            bool lockSeenWhenNameChanged = false;
            // The name handler records the lock value it sees, which shows that handlers run only
            // after every change in the batch is applied.
            path.Name.ValueChanged += (s, e) => { nameEvents++; lockSeenWhenNameChanged = Statebase.ProjectLocked.Value; };
            Statebase.ProjectLocked.ValueChanged += (s, e) => lockEvents++;
            // Cleared first, so the modified flag checked at the end comes from this batch.
            OmManager.Instance.ClearProjectModifiedFlag();

            // Two changes to one scalar still give one event, and the last value wins.
            OmManager.Instance.CommitMultipleChanges(new StatebaseChange[]
            {
                new ScalarChange(path.Name, "Left"),
                new ScalarChange(path.Name, "Right"),
                new ScalarChange(Statebase.ProjectLocked, true),
                new ScalarChange(path.CheckedState.CurrentState, true),
            });

            Assert.Equal(1, nameEvents);
            Assert.Equal(1, lockEvents);
            Assert.True(lockSeenWhenNameChanged);
            Assert.Equal("Right", path.Name.Value);
            Assert.True(OmManager.Instance.IsProjectModified);
        }

        [Fact]
        public void FailedBatchLeavesStateAsItWas()
        {
            SignalPathKind path = Statebase.SignalPaths[0];
            int events = 0;
            path.Name.ValueChanged += (s, e) => events++;

            // The second change is refused, and with undo the first one is rolled back too.
            Assert.ThrowsAny<Exception>(() => OmManager.Instance.CommitMultipleChanges(new StatebaseChange[]
            {
                new ScalarChange(path.Name, "Changed"),
                new ScalarChange(path.Contexts.ActiveMeasurementIndex, -1),
            }));

            // "Signal Path1" is the first path's default name, and no event fired for the
            // rolled-back change.
            Assert.Equal("Signal Path1", path.Name.Value);
            Assert.Equal(0, events);
        }

        [Fact]
        public void WithoutUndoTheChangesBeforeAFailingOneStand()
        {
            SignalPathKind path = Statebase.SignalPaths[0];

            // With doUndoAction false, the earlier change stays in place when a later one fails.
            Assert.ThrowsAny<Exception>(() => OmManager.Instance.CommitMultipleChanges(new StatebaseChange[]
            {
                new ScalarChange(path.Name, "Kept"),
                new ScalarChange(path.Contexts.ActiveMeasurementIndex, -1),
            }, doUndoAction: false));

            Assert.Equal("Kept", path.Name.Value);
        }

        [Fact]
        public void WrapperGroupsSettingsIntoOneNotification()
        {
            SignalPathKind path = Statebase.SignalPaths[0];
            int events = 0;
            path.Name.ValueChanged += (s, e) => events++;

            // While the wrapper is open, both a direct set and a batch hold back their
            // notifications; disposing the wrapper sends a single one.
            using (OmManager.Instance.MultipleChangeWrapper)
            {
                path.Name.Value = "A";
                // Values change at once; only the events wait.
                OmManager.Instance.CommitMultipleChanges(new StatebaseChange[] { new ScalarChange(path.Name, "B") }, false);
                Assert.Equal("B", path.Name.Value);
                Assert.Equal(0, events);
            }

            Assert.Equal(1, events);
        }

        [Fact]
        public void ProjectStateSerializesToXmlAndBackUnchanged()
        {
            // Changes are spread over paths, user variables, sequencer steps and sequence
            // properties, so the round trip covers each part.
            Statebase.SignalPaths[0].Name.Value = "Amplifier";
            Statebase.SignalPaths.Add(new SignalPathKind());
            Statebase.SignalPaths[1].CheckedState.CurrentState.Value = false;
            // Add returns the variable, whose Value is the scalar that receives the text.
            Statebase.UserVariables.Add("Operator").Value.Value = "Kim";
            var prompt = new PromptStepKind();
            Statebase.Sequencer.PreSequenceSteps.Add(prompt);
            prompt.Message.Value = "Connect the device";
            prompt.TimeoutSeconds.Value = 2.5;
            Statebase.Sequencer.SequenceProperties.PassMessage.Value = "Passed";
            string written = Write();

            // Starts a new manager, so the read-back cannot reuse objects from before.
            OmManager.Initialize(null);
            var document = new XmlDocument();
            document.LoadXml(written);
            OmManager.Instance.DeserializeFromXml(document.DocumentElement.FirstChild, 1, Statebase);

            // A second write must match the first exactly, so reading neither loses nor adds
            // anything.
            Assert.Equal(written, Write());
            Assert.Equal(2, Statebase.SignalPaths.Length);
            Assert.Equal("Amplifier", Statebase.SignalPaths[0].Name.Value);
            Assert.False(Statebase.SignalPaths[1].CheckedState.CurrentState.Value);
            // The added path still has a setup of its own after reading.
            Assert.NotNull(Statebase.SignalPaths[1].SignalPathSetup);
            var readPrompt = Assert.IsType<PromptStepKind>(Statebase.Sequencer.PreSequenceSteps[0]);
            Assert.Equal(2.5, readPrompt.TimeoutSeconds.Value);
            // User variables are restored as well, and expansion finds them.
            Assert.Equal("Kim", OmManager.Instance.ExpandVariableString("$(Operator)"));
        }

        [Fact]
        public void StepOfUnknownTypeIsLeftOutAndLogged()
        {
            Statebase.Sequencer.PreSequenceSteps.Add(new PromptStepKind());
            var document = new XmlDocument();
            document.LoadXml(Write());
            XmlNode steps = document.SelectSingleNode("//SequenceStepCollection[@Name='PreSequenceSteps']/SequenceStepListElements");
            // An element that matches no step type, appended after the prompt.
            XmlElement unknown = document.CreateElement("FutureStep");
            steps.AppendChild(unknown);
            var messages = new List<string>();
            OmManager.Instance.ProjectConversionLogMessage += messages.Add;

            // The unknown step is skipped and reported once through ProjectConversionLogMessage,
            // while the known prompt stays.
            OmManager.Instance.DeserializeFromXml(document.DocumentElement.FirstChild, 1, Statebase);

            Assert.Equal(1, Statebase.Sequencer.PreSequenceSteps.Length);
            Assert.Single(messages);
        }

        [Fact]
        public void ExpandVariableStringReplacesKnownVariablesAndKeepsUnknownOnes()
        {
            Statebase.UserVariables.Add("Serial").Value.Value = "SN42";
            Statebase.UserVariables.DeviceId.Value = "DUT7";
            // ProjectDir comes from the lookup set here.
            Statebase.UserVariables.SetProjectDirLookup(() => @"C:\Projects");

            // Both the $(Name) and ${Name} forms are expanded, and a name with no variable stays
            // as written.
            string expanded = OmManager.Instance.ExpandVariableString(@"$(ProjectDir)\${Serial}_$(DeviceId)_$(Missing).csv");

            Assert.Equal(@"C:\Projects\SN42_DUT7_$(Missing).csv", expanded);
            // Environment variables are expanded only when the second argument is true; otherwise
            // the text is kept.
            Assert.Equal("$(TEMP)", OmManager.Instance.ExpandVariableString("$(TEMP)"));
            // If TEMP is not set, the text stays as it was.
            Assert.Equal(Environment.GetEnvironmentVariable("TEMP") ?? "$(TEMP)", OmManager.Instance.ExpandVariableString("$(TEMP)", true));
            // For export, the $( ) wrappers are dropped and the names kept.
            Assert.Equal("Serial-DeviceId", OmManager.Instance.FormatVariableStringForExport("$(Serial)-$(DeviceId)"));
        }

        [Fact]
        public void UserVariableNamesAreChecked()
        {
            Statebase.UserVariables.Add("Batch");

            // Names are compared ignoring case, a built-in name such as DeviceId is already taken,
            // and a space is not allowed.
            Assert.Equal(APError.VariableAlreadyExists, Assert.Throws<APException>(() => Statebase.UserVariables.Add("batch")).ErrorCode);
            Assert.Equal(APError.VariableAlreadyExists, Assert.Throws<APException>(() => Statebase.UserVariables.Add("DeviceId")).ErrorCode);
            Assert.Equal(APError.InvalidCharacterInVariableName, Assert.Throws<APException>(() => Statebase.UserVariables.Add("a b")).ErrorCode);
            Statebase.UserVariables.DeleteUserVariable("Batch");
            Assert.False(Statebase.UserVariables.IsUserVariable("Batch"));
        }

        [Fact]
        public void LockedProjectRefusesWrongPasswordAndProjectSwitching()
        {
            Assert.True(Statebase.CanSwitchProjects.IsActive());

            Statebase.LockProject("secret", true, false);

            Assert.True(Statebase.ProjectLocked.Value);
            Assert.False(Statebase.CanSwitchProjects.IsActive());
            // A wrong password throws and leaves the project locked.
            var refused = Assert.Throws<APException>(() => Statebase.UnlockProject("guess"));
            Assert.Equal(APError.UnlockProjectPasswordError, refused.ErrorCode);
            Assert.True(Statebase.ProjectLocked.Value);
            // CheckPassword throws on a wrong password; the error code it carries is not checked
            // here.
            Assert.Throws<APException>(() => Statebase.CheckPassword("guess", APError.PasswordRequired));

            Statebase.UnlockProject("secret");

            Assert.False(Statebase.ProjectLocked.Value);
            Assert.True(Statebase.CanSwitchProjects.IsActive());
        }

        [Fact]
        public void ActiveContextFollowsTheChosenMeasurement()
        {
            // A second path gives a setup outside the first path's list.
            Statebase.SignalPaths.Add(new SignalPathKind());
            SignalPathKind second = Statebase.SignalPaths[1];
            MeasurementContextKind setup = second.SignalPathSetup;

            // Activating the second path's setup makes that path active and selects its first
            // measurement.
            OmManager.Instance.ChangeActiveContext(setup);

            Assert.Same(setup, Statebase.CurrentContextRecord.Value);
            Assert.Same(second, OmManager.Instance.ActiveSignalPath);
            Assert.Equal(0, second.Contexts.ActiveMeasurementIndex.Value);
            // A context that is not part of the statebase is refused.
            Assert.Throws<ArgumentException>(() => OmManager.Instance.ChangeActiveContext(new SignalPathSetupContext()));

            // Showing a result of the first path's setup: it alone of its list is active, and its measurement is shown.
            var results = new ListKind<ResultKindBase>("Results");
            var level = new MeterKind(MeasurementResultType.LevelMeter);
            var gain = new MeterKind(MeasurementResultType.GainMeter);
            results.Add(level);
            results.Add(gain);
            MeasurementContextKind first = Statebase.SignalPaths[0].SignalPathSetup;
            // Activating gain after level deactivates level, so one result per list is active. The
            // first path's setup becomes the current context, and the second path's setup is no
            // longer active.
            OmManager.Instance.ChangeActiveResult(level, first);
            OmManager.Instance.ChangeActiveResult(gain, first);

            Assert.False(level.IsActive.Value);
            Assert.True(gain.IsActive.Value);
            Assert.Same(first, Statebase.CurrentContextRecord.Value);
            Assert.False(setup.IsActive.Value);
        }

        [Fact]
        public void MonitorMeterKeepsItsSmallestAndLargestReadingUntilReset()
        {
            var monitor = new MeterKind(MeasurementResultType.LevelMeter);
            // Three readings across two channels: channel 0 gets 1, 3 and 0.5, and channel 1 gets
            // 5, 2 and NaN.
            foreach (double[] values in new[] { new[] { 1.0, 5.0 }, new[] { 3.0, 2.0 }, new[] { 0.5, double.NaN } })
                monitor.Data.Value = new OmMeterDataChannelCollection(new[] { "Ch1", "Ch2" }, Unit.Volts, values, DateTime.Now);

            double min = 0, max = 0;
            // For channel 0 the smallest reading is 0.5 and the largest 3.
            OmManager.Instance.GetMonitorMinMaxValues(BenchModeMeterType.RmsLevelMeter, 0, 0, ref min, ref max);
            Assert.Equal(0.5, min);
            Assert.Equal(3.0, max);
            // For channel 1 the NaN reading is left out, giving 2 and 5.
            OmManager.Instance.GetMonitorMinMaxValues(BenchModeMeterType.RmsLevelMeter, 0, 1, ref min, ref max);
            Assert.Equal(2.0, min);
            Assert.Equal(5.0, max);

            // After the reset, min reads negative infinity and max positive infinity.
            OmManager.Instance.ResetMonitorMinMax(BenchModeMeterType.RmsLevelMeter, 0);
            OmManager.Instance.GetMonitorMinMaxValues(BenchModeMeterType.RmsLevelMeter, 0, 0, ref min, ref max);
            Assert.Equal(double.NegativeInfinity, min);
            Assert.Equal(double.PositiveInfinity, max);
        }

        [Fact]
        public void SetupStateFollowsTheConnectors()
        {
            SignalPathSetupContext setup = Statebase.SignalPaths[0].SignalPathSetup;
            int outputEvents = 0;
            setup.OutputConnectorChanged += (s, e) => outputEvents++;

            // Four connector changes in one batch give a single output event.
            OmManager.Instance.CommitMultipleChanges(new StatebaseChange[]
            {
                new ScalarChange(setup.OutputConnector, OutputConnectorType.DigitalOptical),
                new ScalarChange(setup.InputSettings[0].InputConnector, InputConnectorType.DigitalBalanced),
                new ScalarChange(setup.InputSettings[1].InputConnector, InputConnectorType.AnalogUnbalanced),
                new ScalarChange(setup.InputSettings[1].NumTraces, 4),
            });

            Assert.Equal(1, outputEvents);
            // A digital output connector leaves no analog output channels.
            Assert.Equal(OutputDomain.Digital, setup.OutputDomain.Value);
            Assert.Equal(0, setup.NumAnalogOutputChannels.Value);
            // Two inputs are active, the analog one at index 1, and its four traces give four
            // channels named Ch1 to Ch4.
            Assert.Equal(2, setup.NumActiveInputs.Value);
            Assert.Equal(1, setup.AnalogInputIndex.Value);
            Assert.Equal(4, setup.NumAnalogInputChannels.Value);
            Assert.True(setup.IsInputActive(InputConnectorType.DigitalBalanced));
            Assert.Equal(new[] { "Ch1", "Ch2", "Ch3", "Ch4" }, setup.Inputs(1).ChannelNames);
        }

        [Fact]
        public void PastedSignalPathKeepsSettingsWithASetupOfItsOwn()
        {
            SignalPathKind original = Statebase.SignalPaths[0];
            original.Name.Value = "Amp";
            original.SignalPathSetup.OutputSampleRate.Value = 96000;

            // Pasting at index 0 puts the copy first with the original's settings, but its setup
            // gets a new context GUID.
            SignalPathKind pasted = Statebase.SignalPaths.InsertSignalPathFromClipboardData(original.GetClipboardData(), 0);

            Assert.Same(pasted, Statebase.SignalPaths[0]);
            Assert.Equal("Amp", pasted.Name.Value);
            Assert.Equal(96000, pasted.SignalPathSetup.OutputSampleRate.Value);
            Assert.NotEqual(original.SignalPathSetup.ContextGuid, pasted.SignalPathSetup.ContextGuid);
            // The original is now the second path, with FieldNameIndex 2.
            Assert.Equal(2, original.FieldNameIndex);
            // A setup context cannot be pasted into the measurement list.
            Assert.Throws<System.Xml.XmlException>(() => original.Contexts.InsertContextFromClipboardData(original.SignalPathSetup.GetClipboardData(), 1));
        }

        [Fact]
        public void StepEditingKeepsTheMeasurementStepInPlace()
        {
            // Each path setup starts with its own measurement step at index 0.
            SequenceStepCollectionKind steps = Statebase.SignalPaths[0].SignalPathSetup.SequenceSteps;
            SequenceStepKind own = steps[0];
            var prompt = new PromptStepKind();

            // After the insert, delete, move and paste, the order is the prompt, its copy, then
            // the measurement step, which Delete left in the list.
            own.InsertStep(prompt);
            own.Delete();
            prompt.Move(-1);
            SequenceStepKind copy = prompt.InsertStepFromClipboardData(prompt.GetClipboardData());

            Assert.Equal(new SequenceStepKind[] { prompt, copy, own }, steps.Items);
            // No second measurement step can be added, and the pre-sequence list takes no appended
            // measurement.
            Assert.False(steps.CanAddStep(SequenceStepType.Measurement));
            Assert.False(Statebase.Sequencer.PreSequenceSteps.CanAddStep(SequenceStepType.AppendedMeasurement));
            // Pasting the measurement step is refused.
            Assert.Throws<System.Xml.XmlException>(() => steps.InsertStepFromClipboardData(own.GetClipboardData(), 0));
        }

        [Fact]
        public void MeasurementsAreAddedTogetherAndReadBackByType()
        {
            MeasurementContextCollectionKind contexts = Statebase.SignalPaths[0].Contexts;
            int batches = 0;
            contexts.ListChanged += (s, e) => batches++;

            // Two measurements go in at index 1, after the setup, and the whole range raises one
            // ListChanged event.
            contexts.AddRange(new[]
            {
                new AddMeasurementParams("THD+N", MeasurementType.ThdN, null),
                new AddMeasurementParams("Gain", MeasurementType.LevelAndGain, null),
            }, 1);
            string written = Write();
            OmManager.Initialize(null);
            var document = new XmlDocument();
            document.LoadXml(written);
            OmManager.Instance.DeserializeFromXml(document.DocumentElement.FirstChild, 1, Statebase);

            Assert.Equal(1, batches);
            // The collection is fetched again because reading replaced the objects.
            contexts = Statebase.SignalPaths[0].Contexts;
            Assert.Equal(new[] { MeasurementType.SignalPathSetup, MeasurementType.ThdN, MeasurementType.LevelAndGain }, contexts.Items.Select(c => c.ContextType).ToArray());
            Assert.Equal("Gain", contexts[2].Name.Value);
            // After reading, each measurement is linked back to its own path's setup.
            Assert.Same(Statebase.SignalPaths[0].SignalPathSetup, contexts[1].SetupContext);
        }

        [Fact]
        public void AuxControlSettingDrivesOnlyItsLines()
        {
            Statebase.GpoData.Value = 0x0F;
            AuxControlKind passed = Statebase.SequenceGroups[0].AuxControlForSequencePassed;
            passed[0].Value = AuxControlState.Off;
            passed[7].Value = AuxControlState.On;

            // The aux control is not enabled yet, so the GPO data is left alone.
            Statebase.SetGpoFromAuxControl(passed);
            Assert.Equal(0x0F, Statebase.GpoData.Value);

            passed.Enabled.Value = true;
            Statebase.SetGpoFromAuxControl(passed);
            Assert.Equal(0x8E, Statebase.GpoData.Value);
            Assert.False(passed.HexValue.IsActive());
        }

        /// <summary>
        /// Serializes the whole manager state under an OmEnvelope root and returns the XML text,
        /// used to compare states before and after reading.
        /// </summary>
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
