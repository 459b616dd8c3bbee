/*
 * Hosts a WPF control built for the current measurement model beside a graph panel in a Windows
 * Forms sequence view. Connecting a measurement builds the WPF child, registers StateChanged for
 * the model's tracked properties, connects the graph panel and subscribes to the model's help and
 * advanced-settings requests. Disconnecting unregisters, disconnects the graph panel and clears
 * the child before the base disconnects. Showing the control or a tracked-property change
 * re-forces the host's size.
 */
using System;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using DalleVex.API;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Common;
using DalleVex.Common.Controls;
using DalleVex.Components.WPF.SignalPathSetup;
using DalleVex.Components.WPF.Common;
using System.Reactive.Linq;

namespace DalleVex.FenmeVio.Controls
{
	/// <summary>
	/// Summary description for MeasurementControl.
	/// </summary>
	internal class MeasurementControl : BaseSequenceView
	{
		#region Fields

		#region Component Designer generated code

		private System.ComponentModel.IContainer components;
		private GraphPanel graphPanel;
		private System.Windows.Forms.Integration.ElementHost _elementHost;
		#endregion
		#endregion

		#region Construction

		public MeasurementControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#endregion

		#region Overrides

		protected override void ConnectMeasurement(BaseMeasurement meas)
		{
			base.ConnectMeasurement(meas);
			InitializeControls();
		}

		protected override void DisconnectMeasurement()
		{
			// Undoes the registration made in InitializeControls, so the state model stops calling
			// StateChanged for this measurement.
			OmManager.Instance.Statebase.RemovePropertiesAction(StateChanged);
			graphPanel.Disconnect();
			ClearElementHostChild();
			base.DisconnectMeasurement();
		}

		/// <summary>
		/// Called by the host to allow the control to release floating windows or other components
		/// </summary>
		public override void CloseChildWindows()
		{
			base.CloseChildWindows();
			graphPanel.ShowWindows(false);

			// Only a child implementing ISupportChildForms has floating windows to close; any
			// other child, or none, is skipped.
			var supportsFloating = _elementHost.Child as ISupportChildForms;
			if(supportsFloating != null)
			{
				supportsFloating.CloseFloatingWindows();
			}
		}

		/// <summary>
		/// Called by the state model if something changes that might be a change to any number of properties selected for 
		/// MeasurementBase.TrackedProperties.
		/// </summary>
		protected void StateChanged()
		{
			// The resize is queued rather than run inside the state model's notification, and uses
			// the control's Height when it runs.
			InvokeServices.BeginInvoke((InvokeServices.NoArgumentDelegate)(() => 
			{
				Utility.ForceDispatcherSize(_elementHost, Height);
			}));
		}

		protected override void OnVisibleChanged(bool visible)
		{
			base.OnVisibleChanged(visible);
			if(visible)
			{
				StateChanged();
			}
		}

		protected override void SetVisibleCore(bool visible)
		{
			if (_elementHost.Child != null)
			{
				// Hidden, unlike Collapsed, keeps the WPF element's layout space while it is not
				// shown.
				_elementHost.Child.Visibility = visible
					? System.Windows.Visibility.Visible
					: System.Windows.Visibility.Hidden;
			}
			base.SetVisibleCore(visible);
		}

		#endregion
		#region Methods

		#region Initialize

		private void InitializeControls()
		{
			var c = MeasurementUserControlFactory.CreateControl(UiModel);

			OmManager.Instance.Statebase.AddPropertiesAction(StateChanged, UiModel.DataContext.TrackedProperties);

			_elementHost.Child = c;
			Utility.ForceDispatcherSize(_elementHost);

			//Connect the help
			graphPanel.Connect(UiModel);

			// ObserveOnDispatcher delivers these requests on the current thread's dispatcher, so
			// the handlers run there.
			UiModel.DataContext.ShowHelpObservable.ObserveOnDispatcher().Subscribe(ShowContextHelp);

			UiModel.DataContext.ShowAdvancedObservable.ObserveOnDispatcher().Subscribe(h => ShowAdvancedSettingsDialog());
		}

		private void ClearElementHostChild()
		{
			var frameworkElement = _elementHost.Child as System.Windows.FrameworkElement;
			if(frameworkElement != null)
			{
				// Rebuilds by name a delegate to the host's childFrameworkElement_SizeChanged
				// method with the host as target; it equals the handler the host attached, so
				// removing it detaches the child from the host's size tracking.
				var fe = (System.Windows.SizeChangedEventHandler)System.Delegate.CreateDelegate(typeof(System.Windows.SizeChangedEventHandler), _elementHost, "childFrameworkElement_SizeChanged");
				frameworkElement.SizeChanged -= fe;
				frameworkElement.DataContext = null;
			}
			_elementHost.Child = null;
		}


		#endregion

		internal override void EnableStartButton(bool enable)
		{
			Measurement.EnableStart(enable);
		}


		/// <summary>
		/// Update locked controls
		/// </summary>
		/// <param name="isLocked"></param>
		protected override void UpdateLockedControls(bool isLocked)
		{
			// A locked view hides only the hosted WPF panel; the graph panel is left as it is.
			_elementHost.Visible = !isLocked;
		}

		#endregion
		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				components.Dispose();

				// Unregistering here too covers a control disposed while still connected.
				OmManager.Instance.Statebase.RemovePropertiesAction(StateChanged);
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.graphPanel = new DalleVex.Common.Controls.GraphPanel();
			this._elementHost = new System.Windows.Forms.Integration.ElementHost();
			this.panelView.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderWarnings)).BeginInit();
			this.SuspendLayout();
			// 
			// panelView
			// 
			this.helpContextProvider.SetContextId(this.panelView, global::DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.panelView.Controls.Add(this.graphPanel);
			this.panelView.Controls.Add(this._elementHost);
			this.panelView.Margin = new System.Windows.Forms.Padding(2);
			this.panelView.Size = new System.Drawing.Size(779, 656);
			// 
			// graphPanel
			// 
			this.graphPanel.AutoSize = true;
			this.helpContextProvider.SetContextId(this.graphPanel, global::DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.graphPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.graphPanel.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.graphPanel.Location = new System.Drawing.Point(0, 0);
			this.graphPanel.Name = "graphPanel";
			this.graphPanel.Size = new System.Drawing.Size(481, 656);
			this.graphPanel.TabIndex = 0;
			this.graphPanel.ToolbarDividerVisible = false;
			this.graphPanel.ToolbarVisible = true;
			// 
			// _elementHost
			// 
			this.helpContextProvider.SetContextId(this._elementHost, global::DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this._elementHost.Dock = System.Windows.Forms.DockStyle.Left;
			this._elementHost.AutoSize = true;
            this._elementHost.Location = new System.Drawing.Point(0, 0);
			this._elementHost.Name = "elementHost1";
			this._elementHost.Size = new System.Drawing.Size(200, 656);
			this._elementHost.TabIndex = 1;
			this._elementHost.Text = "elementHost1";
			this._elementHost.Child = null;
			// 
			// MeasurementControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.helpContextProvider.SetContextId(this, global::DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.Name = "MeasurementControl";
			this.Size = new System.Drawing.Size(779, 681);
			this.panelView.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderWarnings)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
