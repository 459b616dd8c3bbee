/*
 * Mirrors the custom meter model for a CustomXYResult. A settings button that opens the result's
 * properties dialog on the data page comes first, then a refresh button, then the generic setting
 * controls from the base class.
 */
using System;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.API;

namespace DalleVex.FenmeVio.UiModel
{
    internal class CustomXyResultUiModel : ResultControlsUiModel
    {
        public CustomXyResultUiModel(CustomXYResult result) : base(result)
        {
            
        }

        CustomXYResult Result => (CustomXYResult) base.Result;

        public override void AddControls()
        {
            ControlList.AddButton(Properties.Resources.ResultSettings, OnShowSelectDataDialog, OmManager.Instance.Statebase.ProjectLocked, EventBindings.Type.WhenFalse | EventBindings.Type.Enabled);
            // Enabled follows the RefreshActive value of the result's configuration.
            ControlList.AddButton(Properties.Resources.RefreshTitle, Resources.Refresh, OnRefreshData, Result.Config.RefreshActive,
                EventBindings.Type.Enabled);
            base.AddControls();
        }

        private void OnShowSelectDataDialog(object sender, System.EventArgs e)
        {
            Result.ShowResultPropertiesDialog(UserModelResources.Data);
        }

        private void OnRefreshData(object sender, EventArgs e)
        {
            // Only APException is caught and reported; any other exception still leaves the click
            // handler.
            try
            {
                Result.Refresh();
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex);
            }
        }
    }
}
