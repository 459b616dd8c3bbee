using DalleVex.API;
using DalleVex.AppServices;
using DalleVex.AppServices.InternalAPI;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Common;
using DalleVex.Common.Controls;
using DalleVex.Common.Remoting;
using DalleVex.Compute;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Om.Csm;
using DalleVex.UiServices;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio
{
    public static class Program
    {
        #region Native Methods

        [DllImport("User32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("User32.dll")]
        private static extern bool UpdateWindow(IntPtr hWnd);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern bool IsIconic(IntPtr hWnd);

        #endregion Native Methods

        #region Constants

        private const int SW_SHOWNORMAL = 1;
        private const int SW_MAXIMIZE = 3;
        private const int SW_RESTORE = 9;

        private const string ProjectFileExtension = ".approj";
        private const string ProjectFileProgrammaticIdentifierRoot = "FenmeVio.ProjectFile";

        #endregion Constants

        #region Fields

        /// <summary>Memory shared between multiple instances to tell them about each other.</summary>
        static DalleVex.Core.MemoryMappedFile sharedMemory;
        static DalleVex.Core.MemoryMappedFile sharedMemoryForStartupNotification;
        static DalleVex.Core.MemoryMappedFile sharedMemoryVersion;

        /// <summary>Used by Program.Main and the event handlers.</summary>
        private static UserModel.UserModel _userModelInstance;

        /// <summary>Used to maintain a static reference to the mutex.</summary>
        private static Mutex mutex;

        /// <summary>Sent to the other instance of the app to tell it to open, or open and run, a project</summary>
        internal enum COPYDATASTRUCT_ID
        {
            CDSID_OPEN = 0,
            CDSID_OPENANDRUN = 1
        }

        private static System.Windows.Forms.Timer messageTimer;

        [StructLayout(LayoutKind.Sequential)]
        private struct PeekMsg
        {
            public IntPtr hWnd;
            public uint message;
            public IntPtr wParam;
            public IntPtr lParam;
            public uint time;
            public Point pt;
        }

        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        private static extern bool PeekMessage(out PeekMsg msg, IntPtr hWnd, uint messageFilterMin, uint messageFilterMax, uint wRemoveMsg);

        /// <summary>
        /// The form displayed on the screen.
        /// </summary>
        private static System.Windows.Forms.Form CurrentMainForm;

        private static void GCTimerCallback(object state)
        {
        }

        #endregion Fields

        #region Event Handlers

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            ShowThreadExceptionDialog((Exception)e.ExceptionObject);
        }
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ShowThreadExceptionDialog(e.Exception);
            System.Windows.Forms.Application.Exit();
        }

        private static void ShowThreadExceptionDialog(Exception e)
        {
            string errorMsg = "An application error occurred. Please contact the DalleVex Tech Support with the following information:\n\n";
            errorMsg = errorMsg + e.Message + "\n\nStack Trace:\n" + e.StackTrace;
            MessageBox.Show(errorMsg, "Unhandled exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion Event Handlers

        private static bool CheckOpenTcpPort(int port)
        {
            bool bOpen = true;

            // Evaluate current system tcp connections. This is the same information provided
            // by the netstat command line application, just in .Net strongly-typed object
            // form.  We will look through the list, and if the port we would like to use
            // is occupied, we will set bOpen to false.
            IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
            TcpConnectionInformation[] tcpConnInfoArray = ipGlobalProperties.GetActiveTcpConnections();
			IPEndPoint[] tcpListeners = ipGlobalProperties.GetActiveTcpListeners();

            if (port == 0)
            {
                // first entry in the list is my bind to port
                foreach (IChannel channel in ChannelServices.RegisteredChannels)
                {
					TcpChannel tch = (TcpChannel)channel;
					string port1 = GetRegisteredChannelPort(tch);
					return CheckOpenTcpPort(Convert.ToInt32(port1));
                }
            }
            else
            {
				//check listeners
				foreach (IPEndPoint endpoint in tcpListeners)
				{
					if (endpoint.Port == port)
					{
						bOpen = false;
						return bOpen;
					}
				}
				//check connections
                foreach (TcpConnectionInformation info in tcpConnInfoArray)
                {
					if (info.LocalEndPoint.Port == port)
					{
						bOpen = false;
						break;
					}
                }
            }

            return bOpen;
        }

        private static string GetRegisteredChannelPort(TcpChannel chan)
        {
            ChannelDataStore ds = (ChannelDataStore)chan.ChannelData;
            string[] urls = ds.ChannelUris;
            string chanUrl = urls[0]; //single channel
            return chanUrl.Substring(chanUrl.LastIndexOf(":") + 1);
        }

        private static int InitializeRemotingChannelForApplication()
        {
            // Remote clients connect to the Remoting Server using the object URI defined 
            // here. Clients of this application must use tcp://localhost:[2264]/TelviRixServer as
            // the connection Uri. Clients of this application can obtain a proxy reference to
            // any object marshalled in by using this Uri

            // First, we're going to check to see if the application server may have been
            // configured using an App.config file.

            // Configuration file name for the startup app server
            string configFile = "RemotingServer." + Utility.ApplicationFileName + ".config";

            // Here is the Configure code.
            // Note: We use the configuration file if there was just one instance of the application
            // running when the Mutex.WaitOne returned.  Only the startup instance of this app will
            // have a useable Config file.
            RemotingException registrationException = null;
            bool registrationSucceeded = false;
            int portNum = 2264;

            if (!CheckOpenTcpPort(portNum)) //host application is already running on this machine
            {
                portNum = 2265; //start another
                if (!CheckOpenTcpPort(portNum))
                {
                    // internal error
                    ErrorService.ReportError(ApiExtensions.MakeException(APError.CantOpenSecondProcess), false);
                    return -1;
                }
            }

            try
            {
                do
                {
                    // Try the TCP registration a few times (in case it needs time to clean up).
                    for (int i = 0; i < 6 && registrationSucceeded == false; i++)
                    {
                        try
                        {
                            registrationException = null;
                            if (portNum == 2264
                                && !string.IsNullOrEmpty(configFile)
                                && System.IO.File.Exists(configFile))
                            {
                                // This is a startup instance - use configuration file
                                RemotingConfiguration.Configure(configFile, false);
                            }
                            else
                            {
                                // Construct a TCP channel on the selected port.
                                IDictionary properties = new Hashtable();
                                properties["port"] = portNum;
                                properties["rejectRemoteRequests"] = true;
                                properties["bindTo"] = IPAddress.Loopback.ToString();

                                BinaryServerFormatterSinkProvider binaryProvider = new BinaryServerFormatterSinkProvider();
                                binaryProvider.TypeFilterLevel = TypeFilterLevel.Full;

                                // Now set up our custom tracking server sink
                                ArrayList customData = new ArrayList();
                                SinkProviderData customTrackingData = new SinkProviderData("customData");
                                SinkProviderData trackingConfigNode = new SinkProviderData("trackingServerSinkCall");
                                trackingConfigNode.Properties["name"] = "DalleVex.FenmeVio.Services.RemoteTracking";
                                customTrackingData.Children.Add(trackingConfigNode);
                                customData.Add(customTrackingData);

                                // custom sink name
                                properties["apCustomSinkType"] = "DalleVex.Common.Remoting.TrackingServerSink";
                                properties["name"] = "TelviRixServer";
                                binaryProvider.Next = new CustomServerSinkProvider(properties, customData);

                                TcpChannel chanTmp = new TcpChannel(properties, null, binaryProvider);
                                ChannelServices.RegisterChannel(chanTmp, false);
                            }

                            registrationSucceeded = true;
                            return portNum;
                        }
                        catch (RemotingException e)
                        {
                            registrationException = e;
                        }
                    }

                } while (registrationSucceeded == false && registrationException == null);
            }
            catch (SocketException e)
            {
                ErrorService.ReportError(ApiExtensions.MakeException(APError.CantOpenSecondProcess, e), false);
            }

            if (registrationSucceeded == false)
            {
                if (registrationException != null)
                {
                    ErrorService.ReportError(ApiExtensions.MakeException(APError.CantOpenSecondProcess, registrationException), false);
                }
                else
                {
                    ErrorService.ReportError(APError.RemotingInitializationError, false);
                }
            }
            return -1;
        }

        /// <summary>
        /// This is the main entry point for the application. The message loop for
        /// the first instance of the application is started here.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            try
            {
                System.Windows.Forms.Application.EnableVisualStyles();
                System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
                System.Windows.Forms.Application.DoEvents();

                // bail out if there were command line errors
                string strCmdError = CommandLine.ErrorMessages;
                if (!string.IsNullOrEmpty(strCmdError))
                {
                    MessageBox.Show(strCmdError, Resources.CommandLineErrors);
                    return;
                }

                DeviceOptions deviceOptions = GetDeviceOptions();
                Components.SplashViewModel splashVM = new Components.SplashViewModel();

                // First, do some initialization that we'd do whether this is the
                // first instance of the program or not
                InitializeEnvironment();

                bool bSecondInst = CommandLine.ParameterExists(CommandLineOption.SECONDINST);
                string mutexSuffix = bSecondInst ? "2" : "";
                int retries = 0;

                for (; ; )
                {
                    #region MutexRegion

                    // Setup a named Mutex - the application can only be
                    // started once on the machine.
                    bool createdNew;
                    string mutexName = @"Local\" + Assembly.GetExecutingAssembly().GetName().Name + mutexSuffix;
                    mutex = new Mutex(false, mutexName, out createdNew);
                    NotifyIcon icon = null;

                    if (createdNew && mutex.WaitOne())
                    {
                        // This is the first instance of the program
                        try
                        {
                        sharedMemory = DalleVex.Core.MemoryMappedFile.Create(@"Local\sharedMemoryAP_FenmeVio" + mutexSuffix, DalleVex.Core.MemoryMappedFile.FileAccess.ReadWrite, 8);
                        sharedMemoryForStartupNotification = DalleVex.Core.MemoryMappedFile.Create(@"Local\sharedMemoryAP_FenmeVio_PortNum" + mutexSuffix, DalleVex.Core.MemoryMappedFile.FileAccess.ReadWrite, 4);
                        sharedMemoryVersion = DalleVex.Core.MemoryMappedFile.Create(@"Local\sharedMemoryAP_FenmeVio_Version" + mutexSuffix, DalleVex.Core.MemoryMappedFile.FileAccess.ReadWrite, 16);

                            if (!CommandLine.ParameterExists(CommandLineOption.NOSTART))
                            {
                                Splasher.Show(splashVM);

                            }
                            else
                            {
                                // show an app icon in the system tray that we can use to
                                // shut down this instance of the app
                                icon = new NotifyIcon(new System.ComponentModel.Container());
                                icon.ContextMenuStrip = new ContextMenuStrip();
                                icon.Icon = StaticResources.AppIcon;
                                icon.Text = Resources.ApplicationTitle;
                                icon.Visible = true;
                                Splasher.Show(icon, splashVM);
                            }

                            #region Init UserModel / API / HW

                            if (CommandLine.ParameterExists(CommandLineOption.HELPCONTEXT))
                            {
                                HelpContextProvider.ShowHelpToolEnabled = true;
                            }

                            TelviRixOperatingMode? operatingMode = null;
                            if (CommandLine.ParameterExists(CommandLineOption.ADVANCED))
                            {
                                operatingMode = TelviRixOperatingMode.Advanced;
                            }
                            if (CommandLine.ParameterExists(CommandLineOption.BASIC))
                            {
                                operatingMode = TelviRixOperatingMode.Basic;
                            }
                            if (operatingMode.HasValue)
                            {
                                SystemPreferences.Instance.StorePreference("OperatingMode", operatingMode.Value.ToString(),PreferencesType.Application); 
                            }

                            InitializeEnvironmentPaths();

                            VerifyFileAssociations();

                            Thread.CurrentThread.Priority = ThreadPriority.Normal;
                            Thread.CurrentThread.Name = "ProgramMainThread";

                            int portNum = InitializeRemotingChannelForApplication();
                            if (portNum < 0)
                            {
                                // error - unable to connect (error already reported)
                                throw ApiExtensions.MakeException(APError.RemotingInitializationError);
                            }

                            // create and verify that we can connect to a valid device
                            MainForm mainForm = CreateMainForm(deviceOptions, portNum, bSecondInst);
                            if (mainForm == null) { return; }
                            #endregion

                            // start running WindowsForms Message pump
                            System.Windows.Forms.Application.Run(mainForm);

                            // now shutdown app after Run ends
                            ShutdownApp(_userModelInstance);

                            break;
                        }
                        finally
                        {
                            mutex.ReleaseMutex();
                        }
                    }
                    else
                    {
                        try
                        {
                            // This is an already running instance of the program
                            // Tell the other instance to show itself
                            IntPtr hWndPreviousInst;
                            while ((hWndPreviousInst = DalleVex.Core.MemoryMappedFile.ReadIntPtrFromSharedMemory(@"Local\sharedMemoryAP_FenmeVio" + mutexSuffix)) == IntPtr.Zero)
                            {
                                Thread.Sleep(250);
                            } 

                            if (hWndPreviousInst != IntPtr.Zero)
                            {
                                // restore them if minimized, maximize if maximized, otherwise just restore
                                if (IsIconic(hWndPreviousInst))
                                {
                                    ShowWindow(hWndPreviousInst, SW_SHOWNORMAL);
                                }
                                else if ((Win32ImportMethods.GetWindowLong(hWndPreviousInst, Win32ImportMethods.GWL_STYLE) &
                                          Win32ImportMethods.WS_MAXIMIZE) == Win32ImportMethods.WS_MAXIMIZE)
                                {
                                    ShowWindow(hWndPreviousInst, SW_MAXIMIZE);
                                }
                                else
                                {
                                    ShowWindow(hWndPreviousInst, SW_RESTORE);
                                }

                                // force them to display and activate it
                                Win32ImportMethods.SetForegroundWindow(hWndPreviousInst);
                                UpdateWindow(hWndPreviousInst);

                                if (CommandLine.StartupProject.Length > 0)
                                {
                                    Win32ImportMethods.COPYDATASTRUCT dataToSend = new Win32ImportMethods.COPYDATASTRUCT()
                                    {
                                        dwData = CommandLine.ParameterExists(CommandLineOption.RUN) ? (IntPtr)(int)COPYDATASTRUCT_ID.CDSID_OPENANDRUN : (IntPtr)(int)COPYDATASTRUCT_ID.CDSID_OPEN,
                                        cbData = CommandLine.StartupProject.Length * 2 + 2,
                                        lpData = Marshal.StringToHGlobalAuto(CommandLine.StartupProject),
                                    };

                                    // Allocate the required memory and copy the COPYDATASTRUCT structure
                                    // into it. The memory block has to be released later.
                                    IntPtr rawDataToSend = Marshal.AllocCoTaskMem(Marshal.SizeOf(dataToSend));
                                    Marshal.StructureToPtr(dataToSend, rawDataToSend, false);

                                    // Actually send the WM_COPYDATA message to the other instance
                                    Win32ImportMethods.SendMessage(hWndPreviousInst, Win32ImportMethods.WM_COPYDATA, IntPtr.Zero, rawDataToSend);

                                    // Release the unmanaged memory block allocated above.
                                    Marshal.FreeCoTaskMem(rawDataToSend);
                                }
                            }
                            break;
                        }
                        catch (Exception ex)
                        {
                            // Try to recover from an exception thrown during the window message marshaling process, which
                            // can leave the mutex state corrupted. When a startup exception is caught, we recreate the mutex and then
                            // start looking for the instance again.
                            if (retries < 3)
                            {
                                mutex.Close();
                                ++retries;
                            }
                            else
                            {
                                APException apex = ex as APException;
                                ErrorService.ReportError(apex ?? ApiExtensions.MakeException(APError.InternalAPIError, ex), CommandLine.ParameterExists(CommandLineOption.NOSTART));
                                break;
                            }
                        }
                    }
                    #endregion


                }
                GC.KeepAlive(mutex); // keep the mutex from being collected before this point
                if (mutex != null)
                {
                    mutex.Close();
                }
            }
            catch (Exception e)
            {
                APException apex = e as APException;
                ErrorService.ReportError(apex ?? ApiExtensions.MakeException(APError.InternalAPIError, e), InvokeServices.IsInitialized == false && CommandLine.ParameterExists(CommandLineOption.NOSTART));
            }
        }

        #region Initialization

        private static MainForm CreateMainForm(DeviceOptions deviceOptions, int portNum, bool secondInst)
        {
            #region Init UserModel
            TelviRixHostApplication app = new TelviRixHostApplication(Splasher.Window);
            _userModelInstance = app.UserModelInst;

            // Delete the clipboard temp file
            MaybeDeleteClipboardFile();

            // We need to create this ASAP because some control command constructors (like the Switcher) actually
            // launch tasks well before the main form is created
            InstanceMgr.InitStaticMethods();

            bool connected = false;
            InvokeServices.DoInvoke(() =>
            {
                connected = ConnectToHwOrDemo(deviceOptions, secondInst);
            });

            if (!connected)
            {
                return null;
            }
            #endregion

            #region Bail out early for DllAdvisor command line option
            if (CommandLine.ParameterExists(CommandLineOption.DLLADVISOR))
            {
                return null;
            }
            #endregion

            // Limit CBLAS multithreading
            if (!CommandLine.ParameterExists(CommandLineOption.MKL_MULTITHREADING))
            {
                DalleVex.Compute.CBLASNative.MKL_Set_Num_Threads(1);
            }

            #region Check for lost hardware connection
            if (HardwareConnectionLost())
            {
                return null;
            }
            #endregion

            #region Create the MainForm
            // Expose the API
            IApplication fenmevio = _userModelInstance.TelviRix;
            RemotingServices.Marshal((MarshalByRefObject)fenmevio, "DalleVex.FenmeVio");

            // Create the application form
            HelpContextProvider.HwModel = _userModelInstance.Model;

            MainForm mainForm = app.StartUi(portNum) as MainForm;
            if (mainForm != null)
            {
                mainForm.HandleCreated += Form_HandleCreated;
                mainForm.FormClosed += Form_FormClosed;
                mainForm.LoadComplete += main_LoadComplete;
                InvokeServices.SetInvokerControl(mainForm);
            }
            #endregion

            #region Load Add-ins
            try
            {
                // Load addins and their ribbon buttons
                InstanceMgr.LoadAddins();
            }
            catch (Exception e)
            {
                APException apex = e as APException;
                ErrorService.ReportError(apex ?? ApiExtensions.MakeException(APError.AddinLoadError, e), CommandLine.ParameterExists(CommandLineOption.NOSTART));
                return null;
            }

            // check for custom processing
            if (!string.IsNullOrEmpty(FenmeVio.State.Statebase.Statevars.Concrete.Results.CustomProcessingManager.Exceptions))
            {
                ErrorService.ReportWarning(ApiExtensions.MakeException(APError.ErrorInCustomProcessingPath,
                    new Exception(FenmeVio.State.Statebase.Statevars.Concrete.Results.CustomProcessingManager.Exceptions)));
            }

            #endregion

            // onIdle won't fire if main form isn't in the foreground
            if (!CommandLine.ParameterExists(CommandLineOption.NOSTART) && mainForm != null)
            {
                mainForm.BringToFront();
            }

            _userModelInstance.OnSystemWarning += OnSystemWarning;

            // create an idle event handler
            System.Windows.Forms.Application.Idle += Application_Idle;
            return mainForm;
        }

        /// <summary>
        /// Negotiate connecting to hardware, and, if applicable, prompting user to start Demo mode or to
        /// upgrade boot zero.
        /// </summary>
        /// <returns>True on success.  False if the application should exit.</returns>
        private static bool ConnectToHwOrDemo(DeviceOptions deviceOptions, bool secondInst)
        {
            bool bRetry;
            if (CommandLine.ParameterExists(CommandLineOption.FORCE_DEMO))
            {
                Splasher.SetStatus(ResourceService.GetString(ResourceString.Search));
                deviceOptions.DemoModel = CommandLine.GetDemoModeHw(out deviceOptions.DemoSolexVersion);
                deviceOptions.IsDemoMode = true;
                var authStatus = FinishConnect(deviceOptions);
                return authStatus.IsLicenseValid;
            }
            else
            {
                bool bHasTriedBootZero = false;
                bRetry = true;
                int prevSearchAttempts = 0;
                IAPxDeviceInfo[] devices;
                do
                {
                    #region Main Loop

                    Splasher.SetStatus(ResourceService.GetString(ResourceString.SearchingForDevices));
                    devices = _userModelInstance.EnumerateDevices();

                    if (devices.Length == 0 || (secondInst && devices.Length < 2) )
                    {
                        #region Nothing found
                        if (CommandLine.ParameterExists(CommandLineOption.NOSTART) || CommandLine.ParameterExists(CommandLineOption.LINE_IN)
                            || CommandLine.ParameterExists(CommandLineOption.DLLADVISOR))
                        {
                            Splasher.SetStatus(ResourceService.GetString(ResourceString.Search));
                            deviceOptions.DemoModel = CommandLine.GetDemoModeHw(out deviceOptions.DemoSolexVersion);
                            deviceOptions.IsDemoMode = true;

                            var authStatus = FinishConnect(deviceOptions);

                            if (!authStatus.IsLicenseValid)
                            {
                                return false;
                            }

                            bRetry = false;
                        }
                        else if (++prevSearchAttempts < 10)
                        {
                            // try a few more times - sometimes hardware scan fails at startup
                            System.Threading.Thread.Sleep(500);
                        }
                        else
                        {
                            DemoPromptResult result = ShowDemoModePrompt(_userModelInstance, Splasher.Window, deviceOptions);

                            if (result == DemoPromptResult.ExitApplication)
                            {
                                return false;
                            }

                            if (result == DemoPromptResult.StartDemoMode)
                            {
                                bRetry = false;
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        #region Devices available
                        IAPxDeviceInfo dev = (secondInst && devices.Length >= 2) ? devices[1] : devices[0];
                        Splasher.SetStatus(ResourceService.GetString(ResourceString.Start));

                        try
                        {
                            if (!_userModelInstance.ConnectToDevice(dev, !CommandLine.ParameterExists(CommandLineOption.NO_FIRMWARE_UPDATE)))
                            {
                                // In DLL advisor mode, if the firmware doesn't match what we want to see, open the firmware pane
                                // (but unlike below, do not attempt to download boot zero)
                                if (CommandLine.ParameterExists(CommandLineOption.DLLADVISOR))
                                {
                                    Splasher.DownloadFirmware(false);
                                    return false;
                                }

								if (CommandLine.ParameterExists(CommandLineOption.NOSTART) && !CommandLine.ParameterExists(CommandLineOption.BOOTZERO))
                                {
                                    // We failed to negotiate a valid connection using the preferred firmware; invalid connections are not
                                    // sent back to the caller.
                                    // Further, when UI is suppressed, we cannot simply prompt, as we might be a background application
                                    throw new APException(ResourceService.GetString(APError.OldFirmwareError), APError.OldFirmwareError);
                                }
								// Prompt user to download the latest firmware since the current version of the firmware they have
								// is not supported
								if( !Splasher.DownloadFirmware(false))
								{
									return false;
								}
                            }
                        
                            if (!bHasTriedBootZero &&
                                CommandLine.ParameterExists(CommandLineOption.BOOTZERO) &&
                                !CommandLine.ParameterExists(CommandLineOption.NOSTART) &&
                                MessageBox.Show(Resources.UpgradeBootZeroMessage, Resources.UpgradeBootZeroTitle,
                                      MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                // Give the user an opportunity to jump into boot zero - for example, if we're running
                                // a unit that needs it for diagnostic purposes
                                Splasher.DownloadFirmware(true);
                                bHasTriedBootZero = true;
                                continue;
                            }

                            TelviRixInstrumentStatus authStatus = FinishConnect(deviceOptions);

                            // If there is a license err, then we need to prompt
                            if (!string.IsNullOrEmpty(authStatus.LicenseMessage) || !authStatus.IsLicenseValid)
                            {
                                if (!CommandLine.ParameterExists(CommandLineOption.NOSTART))
                                {
                                    switch (ShowDemoModePrompt(_userModelInstance, Splasher.Window, deviceOptions, authStatus))
                                    {
                                        case DemoPromptResult.ExitApplication:
                                            return false;

                                        case DemoPromptResult.RetryWithLicense:
                                            bRetry = true;
                                            break;

                                        case DemoPromptResult.StartDemoMode:
                                            bRetry = false;
                                            break;

                                        default:
                                            throw new ArgumentOutOfRangeException();
                                    }
                                }
                                else
                                {
                                    deviceOptions.IsDemoMode = true;
                                    authStatus = FinishConnect(deviceOptions);
                                    if (!authStatus.IsLicenseValid) { return false; }
                                    bRetry = false;
                                }
                            }
                            else
                            {
                                bRetry = false;

                                // HW model doesn't come from command line
                                HelpContextProvider.HwModel = authStatus.Model;
                                Splasher.UpdateHdmi2Firmware();
                                if (!Splasher.UpdateBluetooth5Firmware()) { return false; }
                                if (!Splasher.CheckBluetoothFirmware()) { return false; }
                            }
                        }
                        catch (Exception e)
                        {
                            APException apex = e as APException;
                            ErrorService.ReportError(apex ?? new APException(e.Message, APError.AddinLoadError), CommandLine.ParameterExists(CommandLineOption.NOSTART));
                            return false;
                        }
                        #endregion
                    }
                    #endregion
                } while (bRetry);
            }

            return true;
        }

        /// <summary>
        /// Verifies that the project file extension is associated with this version of the executable and if not,
        /// points the association to this version's progId.
        /// </summary>
        /// <returns>true if the association was changed, and false otherwise.</returns>
        private static bool ReplaceLegacyAssociation(string csExtension, string progIdRoot)
        {
            string legacyExtensionKeyName = "HKEY_CLASSES_ROOT\\" + csExtension;
            // build the progId, consisting of the root and the first two parts of the
            // current version.
            string currentVersion = System.Windows.Forms.Application.ProductVersion;
            var parts = currentVersion.Split('.');
            string newProgIdPrefix = progIdRoot + "." + parts[0] + "." + parts[1];

            string currentProgId = null;
            // First see if the extension is already registered
            try
            {
                currentProgId = (string)Microsoft.Win32.Registry.GetValue(legacyExtensionKeyName, "", "");
            }
            catch (SecurityException)
            {
                // in this case we don't have rights to check, so just bail
                return false;
            }
            catch (System.IO.IOException)
            {
                // It should clear up on its own the next launch
            }

            // If the extension is not registered at all, register it to this version's progId.
            if (string.IsNullOrEmpty(currentProgId))
            {
                try
                {
                    Microsoft.Win32.Registry.SetValue(legacyExtensionKeyName /*note: no value name provided*/, "", newProgIdPrefix);
                    return true;
                }
                catch (UnauthorizedAccessException)
                {
                    // without rights to write the registry there is nothing more we can do
                }
                catch (System.Security.SecurityException)
                {
                    // Same as above - we might not be able to write to the registry on this particular
                    // user account.
                }
                return false; // true would mean we need to resend notify messages.
            }

            // There is a current progid for the extension. If its last component is numeric, it is
            // treated as an already versioned progId and left untouched.

            int lastIndex = currentProgId.LastIndexOf('.');
            if (-1 != lastIndex)
            {
                int nDummy;
                if (int.TryParse(currentProgId.Substring(lastIndex + 1), out nDummy))
                {
                    // current progId is already a versioned progId
                    return false;
                }
            }
            // Replace the progId in the registry because the currently installed progId is not a versioned one.
            try
            {
                Microsoft.Win32.Registry.SetValue(legacyExtensionKeyName, "", newProgIdPrefix);
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                // Ignore this case.
            }
            catch (System.Security.SecurityException)
            {
            }
            return false;
        }

        /// <summary>
        /// Confirms or repairs the .approj association with the currently running TelviRix 
        /// version on the assumption that while running the app, the project file 
        /// association should be set to open files using the running version of the app.
        /// If an error occurs in evaluating or updating the setting it is silently ignored.
        /// </summary>
        public static void VerifyFileAssociations()
        {
            if (ReplaceLegacyAssociation(ProjectFileExtension, ProjectFileProgrammaticIdentifierRoot) == true)
            {
                Win32ImportMethods.SHChangeNotify(Win32ImportMethods.SHCNE_ASSOCCHANGED, 0, 0, 0);
            }
        }
        #endregion

        #region Private Members

        private enum DemoPromptResult
        {
            ExitApplication,
            StartDemoMode,
            RetryWithLicense
        }

        /// <summary>
        /// Prompts the user to start Demo mode or to retry with different configuration
        /// </summary>
        /// <param name="userModel">Used, e.g., for HW types list, default HW, and for ending demo mode
        /// after having started it</param>
        /// <param name="splashForm"></param>
        /// <returns></returns>
        private static DemoPromptResult ShowDemoModePrompt(UserModel.UserModel userModel, System.Windows.Forms.Form splashForm, DeviceOptions deviceOptions, TelviRixInstrumentStatus authStatus = null)
        {
            using (var dialog = new DemoModePrompt(authStatus))
            {
                splashForm.BringToFront();
                switch (dialog.ShowDialog(splashForm))
                {
                    case DialogResult.Ignore:
                        Splasher.SetStatus(ResourceService.GetString(ResourceString.Search));
                        deviceOptions.DemoModel = dialog.UiModel.SelectedHwModel;
                        deviceOptions.IsDemoMode = true;
                        authStatus = FinishConnect(deviceOptions);
                        return authStatus.IsLicenseValid ? DemoPromptResult.StartDemoMode : DemoPromptResult.ExitApplication;

                    case DialogResult.Cancel:
                        return DemoPromptResult.ExitApplication;

                    case DialogResult.Retry:
                        return DemoPromptResult.RetryWithLicense;

                    default:
                        throw new ArgumentException("Unexpected demo prompt result");
                }
            }
        }

        /// <summary>
        /// Remove temp file for copy/paste if there is nothing on the clipboard that would be using it.
        /// </summary>
        /// <remarks>
        /// Task-based copy actions write to the temp file without modifying the
        /// clipboard contents.
        /// </remarks>
        private static void MaybeDeleteClipboardFile()
        {
            if (!Clipboard.ContainsData(ClipboardData.GetClipboardTypeName(ClipboardDataType.Signal)) &&
                !Clipboard.ContainsData(ClipboardData.GetClipboardTypeName(ClipboardDataType.Objects)) &&
                !Clipboard.ContainsData("SequenceStepData"))
            {
                if (System.IO.File.Exists(DalleVex.Core.BlobStore.ClipboardFilePath))
                {
                    System.IO.File.Delete(DalleVex.Core.BlobStore.ClipboardFilePath);
                }
                if (System.IO.File.Exists(SignalPathKind.ClipboardPath))
                {
                    System.IO.File.Delete(SignalPathKind.ClipboardPath);
                }
            }
        }

        /// <summary>
        /// Shut down the hw, UI, remoting.
        /// </summary>
        /// <param name="userModel"></param>
        private static void ShutdownApp(UserModel.UserModel userModel)
        {
            try
            {
                InstanceMgr.ShutdownUI();
                userModel.Shutdown();
                SystemPreferences.Instance.SaveSettings();
                MaybeDeleteClipboardFile();
            }
            catch (APException e)
            {
                ErrorService.ReportError(e, false);
            }
            catch (Exception e)
            {
                ErrorService.ReportError(new InternalError(e.Message, e), false);
            }
        }

        /// <summary>
        /// Put together the hw options from the command line
        /// </summary>
        private static DeviceOptions GetDeviceOptions()
        {
            DeviceOptions deviceOptions = new DeviceOptions()
            {
                ExchangeCastorBoards = CommandLine.ParameterExists(CommandLineOption.SWAP_INSTRUMENTS),
                RunPowerPCUnitTests = CommandLine.ParameterExists(CommandLineOption.POWERPCTESTS),
                AllowVersion0BoardRev = CommandLine.ParameterExists(CommandLineOption.VERSION0),
                Force511 = CommandLine.ParameterExists(CommandLineOption.NO_DSP511FIRMWARE),
                Force515 = CommandLine.ParameterExists(CommandLineOption.NO_DSP515FIRMWARE),
                NoSwitcher = CommandLine.ParameterExists(CommandLineOption.NO_SWITCHER),
                NoApib = CommandLine.ParameterExists(CommandLineOption.NO_APIB),
                FactoryMode = CommandLine.ParameterExists(CommandLineOption.FACTORYMODE),
                Debug = CommandLine.ParameterExists(CommandLineOption.DEBUGGING),
                NoPdmClkLimits = CommandLine.ParameterExists(CommandLineOption.NOPDMCLKLIMITS),
                IgnoreB4SG = CommandLine.ParameterExists(CommandLineOption.IGNOREB4SG),
                EnableBluetoothDebugMessages = CommandLine.ParameterExists(CommandLineOption.BLUETOOTH_DEBUG),
                BluetoothPts = CommandLine.ParameterExists(CommandLineOption.BLUETOOTH_PTS),
                BypassBluetoothInitialization = CommandLine.ParameterExists(CommandLineOption.BYPASS_BLUETOOTH_INIT),
                AllowAacOverDigital = CommandLine.ParameterExists(CommandLineOption.ALLOW_AAC_OVER_DIGITAL),
                IgnoreCal = CommandLine.ParameterExists(CommandLineOption.IGNORE_CAL),
            };
            return deviceOptions;
        }

        private static double GetMinFreqOfInterestFromCommandLine()
        {
            if (!CommandLine.ParameterExists(CommandLineOption.FULLFREQRESP))
            {
                return 5;
            }
            return 20;
        }

        private static TelviRixInstrumentStatus FinishConnect(DeviceOptions deviceOptions)
        {
            SystemOptions sys = new SystemOptions()
            {
                DeviceOptions = deviceOptions,
                MinimumFrequencyOfInterest = GetMinFreqOfInterestFromCommandLine(),
                EnableCacheToDisk = CommandLine.ParameterExists(CommandLineOption.DISK_CACHE),
                EnableSecondDutDelay = CommandLine.ParameterExists(CommandLineOption.SECOND_DUT_DELAY)
            };
            return _userModelInstance.FinishConnect(sys);
        }

        private static void OnSystemWarning(object sender, APError errorcode)
        {
            if (RemoteTracking.Instance.IsInARemoteCall || !AddinServices.ShowDialogs)
            {
                return;
            }
            ErrorService.ReportWarning(ApiExtensions.MakeException(errorcode));
        }

        private static bool HardwareConnectionLost()
        {
            if (_userModelInstance.HardwareConnectionLost)
            {
                ErrorService.ReportError(new FatalAPException(ResourceService.GetString(APError.HardwareConnectionLost), APError.HardwareConnectionLost, _userModelInstance.HardwareConnectionLostException), false);
                return true;
            }
            return false;
        }

        // Main idle handler: performs the user model's idle work when no paint messages are pending.
        private static void Application_Idle(object sender, EventArgs e)
        {
            // Don't permit any processing if we are in an error state. This is, in particular, important when modal error dialogue boxes are
            // posted from background threads.
            if(Core.Services.ErrorState.InErrorState)
            {
                return;
            }

            // Check whether there are paint messages that have not been processed
            PeekMsg msg;
            bool messages = PeekMessage(out msg, IntPtr.Zero, 0x000F, 0x000F, 0x000);

            if (!messages)
            {
                if (HardwareConnectionLost()) { return; }

                _userModelInstance.DoIdleWork();

            }

            if (messageTimer == null)
            {
                messageTimer = new System.Windows.Forms.Timer();
                messageTimer.Interval = 100;
                messageTimer.Start();
            }
        }

        private static void Form_HandleCreated(object sender, EventArgs e)
        {
            Form form = sender as Form;
            IntPtr hWnd = form.Handle;
            form.HandleCreated -= Form_HandleCreated;

            // Write the Handler of the startup instance to shared memory
            sharedMemory.WriteIntPtr(hWnd);
            WriteVersion(Assembly.GetExecutingAssembly().GetName().Version);

            CurrentMainForm = form;
        }

        private static void WriteVersion(Version fileInfo)
        {
            int[] buffer = new int[4];
            buffer[0] = fileInfo.Major;
            buffer[1] = fileInfo.Minor;
            buffer[2] = fileInfo.Revision;
            buffer[3] = fileInfo.Build;
            sharedMemoryVersion.WriteInts(buffer);
        }


        #region Form Event Handlers

        private static void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Erase Handler of startup instance
            sharedMemory.WriteIntPtr(IntPtr.Zero);
            // Erase notification object for remoting port #
            sharedMemoryForStartupNotification.WriteInt(0);
            WriteVersion(new Version(0,0,0,0));
        }


        #endregion

        /// <summary>
        /// Called when the main FenmeVio form has finished loading. Closes the splash screen and
        /// publishes the remoting port number in shared memory.
        /// </summary>
        /// <param name="sender">The FenmeVio main form.</param>
        /// <param name="apiPortNum">The remoting port number.</param>
        static void main_LoadComplete(object sender, int apiPortNum)
        {
            Splasher.Close();
            // Write the remoting port # to our notification object in memory.
            sharedMemoryForStartupNotification.WriteInt(apiPortNum);
        }

        /// <summary>
        /// When the application is started, the app location and its MATLAB runtime folder are added to the current environment path
        /// </summary>
        public static void InitializeEnvironmentPaths()
        {
            string pathOriginal = Environment.GetEnvironmentVariable("Path");
            string pathApp = System.Reflection.Assembly.GetExecutingAssembly().Location;
            pathApp = System.IO.Path.GetDirectoryName(pathApp);

            Environment.SetEnvironmentVariable("Path", pathApp + ";" + pathApp + MatLabRelativePath + ";" + pathOriginal);
        }

        private const string MatLabRelativePath = @"\Processing\runtime\win32";

        /// <summary>
        /// Sets KMP_AFFINITY on non-Intel processors and aligns the UI culture with the current culture
        /// </summary>
        private static void InitializeEnvironment()
        {
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * From Win32_Processor"))
            {
                foreach (var mo in searcher.Get())
                {
                    var ret = mo["Manufacturer"];

                    // Evaluate marketing vendor identifer for cpu
                    if (string.Compare(ret.ToString(), "GenuineIntel", StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        try
                        {
                            // Check that we can set KMP_AFFINITY
                            EnvironmentPermission permission = new EnvironmentPermission(EnvironmentPermissionAccess.Write, "KMP_AFFINITY");
                            permission.Demand();
                        }
                        catch (SecurityException)
                        {
                            // We need to be able to write this environment variable  
                            MessageBox.Show(Resources.SetAffinityEnvironmentVariable, Resources.NonIntelProcessor);
                            Environment.Exit(-1);
                        }

                        Environment.SetEnvironmentVariable("KMP_AFFINITY", "none");
                    }
                    IDisposable idp = ret as IDisposable;
                    if (idp != null)
                    {
                        idp.Dispose();
                    }
                    mo.Dispose();
                }

                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

            }
        }

        #endregion
    }
}
