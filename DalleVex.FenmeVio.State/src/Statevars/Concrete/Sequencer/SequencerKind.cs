using System;
using System.ComponentModel;
using System.Linq;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The device the operator chose for a Bluetooth step: its address, profile and pairing.</summary>
    public interface ISelectedBluetoothDeviceInfo
    {
        string Addr { get; }

        BluetoothConnectProfile? Profile { get; }

        bool ForcePairing { get; }

        bool PinRequired { get; }

        string Pin { get; }
    }

    /// <summary>A text a handler gives back.</summary>
    public class StringEventArgs : EventArgs
    {
        public string StringValue { get; set; }
    }

    /// <summary>
    /// The sequence of the project: the steps before and after the measurements, its properties,
    /// the production test settings (message, banner, application window), the table the results
    /// are appended to, and the state of a run.
    /// </summary>
    public partial class SequencerKind : ContainerKind
    {
        public SequencerKind()
            : base("Sequencer")
        {
            PreSequenceSteps = Add(new SequenceStepCollectionKind("PreSequenceSteps"));
            PostSequenceSteps = Add(new SequenceStepCollectionKind("PostSequenceSteps"));
            SequenceProperties = Add(new SequencePropertiesKind());
            ProductionTestMode = Add(new BoolKind("ProductionTestMode"));
            ShowAppWindow = Add(new BoolKind("ShowAppWindow", true));
            ProductionTestMessage = Add(new StringKind("ProductionTestMessage"));
            ProductionTestBannerImageHandle = Add(new CustomKind<BlobHandle>("ProductionTestBannerImageHandle"));
            AppendDataToTable = Add(new CheckedStateKind(false));
            AppendDataFileName = Add(new StringKind("AppendDataFileName"));
            SequenceRunning = AddTransient(new BoolKind("SequenceRunning"));
            StartTime = AddTransient(new CustomKind<DateTime>("StartTime", DateTime.MinValue));
            ExecTime = AddTransient(new CustomKind<TimeSpan>("ExecTime", TimeSpan.Zero));
            AddDeclaredChildren();
        }

        /// <summary>Asks the program to connect the ASIO device before a run; cancelling stops the run.</summary>
        public static event CancelEventHandler OnConnectAsioDevice;

        /// <summary>Asks the program for the address of the Bluetooth device under test.</summary>
        public static event EventHandler<StringEventArgs> OnRequestBluetoothDeviceAddress;

        /// <summary>Asks the program to let the operator choose a Bluetooth device.</summary>
        public static event Action<SelectBluetoothDeviceEventArgs> OnSelectBluetoothDevice;

        /// <summary>The table results are appended to unless the user chose another file.</summary>
        public static string DefaultAppendedDataPath
        {
            get { return System.IO.Path.Combine(FilePath.GetApplicationDataPath(string.Empty), "AppendedData.csv"); }
        }

        public SequenceStepCollectionKind PreSequenceSteps { get; }

        public SequenceStepCollectionKind PostSequenceSteps { get; }

        public SequencePropertiesKind SequenceProperties { get; }

        /// <summary>Whether a locked project runs as a production test.</summary>
        public BoolKind ProductionTestMode { get; }

        /// <summary>Whether the application window shows during a production test.</summary>
        public BoolKind ShowAppWindow { get; }

        public StringKind ProductionTestMessage { get; }

        public CustomKind<BlobHandle> ProductionTestBannerImageHandle { get; }

        /// <summary>Whether each run's results are appended to a table file.</summary>
        public CheckedStateKind AppendDataToTable { get; }

        public StringKind AppendDataFileName { get; }

        public BoolKind SequenceRunning { get; }

        /// <summary>When the last run started.</summary>
        public CustomKind<DateTime> StartTime { get; }

        /// <summary>How long the last run took.</summary>
        public CustomKind<TimeSpan> ExecTime { get; }

        /// <summary>Whether the last run passed.</summary>
        public bool Passed { get; private set; }

        public event Action<bool> SequenceStarting;

        public event Action<SequenceStoppingInfo, MeasurementProgressEventHandler> SequenceStopping;

        public event EventHandler<StepEventArgs> PreExecutingSequenceStep;

        public event EventHandler<PostStepEventArgs> PostExecutingSequenceStep;

        /// <summary>Whether the sequence group has a checked measurement (other than a signal path setup) in a checked signal path.</summary>
        public bool HasCheckedMeasurements(int groupIndex)
        {
            CoronaKind root = FindAncestor<CoronaKind>();
            if (root == null)
                return false;
            return root.SignalPaths.Items.Any(sp => sp.CheckedState.IsChecked(groupIndex)
                && sp.Contexts.Items.Any(c => !(c is SignalPathSetupContext) && c.CheckedState.IsChecked(groupIndex)));
        }

        /// <summary>The text that says how a run ended.</summary>
        public string ComposeStatusMessage(SequenceCompletedStatus status)
        {
            switch (status)
            {
                case SequenceCompletedStatus.Completed:
                    return ResourceService.GetString(Passed ? ResourceString.Pass : ResourceString.Fail);
                default:
                    return ResourceService.GetString(status);
            }
        }

        /// <summary>The arguments of <see cref="OnSelectBluetoothDevice"/>.</summary>
        public class SelectBluetoothDeviceEventArgs : EventArgs
        {
            public SelectBluetoothDeviceEventArgs(BTAddr currentAddr)
            {
                CurrentAddr = currentAddr;
            }

            /// <summary>The device chosen so far, or null.</summary>
            public BTAddr CurrentAddr { get; }

            /// <summary>The operator's choice, or null when cancelled.</summary>
            public ISelectedBluetoothDeviceInfo SelectedDeviceInfo { get; set; }
        }
    }
}
