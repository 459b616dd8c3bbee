/*
 * Adds two buttons for a custom meter result ahead of the setting controls that the base
 * AddControls generates. One opens the result's properties dialog on its data page; the other
 * refreshes the result. A refresh failure raised as APException is reported through ErrorService
 * instead of escaping the click handler.
 */
using System;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.API;
using Resources = DalleVex.FenmeVio.Properties.Resources;

namespace DalleVex.FenmeVio.UiModel
{
    internal class CustomMeterResultUiModel : ResultControlsUiModel
    {
        public CustomMeterResultUiModel(CustomMeterResult result) : base(result)
        {
            
        }

        CustomMeterResult Result => (CustomMeterResult) base.Result;

        public override void AddControls()
        {
            // The WhenFalse and Enabled flags tie the button's enabled state to the inverse of the
            // project-locked state.
            ControlList.AddButton(Properties.Resources.ResultSettings, OnShowSelectDataDialog, OmManager.Instance.Statebase.ProjectLocked, EventBindings.Type.WhenFalse | EventBindings.Type.Enabled);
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
