/*
 * Builds a row of setting-bound controls for a result from a list of ResultControlParams, with an
 * optional axis label on the left and a chevron button that switches the flow panel between one
 * clipped row and a wrapped layout. Connect stores the result, rebuilds the controls, collapses to
 * one row, then decides whether the button is needed and sets the label. That order matters
 * because the button check compares the flow panel's preferred width with the width it actually
 * got. Every top-level item is hooked to a VisibleChanged handler that reruns this check. Size
 * changes of the inner table are queued for a later layout pass, except while
 * UpdateMoreControlsButton holds a Blocker under BlockString.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.UiModel;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using UserModelResources = DalleVex.FenmeVio.UserModel.Properties.UserModelResources;

namespace DalleVex.FenmeVio.Controls
{
	internal partial class GraphParamsControl : UserControl
	{
		/// <summary>
		/// Supplies the SetupContext for the channel combos, so it must be set before
		/// CreateControls builds one. It also acts as the "connected" test in
		/// buttonMoreControls_VisibleChanged, and Dispose sets it to null.
		/// </summary>
		private ResultBase _result;
		/// <summary>
		/// Static, so it is shared by every instance and measured only once; 0 means it has not
		/// been measured yet. It holds the wider of the LeftLabel and RightLabel texts, and every
		/// axis label is given this width.
		/// </summary>
		private static int _maxLabelWidth;
		/// <summary>
		/// The key passed to the Blocker in UpdateMoreControlsButton and checked in
		/// apTableLayoutPanel1_SizeChanged, so that resizes caused by showing or hiding the button
		/// do not queue another layout pass.
		/// </summary>
		private const string BlockString = "GraphParams";


		public GraphParamsControl()
		{
			InitializeComponent();
		}

		#region Model communication

		internal void Connect(ResultBase result, ResultControlsUiModel uiModel, string axisLabelText)
		{
			_result = result;

			// Layout is suspended while the whole list is added, so the panel is laid out once
			// afterwards rather than once per item.
			panelGraphParams.SuspendLayout();
			CreateControls(uiModel.ControlList);
			panelGraphParams.ResumeLayout();
			// Collapsing first means the button check below measures the single-row panel, which
			// is the state the button's ">>" text assumes.
			ShowOneRow();
			UpdateMoreControlsButton();
			SetLabel(axisLabelText);
		}

		/// <summary>
		/// A null or empty text hides the label, leaving that column empty. Otherwise the label
		/// gets the shared width, whatever its own text is: if LeftLabel measures 40 and RightLabel
		/// 52, every axis label is 52 wide.
		/// </summary>
		public void SetLabel(string axisLabelText)
		{
			if (!string.IsNullOrEmpty(axisLabelText))
			{
				if (_maxLabelWidth == 0)
				{
					using (Label label = new Label() { AutoSize = true })
					{
						// The temporary label is parented here so it takes this control's font
						// before AutoSize measures it; the using block disposes it once it has
						// been removed again.
						Controls.Add(label);
						Utility.SetControlLabel(label, UserModelResources.LeftLabel);
						_maxLabelWidth = label.Width;
						Utility.SetControlLabel(label, UserModelResources.RightLabel);
						_maxLabelWidth = Math.Max(_maxLabelWidth, label.Width);
						Controls.Remove(label);
					}
				}

				Utility.SetControlLabel(labelAxis, axisLabelText);
				labelAxis.Visible = true;
				labelAxis.Width = _maxLabelWidth;
			}
			else
			{
				labelAxis.Visible = false;
			}
		}

		/// <summary>
		/// Existing items are cleared first, so a second call replaces the set instead of appending
		/// to it. An unknown type throws after the earlier entries have already been added.
		/// </summary>
		internal void CreateControls(IEnumerable<ResultControlParams> controlList)
		{
			ClearControls();

			foreach (var controlParam in controlList)
			{
				switch (controlParam.Type)
				{
					case ResultControlType.ComboBox:
						AddComboBox(controlParam);
						break;

					case ResultControlType.CheckBox:
						AddCheckbox(controlParam);
						break;

					case ResultControlType.OutputChannelCombo:
						AddOutputChannelCombo(controlParam);
						break;

					case ResultControlType.InputChannelCombo:
						AddInputChannelCombo(controlParam);
						break;

					case ResultControlType.NumericUpDown:
						AddNumericUpDown(controlParam);
						break;

					case ResultControlType.RadioGroup:
						AddRadioGroup(controlParam);
						break;

					case ResultControlType.Button:
						AddButton(controlParam);
						break;

					case ResultControlType.SplitButton:
						AddSplitButton(controlParam);
						break;

					case ResultControlType.ControlWithLabel:
						AddControlWithLabel(controlParam);
						break;

					case ResultControlType.Control:
						AddControl(controlParam);
						break;

					case ResultControlType.BoolArrayChooser:
						AddBoolArrayChooserControl(controlParam);
						break;

					default:
						throw new ArgumentOutOfRangeException();
				}
			}
		}

		internal void ClearControls()
		{
			ClearControls(panelGraphParams.Controls);
		}

		/// <summary>
		/// Children are copied into a list first because disposing a control removes it from its
		/// parent's collection, which would disturb a loop over the live collection. Nested
		/// collections are cleared depth-first, before their container is disposed. Every control
		/// except buttonMoreControls has its bindings cleared, loses its VisibleChanged hook and is
		/// disposed.
		/// </summary>
		private void ClearControls(Control.ControlCollection controls)
		{
			List<Control> controlsToDispose = new List<Control>();

			foreach (Control control in controls)
			{
				controlsToDispose.Add(control);
			}

			foreach (Control control in controlsToDispose)
			{
				if (control.Controls.Count > 0)
				{
					ClearControls(control.Controls);
				}

				if (control != buttonMoreControls)
				{
					EventBindings.Clear(control);
					control.VisibleChanged -= graphParamControl_VisibleChanged;
					control.Dispose();
				}
			}
		}

		#endregion // Model communication

		#region Control creation

		/// <summary>
		/// Every top-level item enters the flow panel through here. The VisibleChanged hook means
		/// that an item shown or hidden by a binding re-checks whether the chevron button is
		/// needed. ClearControls removes this hook again.
		/// </summary>
		private void AddControlToPanel(Control c)
		{
			panelGraphParams.Controls.Add(c);
			c.VisibleChanged += graphParamControl_VisibleChanged;
		}

		/// <summary>
		/// Wraps one control in an auto-sized table tagged with the setting. The binding is
		/// attached to the wrapper rather than the control; invisibleWhenInactive picks
		/// EventBindings.Type.Visible instead of Type.Gui.
		/// </summary>
		private void AddControl(ISetting setting, Control control, bool invisibleWhenInactive = false)
		{
			ApTableLayoutPanel tablePanel = new ApTableLayoutPanel()
			{
				ColumnCount = 1,
				RowCount = 1,
				AutoSize = true,
				AutoSizeMode = AutoSizeMode.GrowAndShrink,
				Tag = setting,
				Font = Font,
				Margin = new Padding(0),
				Padding = new Padding(0),
			};

			tablePanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			tablePanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			tablePanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));

			tablePanel.SetCellPosition(control, new TableLayoutPanelCellPosition(0, 0));
			tablePanel.Controls.Add(control);
			AddControlToPanel(tablePanel);

			// The row is measured only after the wrapper is in the panel. If the control plus its
			// vertical margin is taller, the row is pinned to that height: a 23-pixel control with
			// a 3+3 margin needs 29, so a row measured at 25 becomes Absolute 29.
			if (control.Height + control.Margin.Vertical > tablePanel.GetRowHeights()[0])
			{
				tablePanel.RowStyles[0].SizeType = SizeType.Absolute;
				tablePanel.RowStyles[0].Height = control.Height + control.Margin.Vertical;
			}

			EventBindings.Set(tablePanel, setting, invisibleWhenInactive ? EventBindings.Type.Visible : EventBindings.Type.Gui);
		}

		/// <summary>
		/// Puts a label in column 0 and the control in column 1 of one tagged table. It returns the
		/// wrapper so callers such as AddNumericUpDown can bind more state to the whole labelled
		/// group.
		/// </summary>
		private Control AddControlWithLabel(ISetting setting, string name, Control control, bool invisibleWhenInactive = false)
		{
			Label label = new Label
			{
				TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
				Tag = setting,
				AutoSize = true
			};
			Utility.SetControlLabel(label, name);

			ApTableLayoutPanel tablePanel = new ApTableLayoutPanel()
			{
				ColumnCount = 2,
				RowCount = 1,
				AutoSize = true,
				AutoSizeMode = AutoSizeMode.GrowAndShrink,
				Tag = setting,
				Font = Font,
				Margin = new Padding(0),
				Padding = new Padding(0),
			};

			tablePanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			tablePanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			tablePanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));

			tablePanel.SetCellPosition(label, new TableLayoutPanelCellPosition(0, 0));
			tablePanel.Controls.Add(label);
			// Filling the cell lets the MiddleLeft alignment center the text against a control
			// that is taller than the label.
			label.Dock = DockStyle.Fill;
			label.AutoSize = true;
			tablePanel.SetCellPosition(control, new TableLayoutPanelCellPosition(1, 0));
			tablePanel.Controls.Add(control);
			AddControlToPanel(tablePanel);
			if (control.Height + control.Margin.Vertical > tablePanel.GetRowHeights()[0])
			{
				tablePanel.RowStyles[0].SizeType = SizeType.Absolute;
				tablePanel.RowStyles[0].Height = control.Height + control.Margin.Vertical;
			}

			EventBindings.Set(tablePanel, setting, invisibleWhenInactive ? EventBindings.Type.Visible : EventBindings.Type.Gui);

			return tablePanel;
		}

		/// <summary>
		/// If CreateControl is null, nothing is added and no error is raised; the same holds for
		/// AddControlWithLabel below.
		/// </summary>
		private void AddControl(ResultControlParams param)
		{
			if (param.CreateControl != null)
			{
				var control = param.CreateControl();
				AddControl(param.Setting, control, param.InvisibleWhenInactive);
			}
		}

		private void AddControlWithLabel(ResultControlParams param)
		{
			if (param.CreateControl != null)
			{
				var control = param.CreateControl();
				AddControlWithLabel(param.Setting, param.Name, control, param.InvisibleWhenInactive);
			}
		}

		/// <summary>
		/// A named combo goes into a labelled wrapper that gets its binding there. An unnamed combo
		/// is added bare, and it is bound only when InvisibleWhenInactive is set.
		/// </summary>
		private void AddComboBox(ResultControlParams controlParams)
		{
			Control control;

			SettingComboBox comboBox = new SettingComboBox
			{
				Setting = controlParams.Setting,
				Tag = controlParams.Setting
			};

			if (controlParams.AutoSize)
			{
				comboBox.SetAutoSize();
			}

			// Only double settings with more than one unit are widened, and the result is
			// truncated: 121 * 1.35 = 163.35 becomes 163.
			if (controlParams.Setting is IDoubleSetting doubleSetting && doubleSetting.UnitList.Length > 1)
			{
				// make wider to accommodate units
				comboBox.Width = (int)(comboBox.Width * 1.35);
			}

			control = comboBox;

			if (!string.IsNullOrEmpty(controlParams.Name))
			{
				AddControlWithLabel(controlParams.Setting, controlParams.Name, control, controlParams.InvisibleWhenInactive);
			}
			else
			{
				AddControlToPanel(control);
				if (controlParams.InvisibleWhenInactive)
				{
					EventBindings.Set(control, controlParams.Setting, EventBindings.Type.Visible);
				}
			}
		}

		/// <summary>
		/// The name becomes the checkbox's own text, so there is no wrapper. InvisibleWhenInactive
		/// is not read here.
		/// </summary>
		private void AddCheckbox(ResultControlParams controlParams)
		{
			String name = controlParams.Name;
			ISetting setting = controlParams.Setting;

			SettingCheckBox control = new SettingCheckBox
			{
				Setting = setting,
				Text = name,
				AutoSize = controlParams.AutoSize,
				Tag = setting,
				TextAlign = ContentAlignment.MiddleLeft,
				Margin = new Padding(3, 6, 3, 3)
			};

			AddControlToPanel(control);
		}

		/// <summary>
		/// The setting must be an OutputChannelSetting, or the cast throws. _result must already be
		/// set, as Connect does before it calls CreateControls.
		/// </summary>
		private void AddOutputChannelCombo(ResultControlParams param)
		{
			var setting = param.Setting;
			var name = param.Name;
			OutputChannelSelectorCombo control = new OutputChannelSelectorCombo { Tag = setting };
			control.Initialize(_result.SetupContext, (OutputChannelSetting)setting);

			AddControlWithLabel(setting, name, control, param.InvisibleWhenInactive);
		}

		/// <summary>
		/// The same rules as the output combo apply here, with InputChannelSetting as the cast
		/// target.
		/// </summary>
		private void AddInputChannelCombo(ResultControlParams param)
		{
			var setting = param.Setting;
			var name = param.Name;
			InputChannelSelectorCombo control = new InputChannelSelectorCombo { Tag = setting };
			control.Initialize(_result.SetupContext, (InputChannelSetting)setting);

			AddControlWithLabel(setting, name, control, param.InvisibleWhenInactive);
		}


		/// <summary>
		/// The setting must be an IIntSetting. ActiveVar is bound to the returned container, so the
		/// label and the spinner follow it together, using the caller's BindingType.
		/// </summary>
		private void AddNumericUpDown(ResultControlParams param)
		{
			ISetting setting = param.Setting;
			string name = param.Name;
			int min = param.Min;
			int max = param.Max;

			SettingNumericUpDown control = new SettingNumericUpDown
			{
				Minimum = min,
				Maximum = max,
				Setting = (IIntSetting)setting,
				Tag = setting
			};
			// Integer halving: for example, 120 becomes 60.
			control.Width /= 2; // The default size is too big

			var container = AddControlWithLabel(setting, name, control, param.InvisibleWhenInactive);
			if (param.ActiveVar != null)
			{
				EventBindings.Set(container, param.ActiveVar, param.BindingType);
			}
		}

		/// <summary>
		/// AddLabel alone decides whether a labelled wrapper is used. InvisibleWhenInactive is not
		/// passed on, so the wrapper always gets a Gui binding.
		/// </summary>
		private void AddRadioGroup(ResultControlParams param)
		{
			ISetting setting = param.Setting;
			bool addLabel = param.AddLabel;
			string name = param.Name;

			SettingRadioGroup control = new SettingRadioGroup
			{
				AutoSize = true,
				Tag = setting,
				Setting = setting
			};

			if (addLabel)
			{
				AddControlWithLabel(setting, name, control);
			}
			else
			{
				AddControlToPanel(control);
			}
		}

		/// <summary>
		/// An image replaces the text, and the name then moves into a tooltip so the button still
		/// has a readable caption. ActiveVar uses the caller's BindingType.
		/// </summary>
		private void AddButton(ResultControlParams param)
		{
			SettingButton control = new SettingButton
			{
				Text = param.ButtonImage == null ? param.Name : string.Empty,
				AutoSize = true,
				AutoSizeMode = AutoSizeMode.GrowOnly,
				ClickEventDelegate = param.ClickEventDelegate,
				Image = param.ButtonImage
			};

			if (param.ButtonImage != null)
			{
				toolTip1.SetToolTip(control, param.Name);
			}

			if (param.ActiveVar != null)
			{
				EventBindings.Set(control, param.ActiveVar, param.BindingType);
			}
			AddControlToPanel(control);
		}

		/// <summary>
		/// The item is a label, a read-only text box data-bound to the setting's Text property and
		/// a "..." button tagged with the setting. The group is added with no EventBindings.
		/// </summary>
		private void AddBoolArrayChooserControl(ResultControlParams controlParams)
		{
			FlowLayoutPanel container = new FlowLayoutPanel()
			{
				AutoSize = true,
				FlowDirection = FlowDirection.LeftToRight,
				Margin = new Padding(0),
			};

			Label label = new Label
			{
				TextAlign = ContentAlignment.MiddleRight,
				Dock = DockStyle.Left,
				AutoSize = true,
				Text = controlParams.Name.ToLabelFormat(),
			};
			container.Controls.Add(label);

			TextBox textBox = new TextBox()
			{
				ReadOnly = true,
			};
			textBox.DataBindings.Add("Text", controlParams.Setting, "Text");
			container.Controls.Add(textBox);

			Button button = new Button()
			{
				Text = "...",
				BackColor = SystemColors.ButtonFace,
				AutoSize = true,
				AutoSizeMode = AutoSizeMode.GrowAndShrink,
				Tag = controlParams.Setting,
			};
			button.Click += OnBoolArrayChooserButton;

			container.Controls.Add(button);

			AddControlToPanel(container);
		}

		/// <summary>
		/// Nothing happens if the button's Tag is not an IBoolArraySetting. On OK the dialog's
		/// values are stored. A null result becomes an all-true array of the current length, so
		/// four existing values give {true, true, true, true}.
		/// </summary>
		private void OnBoolArrayChooserButton(object sender, EventArgs e)
		{
			Button button = (Button)sender;

			if (button.Tag is IBoolArraySetting boolArraySetting)
			{
				using (var dialog = new ChooseChannelsDialog(boolArraySetting.BoolValues, boolArraySetting.Count, boolArraySetting.PropertyName, API.APError.USER_ABORT, false, null, null))
				{
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						boolArraySetting.BoolValues = dialog.ChannelValues ?? Enumerable.Repeat(true, boolArraySetting.BoolValues.Length).ToArray();
					}
				}
			}
		}

		/// <summary>
		/// The click delegate is attached directly. ActiveVar always binds Enabled here and ignores
		/// param.BindingType.
		/// </summary>
		private void AddSplitButton(ResultControlParams param)
		{
			EventHandler clickEventDelegate = param.ClickEventDelegate;
			string name = param.Name;

			SplitButton control = new SplitButton
			{
				Text = name,
				Anchor = AnchorStyles.Top | AnchorStyles.Right,
				AutoSize = true,
				AlwaysDropDown = true,
				CalculateSplitRect = true,
				ImageAlign = ContentAlignment.MiddleCenter,
				TextAlign = ContentAlignment.MiddleCenter,
				DoubleClickedEnabled = false,
				AlwaysHoverChange = true,
				AutoSizeMode = AutoSizeMode.GrowOnly,
				FillSplitHeight = true,
				CausesValidation = true,
				TextImageRelation = TextImageRelation.TextBeforeImage,
			};

			control.Click += clickEventDelegate;

			if (param.ActiveVar != null)
			{
				EventBindings.Set(control, param.ActiveVar, EventBindings.Type.Enabled);
			}
			AddControlToPanel(control);
		}

		#endregion // Control creation

		#region Layout

		/// <summary>
		/// The label width counts whenever labelAxis has text, even while it is hidden, and only
		/// visible items are added. With Margin 0, a 52-pixel label and visible items 100 and 80
		/// wide with 3+3 margins give 52 + 106 + 86 = 244.
		/// </summary>
		public int CalcMinWidthToFitControls()
		{
			int sum = (String.IsNullOrEmpty(labelAxis.Text) ? 0 : labelAxis.Width) + this.Margin.Horizontal * 2;
			foreach (Control control in panelGraphParams.Controls)
			{
				if (control.Visible)
				{
					sum += control.Width + control.Margin.Horizontal;
				}
			}
			return sum;
		}

		/// <summary>
		/// The branch is chosen from WrapContents before the toggle, so an unwrapped panel expands
		/// and a wrapped one collapses. The label then spans both table rows when wrapped and one
		/// row otherwise.
		/// </summary>
		private void buttonMoreControls_Click(object sender, EventArgs e)
		{
			// Toggle text and flow:
			if (!panelGraphParams.WrapContents)
			{
				buttonMoreControls.Text = Resources.LessChevron;
				toolTip1.SetToolTip(buttonMoreControls, Resources.TooltipFewerControls);
				ExpandParamsPanel();
			}
			else
			{
				buttonMoreControls.Text = Resources.MoreChevron;
				toolTip1.SetToolTip(buttonMoreControls, Resources.TooltipMoreControls);
				ShowOneRow();
			}

			// Change rows spanned by the axis label and change layout:
			apTableLayoutPanel1.SetRowSpan(labelAxis, panelGraphParams.WrapContents ? 2 : 1);
			UpdateMoreControlsButton();
			this.Invalidate();
		}

		/// <summary>
		/// The button is shown when the items' preferred single-row width is larger than the
		/// panel's width, or when the label spans two rows, which keeps it available for collapsing
		/// an expanded panel. Its text is also refreshed to match the current state.
		/// </summary>
		public void UpdateMoreControlsButton()
		{
			using (new Blocker(BlockString))
			{
				bool isExpanded = panelGraphParams.WrapContents;
				Size psize = panelGraphParams.Size;

				// Change button visibility if not all params fit:
				if (panelGraphParams.GetPreferredSize(Size.Empty).Width > psize.Width || apTableLayoutPanel1.GetRowSpan(labelAxis) > 1)
				{
					buttonMoreControls.Text = isExpanded ? Resources.LessChevron : Resources.MoreChevron;
					buttonMoreControls.Visible = true;
				}
				else
				{
					buttonMoreControls.Visible = false;
				}
			}
		}

		/// <summary>
		/// The tooltip is refreshed only after Connect, and it follows the panel's current wrap
		/// state.
		/// </summary>
		private void buttonMoreControls_VisibleChanged(object sender, EventArgs e)
		{
			if (buttonMoreControls.Visible && this._result != null)
			{
				toolTip1.SetToolTip(buttonMoreControls, panelGraphParams.WrapContents ? Resources.TooltipFewerControls : Resources.TooltipMoreControls);
			}
		}

		/// <summary>
		/// The height is the table's top edge, which sits below the divider, plus its preferred
		/// height for the current client size and its bottom margin.
		/// </summary>
		private void ShowOneRow()
		{
			panelGraphParams.WrapContents = false;
			this.Height = apTableLayoutPanel1.Top + apTableLayoutPanel1.GetPreferredSize(this.ClientSize).Height + apTableLayoutPanel1.Margin.Bottom;
		}

		private void ExpandParamsPanel()
		{
			panelGraphParams.WrapContents = true;
			this.Height = apTableLayoutPanel1.Top + apTableLayoutPanel1.GetPreferredSize(this.ClientSize).Height + apTableLayoutPanel1.Margin.Bottom;
		}

		// Whenever the visibility of a graph parameter changes we need to possibly hide or show the "More Controls" button. It gets messy when controls change visibility while "More Controls" is visible/active.
		private void graphParamControl_VisibleChanged(object sender, EventArgs e)
		{
			UpdateMoreControlsButton();
		}

		/// <summary>
		/// While UpdateMoreControlsButton is running, this returns at once. Otherwise the follow-up
		/// is queued through InvokeServices.BeginInvoke instead of running inside this event.
		/// </summary>
		private void apTableLayoutPanel1_SizeChanged(object sender, EventArgs e)
		{
			if (Blocker.IsBlocked(BlockString))
			{
				return;
			}
			InvokeServices.BeginInvoke(new InvokeServices.NoArgumentDelegate(UpdateLayoutAfterTableLayoutChanged));
		}

		/// <summary>
		/// In single-row mode the height snaps back to the table's preferred height. Setting the
		/// same height again causes no further resize, so this does not loop.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			if (!panelGraphParams.WrapContents)
			{
				this.Height = apTableLayoutPanel1.Top + apTableLayoutPanel1.GetPreferredSize(this.ClientSize).Height + apTableLayoutPanel1.Margin.Bottom;
			}
		}

		/// <summary>
		/// An expanded panel whose items now fit on one line is collapsed, for example after the
		/// control is widened. The row span and the button are then brought back into line with the
		/// wrap state.
		/// </summary>
		private void UpdateLayoutAfterTableLayoutChanged()
		{
			Size psize = panelGraphParams.Size;
			Size msize = panelGraphParams.GetPreferredSize(Size.Empty);
			if (panelGraphParams.WrapContents && msize.Width <= psize.Width)
			{
				ShowOneRow();
			}

			apTableLayoutPanel1.SetRowSpan(labelAxis, panelGraphParams.WrapContents ? 2 : 1);
			UpdateMoreControlsButton();
		}

		/// <summary>
		/// A two-pixel separator is drawn at the right edge of the label column, light then dark.
		/// With a 60-pixel column the lines fall at x = 58 and x = 59.
		/// </summary>
		private void apTableLayoutPanel1_Paint(object sender, PaintEventArgs e)
		{
			if (!string.IsNullOrEmpty(labelAxis.Text))
			{
				int firstColumnWidth = apTableLayoutPanel1.GetColumnWidths()[0];
				e.Graphics.DrawLine(SystemPens.ControlLight, firstColumnWidth - 2, 0, firstColumnWidth - 2, apTableLayoutPanel1.Height);
				e.Graphics.DrawLine(SystemPens.ControlDark, firstColumnWidth - 1, 0, firstColumnWidth - 1, apTableLayoutPanel1.Height);
			}
		}
		#endregion // Layout

		/// <summary>
		/// SizeChanged is unhooked before the children are cleared, so resizes caused by the
		/// disposal do not queue a deferred layout call on a control that is being disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				apTableLayoutPanel1.SizeChanged -= apTableLayoutPanel1_SizeChanged;
				ClearControls();

				// clear references
				_result = null;

				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}
	}
}
