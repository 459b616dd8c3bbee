/*
 * A user control that shows a generator's EQ type in a combo box, with a button that opens the EQ
 * table editor. Connect fills the combo from the setting's values, selects the current one, and
 * subscribes to the setting's ValueChanged and the EQ settings' EnabledChanged events; Disconnect
 * and Dispose remove those subscriptions. Picking a new type writes it to the setting and, for any
 * type but NoEq, opens the editor at once, putting the old type back if the editor is cancelled.
 * Column widths are exposed through the table layout panel so they can be lined up with other
 * column controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DalleVex.API;

using APCommon = DalleVex.Common;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.AppServices;
using DalleVex.Common.Controls;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Controls
{
	/// <summary>
	/// Control for the EQ settings in Generator Tabs
	/// </summary>
	internal class GenEqControl : System.Windows.Forms.UserControl, IColumnControl
	{
		#region public methods
		public GenEqControl()
		{
			InitializeComponent();
			AppUtils.SetButtonFixedHeight(this.buttonEdit);
		}

		/// <summary>
		/// Must run before any handler fires, because every handler reads gen. The items are added
		/// in the order of Values, and the selection handler treats an item's index as the (int) of
		/// an EQType, so the two orders must match.
		/// </summary>
		public void Connect(GeneratorChannelCollection ampl)
		{
			this.gen = ampl;
			foreach (string eq in this.gen.GenEq.EqTypeSetting.Values)
			{
				this.comboBoxEQType.Items.Add(eq);
			}
			this.comboBoxEQType.SelectedItem = this.gen.GenEq.EqTypeSetting.Text;
			this.gen.GenEq.EqTypeSetting.ValueChanged += new EventHandler(EQTypeSetting_ValueChanged);
			EventBindings.Set(this.comboBoxEQType, this.gen.GenEq.EqTypeSetting, EventBindings.Type.Enabled);
			this.buttonEdit.Enabled = this.gen.GenEq.EnableEdit;
			this.gen.GenEq.EnabledChanged += new EventHandler(Enabled_Changed);
		}

		/// <summary>
		/// Clearing the items lets a later Connect refill the combo without duplicates; handlers
		/// must not run after this point, because gen is null.
		/// </summary>
		public void Disconnect()
		{
			this.gen.GenEq.EqTypeSetting.ValueChanged -= new EventHandler(EQTypeSetting_ValueChanged);
			this.gen.GenEq.EnabledChanged -= new EventHandler(Enabled_Changed);
			this.gen = null;
			EventBindings.Clear(this.comboBoxEQType);
			this.comboBoxEQType.Items.Clear();
		}
		#endregion

		#region private event handlers
		private void EQTypeSetting_ValueChanged(object sender, EventArgs e)
		{
			// Resyncs only when the combo shows something other than the setting's text, so an
			// unchanged value does not select an item again.
			if (this.comboBoxEQType.SelectedItem.ToString() != this.gen.GenEq.EqTypeSetting.Text)
				this.comboBoxEQType.SelectedItem = this.gen.GenEq.EqTypeSetting.Text;
		}

		private void Enabled_Changed(object sender, EventArgs e)
		{
			this.buttonEdit.Enabled = this.gen.GenEq.EnableEdit;
		}

		private void buttonEdit_Click(object sender, EventArgs e)
		{
			EditEqTable();
		}

		#endregion

		#region private methods
		/// <summary>
		/// Returns true only when the dialog closes with OK. The dialog gets ges.CommitChanges as
		/// its commit delegate, along with the first amplitude setting.
		/// </summary>
		private bool EditEqTable()
		{
			GenEqSettings ges = this.gen.GenEq;

			EditEQTableDialog eqDialog = new EditEQTableDialog(ges.EqTable, ges.XUnit, ges.YUnit, ges.YUnitAbsolute,
				ges.UnitReferences, ges.EQTableType, true, new CommitEqCurveChangesDelegate(ges.CommitChanges), ges.EqGraph,
				gen.GetAmplitudeSetting(0), HelpContextId.GeneratorEqCurve, Properties.Resources.ColumnHeader_FrequencyFormat, true);
			return eqDialog.ShowDialog(this.ParentForm) == DialogResult.OK;
		}
		#endregion

		/// <summary>
		/// Returns early when the index already equals the setting, such as after a resync from the
		/// setting. If the first channel is not tracked, index 2 needs a Yes. On No the old index
		/// is restored, which re-enters this handler and stops at that first check.
		/// </summary>
		private void comboBoxEQType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.comboBoxEQType.SelectedIndex == (int)this.gen.GenEq.EqTypeSetting.Value)
				return;

			if (!this.gen.TrackFirstChannel && this.comboBoxEQType.SelectedIndex == 2)
			{
				if (MessageBox.Show(this, Properties.Resources.TrackFirstOverride, Properties.Resources.TrackFirstOverrideTitle,
					 MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					this.comboBoxEQType.SelectedIndex = (int)this.gen.GenEq.EqTypeSetting.Value;
					return;
				}
			}

			// The old type is kept for rollback. For example, if the setting is NoEq, the user
			// picks index 1 and then cancels the editor, the setting returns to NoEq.
			EQType savedType = this.gen.GenEq.EqTypeSetting.Value;
			this.gen.GenEq.EqTypeSetting.Value = (EQType)this.comboBoxEQType.SelectedIndex;
			if (this.gen.GenEq.EqTypeSetting.Value != EQType.NoEq)
			{
				// Get EQ values first immediately
				if (!EditEqTable())
					this.gen.GenEq.EqTypeSetting.Value = savedType;
			}
		}
		#region IColumnControl

		public int ColumnCount
		{
			get { return this.tableLayoutPanel1.ColumnCount; }
		}

		/// <summary>
		/// Returns -1 when col is at or past ColumnCount.
		/// </summary>
		public int GetColumnWidth(int col)
		{
			if (col >= this.ColumnCount)
				return -1;
			return this.tableLayoutPanel1.GetColumnWidths()[col];
		}

		/// <summary>
		/// Absolute sizing makes the width stick; columns past ColumnCount are ignored.
		/// </summary>
		public void SetColumnWidth(int col, int width)
		{
			if (col < this.ColumnCount)
			{
				this.tableLayoutPanel1.LayoutSettings.ColumnStyles[col].SizeType = SizeType.Absolute;
				this.tableLayoutPanel1.LayoutSettings.ColumnStyles[col].Width = width;
			}
		}
		#endregion

		#region variables

		private GeneratorChannelCollection gen;

		/// <summary>
		/// Removes the same handlers as Disconnect in case Disconnect was never called, so the EQ
		/// settings stop calling into a disposed control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();

				if (this.gen != null && this.gen.GenEq != null)
				{
					this.gen.GenEq.EnabledChanged -= Enabled_Changed;
					this.gen.GenEq.EqTypeSetting.ValueChanged -= EQTypeSetting_ValueChanged;
				}

				this.gen = null;
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelEQ;
		private System.Windows.Forms.Button buttonEdit;
		private System.Windows.Forms.ComboBox comboBoxEQType;
		private ApTableLayoutPanel tableLayoutPanel1;

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenEqControl));
			this.labelEQ = new System.Windows.Forms.Label();
			this.buttonEdit = new System.Windows.Forms.Button();
			this.comboBoxEQType = new System.Windows.Forms.ComboBox();
			this.tableLayoutPanel1 = new ApTableLayoutPanel();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelEQ
			// 
			resources.ApplyResources(this.labelEQ, "labelEQ");
			this.labelEQ.Name = "labelEQ";
			// 
			// buttonEdit
			// 
			resources.ApplyResources(this.buttonEdit, "buttonEdit");
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.UseVisualStyleBackColor = true;
			this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
			// 
			// comboBoxEQType
			// 
			this.comboBoxEQType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxEQType.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxEQType, "comboBoxEQType");
			this.comboBoxEQType.Name = "comboBoxEQType";
			this.comboBoxEQType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEQType_SelectedIndexChanged);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.labelEQ, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.buttonEdit, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.comboBoxEQType, 1, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// GenEqControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "GenEqControl";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
