using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The settings of a pass/fail measurement: how the verdict is reached (the operator answers a
    /// prompt, a program runs, or a text file is read and compared), and the verdict of the last
    /// run.
    /// </summary>
    public class PassFailSettingsKind : MeasurementSettingsKind
    {
        public PassFailSettingsKind()
        {
            RunMode = Add(new EnumKind<PassFailRunMode>("RunMode", PassFailRunMode.Text));
            Message = Add(new StringKind("Message"));
            Icon = Add(new EnumKind<MessageBoxIcon>("Icon", MessageBoxIcon.Question));
            ImageHandle = Add(new CustomKind<BlobHandle>("ImageHandle"));
            DisplayCancel = Add(new BoolKind("DisplayCancel", true));
            PlayAlertSound = Add(new BoolKind("PlayAlertSound"));
            TimeoutEnabled = Add(new BoolKind("TimeoutEnabled"));
            TimeoutSeconds = Add(new DoubleKind("TimeoutSeconds", Unit.Seconds, 10, null, 0));
            PassLabel = Add(new StringKind("PassLabel"));
            FailLabel = Add(new StringKind("FailLabel"));
            ProgramStep = Add(new ShellStepKind());
            TextFilePath = Add(new StringKind("TextFilePath", "", null, "Text files (*.txt;*.csv)|*.txt;*.csv|All files (*.*)|*.*"));
            TextFileExpectedContents = Add(new StringKind("TextFileExpectedContents"));
            TextFileActualContents = AddTransient(new StringKind("TextFileActualContents"));
            PassedLastRun = AddTransient(new BoolKind("PassedLastRun"));
            foreach (ScalarKind kind in new ScalarKind[] { TimeoutSeconds })
                kind.SetActiveRule(ActiveRuleType.Normal, () => TimeoutEnabled.Value, TimeoutEnabled);
        }

        public EnumKind<PassFailRunMode> RunMode { get; }

        /// <summary>The prompt\'s message (rich text).</summary>
        public StringKind Message { get; }

        public EnumKind<MessageBoxIcon> Icon { get; }

        /// <summary>An image the prompt shows, or null.</summary>
        public CustomKind<BlobHandle> ImageHandle { get; }

        public BoolKind DisplayCancel { get; }

        public BoolKind PlayAlertSound { get; }

        public BoolKind TimeoutEnabled { get; }

        public DoubleKind TimeoutSeconds { get; }

        /// <summary>The pass button\'s text, or empty for the standard one.</summary>
        public StringKind PassLabel { get; }

        /// <summary>The fail button\'s text, or empty for the standard one.</summary>
        public StringKind FailLabel { get; }

        /// <summary>
        /// The program run in Program mode; it passes when it ends normally with the expected
        /// output.
        /// </summary>
        public ShellStepKind ProgramStep { get; }

        /// <summary>The file read in TextFile mode (may hold variables).</summary>
        public StringKind TextFilePath { get; }

        public StringKind TextFileExpectedContents { get; }

        /// <summary>What the file held on the last run.</summary>
        public StringKind TextFileActualContents { get; }

        /// <summary>The verdict of the last run.</summary>
        public BoolKind PassedLastRun { get; }
    }
}
