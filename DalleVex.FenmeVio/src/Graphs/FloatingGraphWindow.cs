/*
 * A floating window that shows one primary result's graph in a bordered panel, with a toolbar
 * above it. Connect builds a display control for the model, links it to the toolbar and its
 * context menu, raises the minimum size to fit the graph, and restores the saved window placement.
 * Disconnect undoes that linking and runs when the form closes. When a preference key was given,
 * placement is saved on every move, at the end of a resize and on closing.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DalleVex.Core;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.UiModel;
using DalleVex.UiServices;
using FenmeVio.UiModel.Results;

namespace DalleVex.FenmeVio.Graphs
{
	internal class FloatingGraphWindow : System.Windows.Forms.Form
	{
		/// <summary>
		/// Left empty by the parameterless constructor, and the Length checks then skip loading and
		/// saving placement.
		/// </summary>
		private readonly string _windowPrefKey = "";
		private readonly PreferencesType _preferencesType;

		private System.ComponentModel.IContainer components;
		private DisplayControl _graphControl;
		private Panel _panelGraph;
		private GraphToolbar _graphToolbar;
        private PrimaryResultUiModel _uiModel;

        private bool _firstLoad = true;  // used during initialization, applied once after the form loads.

		public FloatingGraphWindow()
        {
			InitializeComponent();
		}

		/// <summary>
		/// Chaining to this() builds the controls before the key and the preference type are
		/// stored.
		/// </summary>
		public FloatingGraphWindow(string windowPrefKeyName, PreferencesType preferencesType)
			: this()
		{
			_preferencesType = preferencesType;
			_windowPrefKey = windowPrefKeyName;
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FloatingGraphWindow));
            this._panelGraph = new System.Windows.Forms.Panel();
            this._graphToolbar = new DalleVex.FenmeVio.Controls.GraphToolbar();
            this._panelGraph.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panelGraph
            // 
            this._panelGraph.BackColor = System.Drawing.SystemColors.Control;
            this._panelGraph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._panelGraph.Controls.Add(this._graphToolbar);
            resources.ApplyResources(this._panelGraph, "_panelGraph");
            this._panelGraph.Name = "_panelGraph";
            // 
            // _graphToolbar
            // 
            resources.ApplyResources(this._graphToolbar, "_graphToolbar");
            this._graphToolbar.Name = "_graphToolbar";
            this._graphToolbar.ToolbarVisible = true;
            // 
            // FloatingGraphWindow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panelGraph);
            this.DoubleBuffered = true;
            this.Name = "FloatingGraphWindow";
            this.ShowIcon = false;
            this._panelGraph.ResumeLayout(false);
            this._panelGraph.PerformLayout();
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        public PrimaryResultUiModel Model
        {
            get { return _uiModel; }
        }

        public void Connect(PrimaryResultUiModel uiModel)
        {
            _uiModel = uiModel;

            _graphControl = ResultControlsUiModel.CreateDisplayControl(_uiModel.PrimaryResult, null);

            _graphControl.Connect(_uiModel, false);
            _graphControl.Dock = DockStyle.Fill;
            _panelGraph.Controls.Add(_graphControl);
            _graphControl.BringToFront();

            _graphToolbar.ActivateResult(_graphControl);

            _graphControl.ContextMenuStrip = _graphToolbar.ContextMenuStrip;
            // Math.Max keeps whichever minimum is larger. For example, a minimum width of 200 with
            // a graph needing 350 gives 350.
            this.MinimumSize = new System.Drawing.Size(
                Math.Max(MinimumSize.Width, _graphControl.CalcMinWidthToFitControls()),
                Math.Max(MinimumSize.Height, _graphControl.CalcMinHeightToFitControls()));

            WindowUtilities.RestoreWindowPreferences(this, _windowPrefKey);
        }

        public void Disconnect()
        {
            // The toolbar's menu is detached and the toolbar is cleared, so neither is left
            // pointing at the disconnected control.
            _graphControl.ContextMenuStrip = null;
            _graphControl.Disconnect();

            _graphToolbar.ActivateResult(null);
        }

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
            Disconnect();

			base.OnFormClosed(e);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			if (_windowPrefKey.Length > 0)
			{
				WindowUtilities.RestoreWindowPreferences(this, _windowPrefKey);
			}

			if (_firstLoad && InstanceMgr.IsRunning)
			{
				_panelGraph.BorderStyle = BorderStyle.None;
				// WinForms answers this message by raising OnResizeEnd, which saves the placement
				// just restored.
				Win32ImportMethods.SendMessage(Handle, 0x0232, 0, System.IntPtr.Zero); // WM_EXITSIZEMOVE from Winuser.h
				_firstLoad = false;
			}
		}

		protected override void OnResizeEnd(EventArgs e)
		{
			SaveWindowPreference();

			base.OnResizeEnd(e);
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			SaveWindowPreference();

			base.OnFormClosing(e);
		}

		protected override void OnLocationChanged(System.EventArgs e)
		{
			SaveWindowPreference();

			base.OnLocationChanged (e);
		}

		private void SaveWindowPreference()
		{
			if (_windowPrefKey.Length > 0)
			{
				WindowUtilities.SaveWindowPreferences(this, _windowPrefKey, _preferencesType);
			}
		}

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == 0x0112) // WM_SYSCOMMAND from Winuser.h
			{
				if (m.WParam.ToInt32() == 0xf060) // Close event - SC_CLOSE from Winuser.h
				{
					// The result is docked first, and base.WndProc then carries out the close, so
					// the closing and closed handlers still run.
					_uiModel.PrimaryResult.Dock();
				}
			}
			base.WndProc(ref m);
		}
    }
}
