/*
 * Shows one result as a graph inside a user control, with a graph toolbar created by the designer.
 * A derived class calls Connect once with a monitor model, the result and its own context menu.
 * Connect wraps the result in a PrimaryResultUiModel, creates a display control for it, fills the
 * control with that display and links the toolbar to it. From then on, the model's docked flag
 * switches the toolbar, the legend and the parameters, and the shared project-locked flag drives
 * SetContextMenuEnableState, which subclasses override. Dispose detaches the toolbar, releases
 * what it owns and unhooks both events.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using FenmeVio.UiModel.Results;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Graphs;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UiModel;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Monitors;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.Forms
{
	internal class SignalMonitorControl : UserControl
	{
		private DisplayControl _graphControl;
		private IBoolKind_ReadOnly _projectLocked;
		private SignalMonitorModelBase _model;
		private PrimaryResultUiModel _primaryResultUiModel;
		private IContainer components;
		private GraphToolbar _graphToolbar;

		protected SignalMonitorControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Until this runs, _graphControl and _model are null, so ShowPropertiesDialog and the
		/// docking handler fail if they are called first.
		/// </summary>
		protected void Connect(SignalMonitorModelBase model, ResultBase resultBase, ContextMenuStrip contextMenuStrip)
		{
			_model = model;
			_model.IsDockedChanged += ModelOnIsDockedChanged;

			_primaryResultUiModel = new PrimaryResultUiModel(resultBase, null, GetSecondaryResultAction, SetSecondaryAction, RemoveSecondaryAction, ShowSelectSecondaryResultDialogAction, null);
			_graphControl = ResultControlsUiModel.CreateDisplayControl(resultBase, null);
			_graphControl.Connect(_primaryResultUiModel, false);
			_graphControl.Size = new System.Drawing.Size(342, 245);
			_graphControl.Location = new System.Drawing.Point(0, 0);
			_graphControl.Dock = DockStyle.Fill;
			_graphControl.MergedContextMenu = contextMenuStrip;
			Controls.Add(_graphControl);
			// WinForms lays out docked controls from back to front, so putting the fill-docked
			// graph in front lets it take only the space other docked controls leave.
			_graphControl.BringToFront();
			_graphToolbar.ActivateResult(_graphControl);
			// This is the same rule ModelOnIsDockedChanged applies later: the toolbar shows only
			// while undocked.
			_graphToolbar.Visible = !model.IsDocked;

			_projectLocked = OmManager.Instance.Statebase.ProjectLocked;
			_projectLocked.ValueChanged += OnProjectLockedChanged;
			// This is called once directly so that the menu state matches the current lock value
			// before any change is raised.
			OnProjectLockedChanged(this, EventArgs.Empty);
		}

		private void OnIsDockedChanged(object sender, EventArgs e)
		{
		}

		private void ShowSelectSecondaryResultDialogAction(PrimaryResultUiModel obj)
		{

		}

		private void ShowAddDerivedResultDialogAction(PrimaryResultUiModel obj)
		{
			
		}

		private void RemoveSecondaryAction(ResultKindBase obj)
		{
			
		}

		private void SetSecondaryAction(ResultKindBase arg1, MeasurementResultType arg2, int arg3)
		{
		}

		private ResultBase GetSecondaryResultAction(string arg)
		{
			return null;
		}

		public void DockResult()
		{
		
		}

		public void UndockResult()
		{
			
		}


		private void ModelOnIsDockedChanged(object sender, EventArgs e)
		{
			// The cast assumes CreateDisplayControl returned a GraphControl; any other
			// DisplayControl throws InvalidCastException here.
			GraphControl graph = (GraphControl)_graphControl;
			graph.UpdateLegendVisible();

			bool docked = _model.IsDocked;
			_graphToolbar.Visible = !docked;
			_graphToolbar.SetToolbarState();
			_graphControl.SetParametersVisible(!docked);
		}

		public void ShowPropertiesDialog()
		{
			_graphControl.ShowResultPropertiesDialog(Properties.Resources.General);
		}

		private void OnProjectLockedChanged(object sender, EventArgs e)
		{
			// A locked project passes false, which turns the context menu items off.
			SetContextMenuEnableState(!OmManager.Instance.Statebase.ProjectLocked.Value);
		}

		/// <summary>
		/// The base version does nothing; overrides call it and then set their own items.
		/// </summary>
		public virtual void SetContextMenuEnableState(bool enable)
		{

		}

		protected override void Dispose(bool disposing)
		{

			if (disposing)
			{
				if (components != null)
					components.Dispose();
				// While the graph is still a child, the toolbar is released from it before
				// disposal continues.
				if (Controls.Contains(_graphControl))
				{
					_graphToolbar.ActivateResult(null);
				}
				// A graph still in Controls is disposed by base.Dispose along with the other
				// children, so it is disposed here only when it has been removed.
				if (_graphControl != null && !Controls.Contains(_graphControl))
				{
					_graphControl.Dispose();
					_graphControl = null;
				}
				_primaryResultUiModel?.Dispose();
				_primaryResultUiModel = null;
				if (_model != null)
				{
					_model.Disconnect();
					_model.IsDockedChanged -= ModelOnIsDockedChanged;
					_model = null;
				}
				if (_projectLocked != null)
				{
					// Unhooking from the shared statebase flag stops it from calling into this
					// control after disposal.
					_projectLocked.ValueChanged -= OnProjectLockedChanged;
					_projectLocked = null;
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SignalMonitorControl));
			this._graphToolbar = new DalleVex.FenmeVio.Controls.GraphToolbar();
			this.SuspendLayout();
			// 
			// _graphToolbar
			// 
			resources.ApplyResources(this._graphToolbar, "_graphToolbar");
			this._graphToolbar.Name = "_graphToolbar";
			this._graphToolbar.ToolbarVisible = true;
			// 
			// SignalMonitorControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._graphToolbar);
			this.Name = "SignalMonitorControl";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
