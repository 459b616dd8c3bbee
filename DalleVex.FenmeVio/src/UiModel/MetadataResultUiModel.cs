/*
 * Puts a select-fields button ahead of the generic setting controls for a metadata result.
 * Clicking it opens a modal MetaDataFieldSelector over the result's MetadataFields.
 */
using System;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.UserModel.Results;

namespace DalleVex.FenmeVio.UiModel
{
    class MetadataResultUiModel : ResultControlsUiModel
    {
        public MetadataResultUiModel(MetadataResult result) : base(result)
        {
        }

        MetadataResult Result => (MetadataResult)base.Result;

        public override void AddControls()
        {
            ControlList.AddButton(Properties.Resources.SelectFields, ShowSelectFieldsDialog, null, EventBindings.Type.Visible);
            base.AddControls();
        }

        private void ShowSelectFieldsDialog(object sender, EventArgs e)
        {
            // The using block disposes the selector once the modal dialog closes.
            using (var dialog = new MetaDataFieldSelector(Result.MetadataFields))
                dialog.ShowDialog();
        }
    }
}
