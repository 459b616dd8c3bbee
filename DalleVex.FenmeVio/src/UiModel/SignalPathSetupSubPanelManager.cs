using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Common.Controls;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UiModel
{
    /// <summary>
    /// This is a class for helper functions in the SignalPathSetup Sub Panel (Graph Dynamic Property Panel with Notebook Tabs) like showing file dialogs and linking messages to event handlers.
    /// </summary>
    internal class SignalPathSetupSubPanelManager : IDisposable
    {
        #region Private variables
        private SignalPathSetupMeasurement _setup;

        // Collections of instances
        private static readonly Dictionary<SignalPathSetupMeasurement, SignalPathSetupSubPanelManager>
            _instances = new Dictionary<SignalPathSetupMeasurement, SignalPathSetupSubPanelManager>();
        #endregion

        #region Private (internal) methods

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="setup"></param>
        private SignalPathSetupSubPanelManager(SignalPathSetupMeasurement setup)
        {
            _setup = setup;
            // Subscribing here ties this manager's lifetime to the setup, so the static cache
            // entry is dropped when the setup goes away.
            _setup.Disposing += SetupOnDisposing;
        }

        // Methods
        public static SignalPathSetupSubPanelManager GetInstance(SignalPathSetupMeasurement setup)
        {
            // One manager per setup: repeated calls with the same setup return the cached instance
            // rather than subscribing to Disposing again.
            if (_instances.TryGetValue(setup, out SignalPathSetupSubPanelManager tsm))
                return tsm;
            var tsm_new = new SignalPathSetupSubPanelManager(setup);
            _instances[setup] = tsm_new;
            return tsm_new;
        }

        public static string PromptForFileDialog(IWin32Window owner, string title, string defaultExt, bool saveFile, string filename = null)
        {
            FileDialog d;
            // Saving offers only the setup file type, while opening also accepts signal path
            // files.
            FileFilter filter = saveFile ? FileFilter.SignalPathSetupMeasurement : FileFilter.SignalPathSetupMeasurementAndSignalPath;
            if (saveFile)
            {
                d = new SaveFileDialog();
            }
            else
            {
                d = new OpenFileDialog();
            }
            d.Title = title;
            d.DefaultExt = defaultExt;
            // A null filename becomes empty so the dialog starts with a blank name field.
            d.FileName = filename ?? string.Empty;
            Utility.InitializeFileDialogFilter(d, ResourceService.GetString(filter));
            // Cancel or close returns an empty string, never null, so callers test for empty to
            // detect no choice.
            if (d.ShowDialog(owner) != DialogResult.OK)
            {
                return string.Empty;
            }
            return d.FileName;
        }

        /// <summary>
        /// Ties the setup and this object lifetime together by disposing when the setup disposes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetupOnDisposing(object sender, System.EventArgs e)
        {
            this.Dispose();
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            // Removal must use the setup before it is cleared below; otherwise the static
            // dictionary would keep the setup and this manager alive.
            _instances.Remove(_setup);
            _setup.Disposing -= SetupOnDisposing;
            _setup = null;
        }
        #endregion
    }
}
