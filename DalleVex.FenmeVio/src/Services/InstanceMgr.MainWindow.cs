using System.Windows.Forms;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.Application;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Forms;
using FenmeVio.UiModel.Common;

namespace DalleVex.FenmeVio.Services
{
    /// <summary>The main window's part of InstanceMgr: made and closed over the user model.</summary>
    internal static partial class InstanceMgr
    {
        /// <summary>The main window, once StartupUI has made it.</summary>
        public static MainForm MainForm { get; private set; }

        /// <summary>
        /// Done before the user model connects to the instrument: some kinds start tasks that call
        /// back on the UI thread before the main window exists, so a window of this thread takes
        /// those calls until the main window does; the ui models get the program's dialogs.
        /// </summary>
        public static void InitStaticMethods()
        {
            IsRunning = true;
            DialogUtilities.DialogService = DialogService.Instance;
            if (_startupInvoker == null)
            {
                _startupInvoker = new StartupInvoker();
                InvokeServices.SetInvokerControl(_startupInvoker);
            }
        }

        /// <summary>Makes the main window over the user model; remote clients reach the API object on the given port.</summary>
        public static MainForm StartupUI(IApplication telviRix, UserModel.UserModel userModel, int portNum)
        {
            AutomationApplicationObject = telviRix;
            MainForm = new MainForm(portNum, telviRix, userModel);
            return MainForm;
        }

        /// <summary>Loads the add-ins of the Addins folder beside the program; each gets the program's internal API.</summary>
        public static void LoadAddins()
        {
            AddinManager.LoadAddins(new ApplicationObjectInternal(AutomationApplicationObject, MainForm));
        }

        public static void ShutdownUI()
        {
            IsRunning = false;
            if (MainForm != null && !MainForm.IsDisposed)
            {
                MainForm.Dispose();
            }
            MainForm = null;
            _startupInvoker?.Dispose();
            _startupInvoker = null;
        }
    }
}
