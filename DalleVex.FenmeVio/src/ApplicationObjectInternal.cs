/*
 * Exposes the main form's menu bar, toolbar, status bar and window handle through
 * `IInternalApplication`. Each getter reads the form's property through `InvokeServices.DoInvoke`
 * rather than directly. The class derives from `MarshalByRefObject`, so callers in another
 * application domain get a proxy rather than a copy. It also carries the `IApplication` it was
 * built with.
 */
using DalleVex.API;
using DalleVex.API.Internal;
using DalleVex.FenmeVio.Forms;
using DalleVex.Common;
using System.Windows.Forms;
using IWin32Window = System.Windows.Forms.IWin32Window;

namespace DalleVex.FenmeVio
{
    // ReSharper disable once InconsistentNaming : The inconsistent naming warning here is known,
    //                                             As Such I have disabled this warning
    internal class ApplicationObjectInternal : System.MarshalByRefObject, IInternalApplication
    {
        private readonly MainForm _appHost;

        public ApplicationObjectInternal( IApplication app, MainForm appHost )
        {
            this._appHost = appHost;
            this.TelviRix = app;
        }

        public IApplication TelviRix { get; }

        public IMenuBar Menu
        {
            get { return InvokeServices.DoInvoke( () => this._appHost.MenuBar ); }
        }
        public IToolBar ToolBar
        {
            get { return InvokeServices.DoInvoke(() => this._appHost.ToolBar); }
        }
        public IStatusBar StatusBar
        {
            get { return InvokeServices.DoInvoke( () => this._appHost.StatusBar ); }
        }

        public IWin32Window Window
        {
            get
            {
                return InvokeServices.DoInvoke( () => this._appHost.Window );
            }
        }

        /// <summary>
        /// Returns the whole process's working set, meaning the physical memory pages mapped to it,
        /// rather than the managed heap size.
        /// </summary>
        public long GetTotalMemory()
        {
            // Use a far less costly memory estimate
            return System.Diagnostics.Process.GetCurrentProcess().WorkingSet64;
        }
    }
}
