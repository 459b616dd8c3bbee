using System.Windows.Forms;
using DalleVex.API;
using DalleVex.Common;

namespace DalleVex.FenmeVio.Services
{
    /// <summary>
    /// The running program's user interface: the main window, the automation object that it serves,
    /// and whether the program runs (and not a designer that builds a control on its own). Program
    /// starts it in this order: InitStaticMethods, StartupUI, LoadAddins; ShutdownUI after the main
    /// window has closed.
    /// </summary>
    /// <remarks>The main window's members stand in InstanceMgr.MainWindow.cs.</remarks>
    internal static partial class InstanceMgr
    {
        private static StartupInvoker _startupInvoker;

        /// <summary>True from InitStaticMethods until ShutdownUI.</summary>
        public static bool IsRunning { get; private set; }

        /// <summary>The program's API object (what remote clients and add-ins call).</summary>
        public static IApplication AutomationApplicationObject { get; private set; }

        /// <summary>A window without a face whose handle, made on the UI thread, takes that thread's calls.</summary>
        private sealed class StartupInvoker : Control, IInvoker
        {
            public StartupInvoker()
            {
                CreateHandle();
            }
        }
    }
}
