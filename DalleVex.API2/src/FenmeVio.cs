/*
 * Connects to a running DalleVex.FenmeVio program over loopback .NET remoting, or starts one and
 * waits for it, then passes every IApplication call through to that program. The constructor
 * registers one TCP channel per application domain, then FindProgram looks for a program: it reads
 * the port from shared memory, or tries the two fixed API ports when that memory cannot be read,
 * and TryConnect checks each candidate with one remote call. If nothing answers, StartProgram
 * launches the exe with arguments from GetArguments and repeats FindProgram every 250 ms until it
 * gets an answer, a failed exit or StartTimeout. The static channelRegistered flag, guarded by
 * channelLock, is shared by all instances, and the proxy found is kept in _app.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Threading;

// The COM entry point of 005 (DalleVex.API3.FenmeVio_Application) is built on the same client.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("DalleVex.API3")]

namespace DalleVex.API
{
    /// <summary>
    /// The client end of the API, which FenmeVio_Application is built on: it finds the running program,
    /// or starts it, and hands on the program's <see cref="IApplication"/>. The program (Program.cs)
    /// publishes that object over .NET remoting on loopback under the object URI "DalleVex.FenmeVio",
    /// on <see cref="Telvirix500PortNumbers.TelviRix500ApiPortNumber"/> (the alternate port when that one
    /// is taken), and writes the port to the shared memory "Local\sharedMemoryAP_FenmeVio_PortNum" once
    /// it has loaded (0 while loading or after closing). Every IApplication call goes to the program.
    /// It is internal so that in the program's own parts, which import DalleVex.API and see this
    /// assembly, the name FenmeVio stays the namespace DalleVex.FenmeVio.
    /// </summary>
    internal sealed class FenmeVio : IApplication
    {
        /// <summary>
        /// Used both to build the exe file name beside this assembly and in the text of startup
        /// exceptions, so it must match the program's file name.
        /// </summary>
        internal const string ProgramName = "DalleVex.FenmeVio";
        /// <summary>
        /// Must equal the URI the program publishes its object under; TryConnect appends it as the
        /// path of every tcp URL it builds.
        /// </summary>
        internal const string ObjectUri = "DalleVex.FenmeVio";
        /// <summary>
        /// In Windows the Local\ prefix places the name in the session namespace, so only a program
        /// in the same session is seen here. A missing mapping throws FileNotFoundException, an
        /// IOException, which ReadPublishedPort turns into -1.
        /// </summary>
        private const string PortNotificationName = @"Local\sharedMemoryAP_FenmeVio_PortNum";

        /// <summary>
        /// How long a started program may take to load (device search, firmware check, licence)
        /// before the client gives up.
        /// </summary>
        internal static TimeSpan StartTimeout = TimeSpan.FromMinutes(3);

        /// <summary>
        /// Both fields are static: the first constructor that gets past RegisterChannel sets the
        /// flag, and all later instances, on any thread, skip the channel work.
        /// </summary>
        private static readonly object channelLock = new object();
        private static bool channelRegistered;

        /// <summary>
        /// Set once in the constructor and never null afterwards, because StartProgram either
        /// returns a connected IApplication or throws. It is never replaced, so this object stays
        /// bound to the program it first reached.
        /// </summary>
        private readonly IApplication _app;

        /// <summary>
        /// All public overloads lead to the private constructor. The defaults are no operating mode
        /// (the program's current mode is left as it is), firmware update allowed, and no extra
        /// command line.
        /// </summary>
        public FenmeVio() : this(null, true, null) { }
        public FenmeVio(bool updateFirmwareIfNecessary) : this(null, updateFirmwareIfNecessary, null) { }
        public FenmeVio(string cmdLine) : this(null, true, cmdLine) { }
        public FenmeVio(bool updateFirmwareIfNecessary, string cmdLine) : this(null, updateFirmwareIfNecessary, cmdLine) { }
        public FenmeVio(TelviRixOperatingMode mode) : this(mode, true, null) { }
        public FenmeVio(TelviRixOperatingMode mode, bool updateFirmwareIfNecessary) : this(mode, updateFirmwareIfNecessary, null) { }
        public FenmeVio(TelviRixOperatingMode mode, string cmdLine) : this(mode, true, cmdLine) { }
        public FenmeVio(TelviRixOperatingMode mode, bool updateFirmwareIfNecessary, string cmdLine)
            : this((TelviRixOperatingMode?)mode, updateFirmwareIfNecessary, cmdLine) { }

        /// <summary>
        /// A running program is used as it is: the firmware choice and the command line only apply
        /// when this client starts the program. The operating mode is set on either.
        /// </summary>
        private FenmeVio(TelviRixOperatingMode? mode, bool updateFirmwareIfNecessary, string cmdLine)
        {
            // Runs before any proxy is made, so the tcp URLs built by TryConnect have a channel to
            // carry calls, and the program's event callbacks have a listener here.
            RegisterChannel();
            // Because of ??, StartProgram and GetArguments run only when no loaded program
            // answered. A program that is running but still loading publishes 0, which also leads
            // to a start, and the new process then hands over to it as StartProgram describes.
            _app = FindProgram() ?? StartProgram(GetArguments(updateFirmwareIfNecessary, cmdLine));
            // The mode is applied after the connection on whichever program was reached, found or
            // started. It is a remote call, so any failure it raises comes out of the constructor
            // and no instance is made.
            if (mode.HasValue)
            {
                _app.OperatingMode = mode.Value;
            }
        }

        /// <summary>
        /// The program is started without UI prompts (it may be a background application for this
        /// client), and without a firmware update unless one is wanted.
        /// </summary>
        internal static string GetArguments(bool updateFirmwareIfNecessary, string cmdLine)
        {
            // "-NOSTART" always comes first. For example, GetArguments(false, "-x") gives
            // "-NOSTART -NO_FIRMWARE_UPDATE -x", and GetArguments(true, null) gives just
            // "-NOSTART".
            string args = "-NOSTART";
            if (!updateFirmwareIfNecessary)
            {
                args += " -NO_FIRMWARE_UPDATE";
            }
            // cmdLine is appended exactly as given, with no quoting, so any spaces or quotes in it
            // reach the program's own argument parsing unchanged. A null or empty cmdLine adds
            // nothing.
            if (!string.IsNullOrEmpty(cmdLine))
            {
                args += " " + cmdLine;
            }
            return args;
        }

        /// <summary>
        /// One TCP channel per application domain: it carries the calls to the program, and its
        /// loopback listener takes the program's event callbacks. A host that has its own TCP
        /// channel already (the program itself) keeps it.
        /// </summary>
        private static void RegisterChannel()
        {
            // The lock makes concurrent constructors register at most one channel. Under it, the
            // flag check and the scan of registered channels happen as one step with the
            // registration.
            lock (channelLock)
            {
                if (channelRegistered)
                {
                    return;
                }
                // Any TcpChannel already registered is reused whatever its settings, and the flag
                // then stops later calls from scanning the list again.
                foreach (IChannel channel in ChannelServices.RegisteredChannels)
                {
                    if (channel is TcpChannel)
                    {
                        channelRegistered = true;
                        return;
                    }
                }
                // Port 0 lets the system pick a free port, so the channel also listens for calls
                // coming back from the program. bindTo and rejectRemoteRequests keep that listener
                // on loopback and refuse connections from other machines.
                IDictionary properties = new Hashtable();
                properties["name"] = "FenmeVioClient";
                properties["port"] = 0;
                properties["bindTo"] = IPAddress.Loopback.ToString();
                properties["rejectRemoteRequests"] = true;
                // The Full filter level applies to the sink that receives the program's incoming
                // calls into this domain, so callbacks that carry types refused at the Low level
                // can still be deserialized here.
                var serverProvider = new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Full };
                ChannelServices.RegisterChannel(new TcpChannel(properties, new BinaryClientFormatterSinkProvider(), serverProvider), false);
                // Set only after RegisterChannel returns. If registration throws, the flag stays
                // false and the next constructor tries again.
                channelRegistered = true;
            }
        }

        /// <summary>
        /// The program that has loaded, or null. Where the port notification cannot be read (no
        /// program has made it, or the platform has no named shared memory) the two API ports are
        /// tried.
        /// </summary>
        private static IApplication FindProgram()
        {
            // Three results: above 0 means a loaded program published its port; below 0 means the
            // notification could not be read at all; 0 means a program exists but is loading or
            // has closed.
            int port = ReadPublishedPort();
            if (port > 0)
            {
                // A published port that does not answer gives null here; the fixed ports are not
                // tried in that case.
                return TryConnect(port);
            }
            if (port < 0)
            {
                // The primary port is tried first and the alternate only if the primary does not
                // answer; each attempt costs one remote call.
                return TryConnect(Telvirix500PortNumbers.TelviRix500ApiPortNumber)
                    ?? TryConnect(Telvirix500PortNumbers.TelviRix500ApiPortNumberAlternate);
            }
            // Port 0 gives null, so the constructor starts a program or StartProgram keeps polling
            // until the port turns positive.
            return null;
        }

        /// <summary>
        /// Starts the program that stands beside this assembly and waits until it has loaded. If a
        /// program is running already, the new process hands over to it and ends, and the wait goes
        /// on for the running one.
        /// </summary>
        private static IApplication StartProgram(string arguments)
        {
            // The exe must lie in the same directory as this assembly's file and be named
            // ProgramName plus ".exe".
            string exe = Path.Combine(Path.GetDirectoryName(typeof(FenmeVio).Assembly.Location), ProgramName + ".exe");
            // Checked before Process.Start so that a missing file surfaces as
            // StartupFailureInRemoting wrapping a FileNotFoundException, like the other startup
            // failures below.
            if (!File.Exists(exe))
            {
                throw ApiExtensions.MakeException(APError.StartupFailureInRemoting, new FileNotFoundException(exe, exe));
            }
            // UseShellExecute false runs the exe directly with the argument string. The using only
            // releases the process handle when the method leaves; the started program keeps
            // running.
            using (Process process = Process.Start(new ProcessStartInfo(exe, arguments) { UseShellExecute = false }))
            {
                // The deadline is computed once, in UTC, so local clock shifts do not stretch or
                // cut the wait. With the default three minutes that allows roughly 720 polls of
                // 250 ms, fewer when probes take time.
                DateTime giveUp = DateTime.UtcNow + StartTimeout;
                for (;;)
                {
                    // Each pass repeats the whole discovery, including the fallback ports when the
                    // notification is unreadable, so a program that hands over to an older running
                    // one is found too.
                    IApplication app = FindProgram();
                    if (app != null)
                    {
                        return app;
                    }
                    // An exit code of 0 is not treated as failure, because a process that hands
                    // over to a running program ends normally and the wait goes on. HasExited is
                    // tested first because ExitCode throws while the process is still running.
                    if (process.HasExited && process.ExitCode != 0)
                    {
                        throw ApiExtensions.MakeException(APError.StartupFailureInRemoting,
                            new InvalidOperationException(ProgramName + " exited with code " + process.ExitCode));
                    }
                    // Tested after the probe, so a program that answers just at the deadline is
                    // still accepted.
                    if (DateTime.UtcNow >= giveUp)
                    {
                        throw ApiExtensions.MakeException(APError.StartupFailureInRemoting, new TimeoutException(ProgramName));
                    }
                    // The 250 ms pause sets the polling rate for both the shared-memory read and
                    // the probe calls.
                    Thread.Sleep(250);
                }
            }
        }

        /// <summary>
        /// The port the program has published: above 0 once loaded, 0 while loading or after it
        /// closed, -1 where there is no notification to read.
        /// </summary>
        private static int ReadPublishedPort()
        {
            try
            {
                // Opens a read-only, 4-byte view at offset 0 and reads one Int32 in machine byte
                // order, which must match how the program writes the port.
                using (var map = MemoryMappedFile.OpenExisting(PortNotificationName, MemoryMappedFileRights.Read))
                using (var view = map.CreateViewAccessor(0, 4, MemoryMappedFileAccess.Read))
                {
                    return view.ReadInt32(0);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is PlatformNotSupportedException || ex is NotSupportedException)
            {
                return -1;
            }
        }

        /// <summary>
        /// The program's IApplication on the given loopback port, or null when nothing answers
        /// there: a proxy is made without a connection, so one call proves the program is there.
        /// </summary>
        internal static IApplication TryConnect(int port)
        {
            string url = "tcp://" + IPAddress.Loopback + ":" + port + "/" + ObjectUri;
            // Activator.GetObject returns a proxy without contacting the program, so even a dead
            // port yields a non-null object here.
            var app = (IApplication)Activator.GetObject(typeof(IApplication), url);
            try
            {
                // Reading IsDemoMode forces a real round trip; its value is thrown away. Only
                // remoting and socket failures mean nothing answered, and any other exception from
                // the program passes up to the caller.
                bool unused = app.IsDemoMode;
                return app;
            }
            catch (Exception ex) when (ex is RemotingException || ex is SocketException)
            {
                return null;
            }
        }

        /// <summary>
        /// Every member from here on is an explicit interface implementation that forwards to _app,
        /// so the members are reachable only through an IApplication reference. Nothing is cached
        /// here: each read or call is a remote round trip, and exceptions from the program pass
        /// through unchanged.
        /// </summary>
        String IApplication.ProjectFileName { get { return _app.ProjectFileName; } }
        Boolean IApplication.IsProjectModified { get { return _app.IsProjectModified; } }
        void IApplication.OpenProject(String fileName) { _app.OpenProject(fileName); }
        void IApplication.SaveProject(String fileName) { _app.SaveProject(fileName); }
        void IApplication.ShowMeasurement(string signalPath, string measurement) { _app.ShowMeasurement(signalPath, measurement); }
        void IApplication.ShowMeasurement(string signalPath, int measurement) { _app.ShowMeasurement(signalPath, measurement); }
        void IApplication.ShowMeasurement(int signalPath, int measurement) { _app.ShowMeasurement(signalPath, measurement); }
        void IApplication.ShowMeasurement(int signalPath, string measurement) { _app.ShowMeasurement(signalPath, measurement); }
        /// <summary>
        /// Whatever the program returns for object-valued members like Sequence is handed back as
        /// received; this class does not wrap it.
        /// </summary>
        ISequence IApplication.Sequence { get { return _app.Sequence; } }
        Boolean IApplication.Visible { get { return _app.Visible; } set { _app.Visible = value; } }
        void IApplication.Minimize() { _app.Minimize(); }
        void IApplication.Maximize() { _app.Maximize(); }
        void IApplication.Restore() { _app.Restore(); }
        Int32 IApplication.Width { get { return _app.Width; } set { _app.Width = value; } }
        Int32 IApplication.Height { get { return _app.Height; } set { _app.Height = value; } }
        Int32 IApplication.Left { get { return _app.Left; } set { _app.Left = value; } }
        Int32 IApplication.Top { get { return _app.Top; } set { _app.Top = value; } }
        /// <summary>
        /// After Exit the program ends, but _app keeps its URL and this object never reconnects, so
        /// later calls through it fail with remoting errors.
        /// </summary>
        void IApplication.Exit() { _app.Exit(); }
        Boolean IApplication.IsDemoMode { get { return _app.IsDemoMode; } }
        IVersionInfo IApplication.Version { get { return _app.Version; } }
        Double IApplication.InputSampleRate { get { return _app.InputSampleRate; } }
        Double IApplication.GetInputSampleRate(TelviRixInputSelection input) { return _app.GetInputSampleRate(input); }
        Double IApplication.OutputSampleRate { get { return _app.OutputSampleRate; } }
        Double[] IApplication.AnalogInputRange { get { return _app.AnalogInputRange; } }
        Boolean IApplication.SignalMonitorsEnabled { get { return _app.SignalMonitorsEnabled; } set { _app.SignalMonitorsEnabled = value; } }
        /// <summary>
        /// The Obsolete attribute does not change behaviour; the value is still read and written on
        /// the program.
        /// </summary>
        [Obsolete]
        Byte IApplication.AuxControlOutputValue { get { return _app.AuxControlOutputValue; } set { _app.AuxControlOutputValue = value; } }
        Int32 IApplication.ActiveSignalPathIndex { get { return _app.ActiveSignalPathIndex; } }
        String IApplication.ActiveSignalPathName { get { return _app.ActiveSignalPathName; } }
        MeasurementType IApplication.ActiveMeasurementType { get { return _app.ActiveMeasurementType; } }
        Int32 IApplication.ActiveMeasurementIndex { get { return _app.ActiveMeasurementIndex; } }
        String IApplication.ActiveMeasurementName { get { return _app.ActiveMeasurementName; } }
        IMeasurement IApplication.ActiveMeasurement { get { return _app.ActiveMeasurement; } }
        IProjectItemCollection IApplication.AttachedProjectItems { get { return _app.AttachedProjectItems; } }
        IAudibleSignalMonitor IApplication.AudibleSignalMonitor { get { return _app.AudibleSignalMonitor; } }
        IScopeSignalMonitorWindow IApplication.ScopeSignalMonitor { get { return _app.ScopeSignalMonitor; } }
        IFFTSpectrumSignalMonitorWindow IApplication.FftSpectrumSignalMonitor { get { return _app.FftSpectrumSignalMonitor; } }
        ISignalMetersWindow IApplication.SignalMeters { get { return _app.SignalMeters; } }
        IStatusBitsMonitor IApplication.StatusBitsMonitor { get { return _app.StatusBitsMonitor; } }
        IHdmiMonitor IApplication.HdmiAudioInfoFramesMonitor { get { return _app.HdmiAudioInfoFramesMonitor; } }
        IAuxControlMonitor IApplication.AuxControlMonitor { get { return _app.AuxControlMonitor; } }
        IBluetoothMonitor IApplication.BluetoothMonitor { get { return _app.BluetoothMonitor; } }
        IPdmMonitor IApplication.PdmMonitor { get { return _app.PdmMonitor; } }
        IPdm16Monitor IApplication.Pdm16Monitor { get { return _app.Pdm16Monitor; } }
        IDigitalSerialMonitor IApplication.DigitalSerialMonitor { get { return _app.DigitalSerialMonitor; } }
        IPsioMonitor IApplication.PsioMonitor { get { return _app.PsioMonitor; } }
        IBluetooth5Monitor IApplication.Bluetooth5Monitor { get { return _app.Bluetooth5Monitor; } }
        IAnalogOutputMonitor IApplication.AnalogOutputMonitor { get { return _app.AnalogOutputMonitor; } }
        /// <summary>
        /// The last exception is kept at _app's end, not in this object, and ClearLastException
        /// below clears it there.
        /// </summary>
        APException IApplication.LastException { get { return _app.LastException; } }
        void IApplication.ClearLastException() { _app.ClearLastException(); }
        IBluetoothSettings IApplication.BluetoothSettings { get { return _app.BluetoothSettings; } }
        void IApplication.CancelOperation() { _app.CancelOperation(); }
        IProjectSettings IApplication.ProjectSettings { get { return _app.ProjectSettings; } }
        void IApplication.CreateNewProject() { _app.CreateNewProject(); }
        ISignalPath IApplication.AddSignalPath() { return _app.AddSignalPath(); }
        void IApplication.DeleteSignalPath(int index) { _app.DeleteSignalPath(index); }
        void IApplication.DeleteSignalPath(String name) { _app.DeleteSignalPath(name); }
        IMeasurement IApplication.AddMeasurement(Int32 signalPathIndex, MeasurementType measurementType) { return _app.AddMeasurement(signalPathIndex, measurementType); }
        IMeasurement IApplication.AddMeasurement(String signalPathName, MeasurementType measurementType) { return _app.AddMeasurement(signalPathName, measurementType); }
        IMeasurement IApplication.AddMeasurement(Int32 signalPathIndex, String measurementName) { return _app.AddMeasurement(signalPathIndex, measurementName); }
        IMeasurement IApplication.AddMeasurement(String signalPathName, String measurementName) { return _app.AddMeasurement(signalPathName, measurementName); }
        IMeasurement IApplication.AddMeasurement(Int32 signalPathIndex, Int32 insertPosition, MeasurementType measurementType) { return _app.AddMeasurement(signalPathIndex, insertPosition, measurementType); }
        IMeasurement IApplication.AddMeasurement(String signalPathName, Int32 insertPosition, MeasurementType measurementType) { return _app.AddMeasurement(signalPathName, insertPosition, measurementType); }
        IMeasurement IApplication.AddMeasurement(Int32 signalPathIndex, Int32 insertPosition, String measurementName) { return _app.AddMeasurement(signalPathIndex, insertPosition, measurementName); }
        IMeasurement IApplication.AddMeasurement(String signalPathName, Int32 insertPosition, String measurementName) { return _app.AddMeasurement(signalPathName, insertPosition, measurementName); }
        String[] IApplication.GetAllMeasurementNames() { return _app.GetAllMeasurementNames(); }
        void IApplication.DeleteMeasurement(Int32 signalPathIndex, Int32 measurementIndex) { _app.DeleteMeasurement(signalPathIndex, measurementIndex); }
        void IApplication.DeleteMeasurement(Int32 signalPathIndex, String measurementName) { _app.DeleteMeasurement(signalPathIndex, measurementName); }
        void IApplication.DeleteMeasurement(String signalPathName, Int32 measurementIndex) { _app.DeleteMeasurement(signalPathName, measurementIndex); }
        void IApplication.DeleteMeasurement(String signalPathName, String measurementName) { _app.DeleteMeasurement(signalPathName, measurementName); }
        IGraph IApplication.AddResult(Int32 signalPathIndex, Int32 measurementIndex, MeasurementResultType resultType) { return _app.AddResult(signalPathIndex, measurementIndex, resultType); }
        IGraph IApplication.AddResult(Int32 signalPathIndex, Int32 measurementIndex, MeasurementResultType resultType, int inputIndex) { return _app.AddResult(signalPathIndex, measurementIndex, resultType, inputIndex); }
        IGraph IApplication.AddResult(Int32 signalPathIndex, String measurementName, MeasurementResultType resultType) { return _app.AddResult(signalPathIndex, measurementName, resultType); }
        IGraph IApplication.AddResult(Int32 signalPathIndex, String measurementName, MeasurementResultType resultType, int inputIndex) { return _app.AddResult(signalPathIndex, measurementName, resultType, inputIndex); }
        IGraph IApplication.AddResult(String signalPathName, Int32 measurementIndex, MeasurementResultType resultType) { return _app.AddResult(signalPathName, measurementIndex, resultType); }
        IGraph IApplication.AddResult(String signalPathName, Int32 measurementIndex, MeasurementResultType resultType, int inputIndex) { return _app.AddResult(signalPathName, measurementIndex, resultType, inputIndex); }
        IGraph IApplication.AddResult(String signalPathName, String measurementName, MeasurementResultType resultType) { return _app.AddResult(signalPathName, measurementName, resultType); }
        IGraph IApplication.AddResult(String signalPathName, String measurementName, MeasurementResultType resultType, int inputIndex) { return _app.AddResult(signalPathName, measurementName, resultType, inputIndex); }
        void IApplication.DeleteResult(Int32 signalPathIndex, Int32 measurementIndex, Int32 resultIndex) { _app.DeleteResult(signalPathIndex, measurementIndex, resultIndex); }
        void IApplication.DeleteResult(String signalPathName, String measurementName, String resultName) { _app.DeleteResult(signalPathName, measurementName, resultName); }
        void IApplication.DeleteResult(String signalPathName, String measurementName, Int32 resultIndex) { _app.DeleteResult(signalPathName, measurementName, resultIndex); }
        void IApplication.DeleteResult(Int32 signalPathIndex, String measurementName, Int32 resultIndex) { _app.DeleteResult(signalPathIndex, measurementName, resultIndex); }
        void IApplication.DeleteResult(Int32 signalPathIndex, String measurementName, String resultName) { _app.DeleteResult(signalPathIndex, measurementName, resultName); }
        void IApplication.DeleteResult(String signalPathName, Int32 measurementIndex, Int32 resultIndex) { _app.DeleteResult(signalPathName, measurementIndex, resultIndex); }
        void IApplication.DeleteResult(String signalPathName, Int32 measurementIndex, String resultName) { _app.DeleteResult(signalPathName, measurementIndex, resultName); }
        IStateChangeCollection IApplication.CreateStateChangeCollection() { return _app.CreateStateChangeCollection(); }
        void IApplication.DeleteUncheckedItems(Boolean deleteSignalPaths, Boolean deleteMeasurements, Boolean deleteResults, Boolean deleteSequenceSteps) { _app.DeleteUncheckedItems(deleteSignalPaths, deleteMeasurements, deleteResults, deleteSequenceSteps); }
        Boolean IApplication.NavigatorVisible { get { return _app.NavigatorVisible; } set { _app.NavigatorVisible = value; } }
        void IApplication.LockProject(String password, Boolean productionTest, Boolean showApplicationWindow) { _app.LockProject(password, productionTest, showApplicationWindow); }
        void IApplication.UnlockProject(String password) { _app.UnlockProject(password); }
        Boolean IApplication.IsProjectLocked { get { return _app.IsProjectLocked; } }
        void IApplication.CopySignalPathToClipboard(string signalPath) { _app.CopySignalPathToClipboard(signalPath); }
        void IApplication.CopySignalPathToClipboard(int signalPath) { _app.CopySignalPathToClipboard(signalPath); }
        void IApplication.CopyMeasurementToClipboard(string signalPath, string measurement) { _app.CopyMeasurementToClipboard(signalPath, measurement); }
        void IApplication.CopyMeasurementToClipboard(int signalPath, string measurement) { _app.CopyMeasurementToClipboard(signalPath, measurement); }
        void IApplication.CopyMeasurementToClipboard(string signalPath, int measurement) { _app.CopyMeasurementToClipboard(signalPath, measurement); }
        void IApplication.CopyMeasurementToClipboard(int signalPath, int measurement) { _app.CopyMeasurementToClipboard(signalPath, measurement); }
        void IApplication.PasteFromClipboard() { _app.PasteFromClipboard(); }
        /// <summary>
        /// The same property the constructor sets when a mode is passed; setting it here affects
        /// the connected program at once.
        /// </summary>
        TelviRixOperatingMode IApplication.OperatingMode { get { return _app.OperatingMode; } set { _app.OperatingMode = value; } }
        IBenchMode IApplication.BenchMode { get { return _app.BenchMode; } }
        String IApplication.DigitalInputStreamType { get { return _app.DigitalInputStreamType; } }
        String IApplication.DigitalInputStreamMetadata { get { return _app.DigitalInputStreamMetadata; } }
        /// <summary>
        /// Subscribing hands the delegate to the program through the channel registered in
        /// RegisterChannel, and callbacks arrive on that channel's listener, on one of its threads
        /// rather than the thread that subscribed.
        /// </summary>
        event ApplicationClosingEventHandler IApplication.AppClosing { add { _app.AppClosing += value; } remove { _app.AppClosing -= value; } }
        /// <summary>
        /// Suspend and resume are separate remote calls; nothing here pairs them, so a caller that
        /// suspends must resume through this or another client.
        /// </summary>
        void IApplication.SuspendProcessing() { _app.SuspendProcessing(); }
        void IApplication.ResumeProcessing() { _app.ResumeProcessing(); }
        bool IApplication.IsProcessingSuspended { get { return _app.IsProcessingSuspended; } }
        IVariables IApplication.Variables { get { return _app.Variables; } }
        IAPx1701 IApplication.TelviRix1701 { get { return _app.TelviRix1701; } }
        IAPx517Faults IApplication.TelviRix517Fault { get { return _app.TelviRix517Fault; } }
        IAPx516Faults IApplication.TelviRix516Fault { get { return _app.TelviRix516Fault; } }
        ISignalProcessing IApplication.SignalProcessing { get { return _app.SignalProcessing; } }
        string IApplication.AuthorizationMessage { get { return _app.AuthorizationMessage; } }
        string IApplication.ExpirationMessages { get { return _app.ExpirationMessages; } }
        /// <summary>
        /// The license file name is passed as a string and opened by the program's process, not by
        /// this client.
        /// </summary>
        void IApplication.ApplyLicenseFile(string licenseFileName) { _app.ApplyLicenseFile(licenseFileName); }
        ISignalPathSetup IApplication.SignalPathSetup { get { return _app.SignalPathSetup; } }
        /// <summary>
        /// Kept only to satisfy the interface; like the other members it forwards to _app without
        /// change.
        /// </summary>
        [Obsolete]
        IReferenceLevelsMeasurement IApplication.ReferenceLevels { get { return _app.ReferenceLevels; } }
        /// <summary>
        /// Each measurement accessor below is a single remote read; calling one twice makes two
        /// round trips and returns whatever the program gives each time.
        /// </summary>
        ILevelAndGainMeasurement IApplication.LevelAndGain { get { return _app.LevelAndGain; } }
        IThdNMeasurement IApplication.ThdN { get { return _app.ThdN; } }
        IFrequencyResponseMeasurement IApplication.FrequencyResponse { get { return _app.FrequencyResponse; } }
        ISignalToNoiseRatioMeasurement IApplication.SignalToNoiseRatio { get { return _app.SignalToNoiseRatio; } }
        ICrosstalkOneChannelDrivenMeasurement IApplication.CrosstalkOneChannelDriven { get { return _app.CrosstalkOneChannelDriven; } }
        ICrosstalkOneChannelUndrivenMeasurement IApplication.CrosstalkOneChannelUndriven { get { return _app.CrosstalkOneChannelUndriven; } }
        ICrosstalkCustomMeasurement IApplication.CrosstalkCustom { get { return _app.CrosstalkCustom; } }
        IInterchannelPhaseMeasurement IApplication.InterchannelPhase { get { return _app.InterchannelPhase; } }
        IDCLevelMeasurement IApplication.DCLevel { get { return _app.DCLevel; } }
        IContinuousSweepMeasurement IApplication.ContinuousSweep { get { return _app.ContinuousSweep; } }
        IBandpassFrequencySweepMeasurement IApplication.BandpassFrequencySweep { get { return _app.BandpassFrequencySweep; } }
        ISteppedFrequencySweepMeasurement IApplication.SteppedFrequencySweep { get { return _app.SteppedFrequencySweep; } }
        ISteppedLevelSweepMeasurement IApplication.SteppedLevelSweep { get { return _app.SteppedLevelSweep; } }
        IBandpassLevelSweepMeasurement IApplication.BandpassLevelSweep { get { return _app.BandpassLevelSweep; } }
        ISignalAnalyzerMeasurement IApplication.SignalAnalyzer { get { return _app.SignalAnalyzer; } }
        IMeasurementRecorderMeasurement IApplication.MeasurementRecorder { get { return _app.MeasurementRecorder; } }
        IMetadataRecorderMeasurement IApplication.MetadataRecorder { get { return _app.MetadataRecorder; } }
        IMultitoneAnalyzerMeasurement IApplication.MultitoneAnalyzer { get { return _app.MultitoneAnalyzer; } }
        IRegulatedFrequencySweepMeasurement IApplication.RegulatedFrequencySweep { get { return _app.RegulatedFrequencySweep; } }
        IMaxOutputMeasurement IApplication.MaxOutput { get { return _app.MaxOutput; } }
        IMaxOutputBurstMeasurement IApplication.MaxOutputBurst { get { return _app.MaxOutputBurst; } }
        ICmrrMeasurement IApplication.Cmrr { get { return _app.Cmrr; } }
        ICmrrIecMeasurement IApplication.CmrrIec { get { return _app.CmrrIec; } }
        INoiseMeasurement IApplication.Noise { get { return _app.Noise; } }
        IFrequencyMeasurement IApplication.Frequency { get { return _app.Frequency; } }
        IDigitalErrorRateMeasurement IApplication.DigitalErrorRate { get { return _app.DigitalErrorRate; } }
        IDynamicRangeMeasurement IApplication.DynamicRange { get { return _app.DynamicRange; } }
        IAcousticResponseMeasurement IApplication.AcousticResponse { get { return _app.AcousticResponse; } }
        IDimImdMeasurement IApplication.DimImd { get { return _app.DimImd; } }
        IImdMeasurement IApplication.Imd { get { return _app.Imd; } }
        IImdLevelSweepMeasurement IApplication.ImdLevelSweep { get { return _app.ImdLevelSweep; } }
        IDimLevelSweepMeasurement IApplication.DimLevelSweep { get { return _app.DimLevelSweep; } }
        IBandpassLevelMeasurement IApplication.BandpassLevel { get { return _app.BandpassLevel; } }
        IPassFailMeasurement IApplication.PassFail { get { return _app.PassFail; } }
        ISinadMeasurement IApplication.Sinad { get { return _app.Sinad; } }
        IQpeakNoiseMeasurement IApplication.QpeakNoise { get { return _app.QpeakNoise; } }
        INoiseRecorderMeasurement IApplication.NoiseRecorder { get { return _app.NoiseRecorder; } }
        IImdFrequencySweepMeasurement IApplication.ImdFrequencySweep { get { return _app.ImdFrequencySweep; } }
        ICrosstalkFrequencySweepOneChannelUndrivenMeasurement IApplication.CrosstalkFrequencySweepOneChannelUndriven { get { return _app.CrosstalkFrequencySweepOneChannelUndriven; } }
        ICrosstalkFrequencySweepOneChannelDrivenMeasurement IApplication.CrosstalkFrequencySweepOneChannelDriven { get { return _app.CrosstalkFrequencySweepOneChannelDriven; } }
        ICrosstalkFrequencySweepCustomMeasurement IApplication.CrosstalkFrequencySweepCustom { get { return _app.CrosstalkFrequencySweepCustom; } }
        IPsrMeasurement IApplication.Psr { get { return _app.Psr; } }
        IPsrSweepMeasurement IApplication.PsrSweep { get { return _app.PsrSweep; } }
        IPesqMeasurement IApplication.Pesq { get { return _app.Pesq; } }
        IPesqAverageMeasurement IApplication.PesqAverage { get { return _app.PesqAverage; } }
        IPolqaMeasurement IApplication.Polqa { get { return _app.Polqa; } }
        IPolqaAverageMeasurement IApplication.PolqaAverage { get { return _app.PolqaAverage; } }
        ICompareEncodedBitstreamMeasurement IApplication.CompareEncodedBitstream { get { return _app.CompareEncodedBitstream; } }
        IDcLevelSweepMeasurement IApplication.DcLevelSweep { get { return _app.DcLevelSweep; } }
        IVddRampMeasurement IApplication.VddRamp { get { return _app.VddRamp; } }
        IModulatedNoiseMeasurement IApplication.ModulatedNoise { get { return _app.ModulatedNoise; } }
        IImpedanceThieleSmallMeasurement IApplication.ImpedanceThieleSmall { get { return _app.ImpedanceThieleSmall; } }
        ILoudspeakerProductionTestMeasurement IApplication.LoudspeakerProductionTest { get { return _app.LoudspeakerProductionTest; } }
        IDcLevelDcxMeasurement IApplication.DcLevelDcx { get { return _app.DcLevelDcx; } }
        IResistanceDcxMeasurement IApplication.ResistanceDcx { get { return _app.ResistanceDcx; } }
        IJitterFrequencySweepMeasurement IApplication.JitterFrequencySweep { get { return _app.JitterFrequencySweep; } }
        IJitterLevelSweepMeasurement IApplication.JitterLevelSweep { get { return _app.JitterLevelSweep; } }
        ILevelRatioMeasurement IApplication.LevelRatio { get { return _app.LevelRatio; } }
        ISampleRateMeasurement IApplication.SampleRate { get { return _app.SampleRate; } }
        ITedsDataMeasurement IApplication.TedsData { get { return _app.TedsData; } }
        ISignalAcquisitionMeasurement IApplication.SignalAcquisition { get { return _app.SignalAcquisition; } }
        IDutDelayMeasurement IApplication.DutDelay { get { return _app.DutDelay; } }
        ITransferFunctionMeasurement IApplication.TransferFunction { get { return _app.TransferFunction; } }
        IAnsiS322ImdFrequencySweepMeasurement IApplication.AnsiS322ImdFrequencySweep { get { return _app.AnsiS322ImdFrequencySweep; } }
        IIec60118ImdFrequencySweepMeasurement IApplication.Iec60118ImdFrequencySweep { get { return _app.Iec60118ImdFrequencySweep; } }
        IDelayCalibrationMeasurement IApplication.DelayCalibration { get { return _app.DelayCalibration; } }
        /// <summary>
        /// The last forwarding member; members added to IApplication need a matching forward here,
        /// or this class no longer builds.
        /// </summary>
        IDelayChirpCalibrationMeasurement IApplication.DelayChirpCalibration { get { return _app.DelayChirpCalibration; } }
    }
}
