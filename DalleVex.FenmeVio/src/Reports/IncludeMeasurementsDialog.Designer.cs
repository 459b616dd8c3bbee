using DalleVex.FenmeVio.UserModel;

namespace DalleVex.FenmeVio.Reports
{
	partial class IncludeMeasurementsDialog
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IncludeMeasurementsDialog));
			buttonOK = new System.Windows.Forms.Button();
			treeViewMeasurements = new System.Windows.Forms.TreeView();
			buttonCancel = new System.Windows.Forms.Button();
			label1 = new System.Windows.Forms.Label();
			buttonAddTags = new System.Windows.Forms.Button();
			buttonRemoveTags = new System.Windows.Forms.Button();
			treeViewReferenced = new System.Windows.Forms.TreeView();
			treeViewNewTags = new System.Windows.Forms.TreeView();
			buttonHelp = new System.Windows.Forms.Button();
			label2 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			helpContextProvider1 = new DalleVex.Components.HelpContextProvider(components);
			SuspendLayout();
			// 
			// buttonOK
			// 
			resources.ApplyResources(buttonOK, "buttonOK");
			helpContextProvider1.SetContextId(buttonOK, HelpContextId.None);
			buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			buttonOK.Name = "buttonOK";
			buttonOK.UseVisualStyleBackColor = true;
			// 
			// treeViewMeasurements
			// 
			treeViewMeasurements.AllowDrop = true;
			resources.ApplyResources(treeViewMeasurements, "treeViewMeasurements");
			helpContextProvider1.SetContextId(treeViewMeasurements, HelpContextId.None);
			treeViewMeasurements.Name = "treeViewMeasurements";
			treeViewMeasurements.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(treeViewMeasurements_ItemDrag);
			treeViewMeasurements.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(treeViewMeasurements_AfterSelect);
			treeViewMeasurements.DragDrop += new System.Windows.Forms.DragEventHandler(treeViewMeasurements_DragDrop);
			treeViewMeasurements.DragEnter += new System.Windows.Forms.DragEventHandler(treeViewMeasurements_DragEnter);
			// 
			// buttonCancel
			// 
			resources.ApplyResources(buttonCancel, "buttonCancel");
			helpContextProvider1.SetContextId(buttonCancel, HelpContextId.None);
			buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			buttonCancel.Name = "buttonCancel";
			buttonCancel.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			helpContextProvider1.SetContextId(label1, HelpContextId.None);
			label1.Name = "label1";
			// 
			// buttonAddTags
			// 
			resources.ApplyResources(buttonAddTags, "buttonAddTags");
			helpContextProvider1.SetContextId(buttonAddTags, HelpContextId.None);
			buttonAddTags.Name = "buttonAddTags";
			buttonAddTags.UseVisualStyleBackColor = true;
			buttonAddTags.Click += new System.EventHandler(buttonAddTags_Click);
			// 
			// buttonRemoveTags
			// 
			resources.ApplyResources(buttonRemoveTags, "buttonRemoveTags");
			helpContextProvider1.SetContextId(buttonRemoveTags, HelpContextId.None);
			buttonRemoveTags.Name = "buttonRemoveTags";
			buttonRemoveTags.UseVisualStyleBackColor = true;
			buttonRemoveTags.Click += new System.EventHandler(buttonRemoveTags_Click);
			// 
			// treeViewReferenced
			// 
			resources.ApplyResources(treeViewReferenced, "treeViewReferenced");
			treeViewReferenced.BackColor = System.Drawing.SystemColors.Control;
			helpContextProvider1.SetContextId(treeViewReferenced, HelpContextId.None);
			treeViewReferenced.Name = "treeViewReferenced";
			// 
			// treeViewNewTags
			// 
			treeViewNewTags.AllowDrop = true;
			resources.ApplyResources(treeViewNewTags, "treeViewNewTags");
			helpContextProvider1.SetContextId(treeViewNewTags, HelpContextId.None);
			treeViewNewTags.Name = "treeViewNewTags";
			treeViewNewTags.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(treeViewNewTags_ItemDrag);
			treeViewNewTags.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(treeViewNewTags_AfterSelect);
			treeViewNewTags.DragDrop += new System.Windows.Forms.DragEventHandler(treeViewNewTags_DragDrop);
			treeViewNewTags.DragEnter += new System.Windows.Forms.DragEventHandler(treeViewNewTags_DragEnter);
			// 
			// buttonHelp
			// 
			resources.ApplyResources(buttonHelp, "buttonHelp");
			helpContextProvider1.SetContextId(buttonHelp, HelpContextId.None);
			buttonHelp.Name = "buttonHelp";
			buttonHelp.UseVisualStyleBackColor = true;
			buttonHelp.Click += new System.EventHandler(buttonHelp_Click);
			// 
			// label2
			// 
			resources.ApplyResources(label2, "label2");
			helpContextProvider1.SetContextId(label2, HelpContextId.None);
			label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(label3, "label3");
			helpContextProvider1.SetContextId(label3, HelpContextId.None);
			label3.Name = "label3";
			// 
			// IncludeMeasurementsDialog
			// 
			AcceptButton = buttonOK;
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			CancelButton = buttonCancel;
			helpContextProvider1.SetContextId(this, HelpContextId.IncludeMeasurementsDialog);
			Controls.Add(label3);
			Controls.Add(label2);
			Controls.Add(buttonHelp);
			Controls.Add(treeViewNewTags);
			Controls.Add(treeViewReferenced);
			Controls.Add(buttonRemoveTags);
			Controls.Add(buttonAddTags);
			Controls.Add(label1);
			Controls.Add(buttonCancel);
			Controls.Add(treeViewMeasurements);
			Controls.Add(buttonOK);
			KeyPreview = true;
			Name = "IncludeMeasurementsDialog";
			ShowIcon = false;
			ShowInTaskbar = false;
			GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(IncludeMeasurementsDialog_GiveFeedback);
			QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(IncludeMeasurementsDialog_QueryContinueDrag);
			ResumeLayout(false);
			PerformLayout();
		}

		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.TreeView treeViewMeasurements;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonAddTags;
		private System.Windows.Forms.Button buttonRemoveTags;
		private System.Windows.Forms.TreeView treeViewReferenced;
		private System.Windows.Forms.TreeView treeViewNewTags;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private DalleVex.Components.HelpContextProvider helpContextProvider1;
	}
}
