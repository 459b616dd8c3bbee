/*
 * Adds a window-settings button for a time-domain gated linear result, then the generic setting
 * controls. The button opens a modal TimeWindowSettingsDialog connected to the result and to its
 * taper and start-time active states. A private helper can also build a TimeWindowControl for the
 * window start.
 */
using System;
using System.Windows.Forms;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.API;
using Resources = DalleVex.FenmeVio.Properties.Resources;

namespace DalleVex.FenmeVio.UiModel
{
    internal class TimeDomainGatedLinearResultUiModel : ResultControlsUiModel
    {
        public TimeDomainGatedLinearResultUiModel(TimeDomainGatedLinearResult result) : base(result)
        {
        }

        TimeDomainGatedLinearResult Result => (TimeDomainGatedLinearResult)base.Result;

        public override void AddControls()
        {
            // The result type is checked once, when controls are built, so only
            // impulse-response-with-window results get the button; its enabled state follows
            // TimeWindowActive.
            if (Result.ResultType.Equals(MeasurementResultType.ImpulseResponseWithWindow))
            {
                ControlList.AddButton(UserModelResources.Window, EditWindowSettings, Result.TimeWindowActive, EventBindings.Type.Enabled);
            }
            base.AddControls();
        }
        
        private void EditWindowSettings(object sender, EventArgs eventArgs)
        {
            using (var dlg = new TimeWindowSettingsDialog())
            {
                dlg.Connect(Result, Result.TaperActive, Result.StartTimeActive);
                // The owner is the sender when it is a window, otherwise null.
                dlg.ShowDialog(sender as IWin32Window);
            }
        }
        private Control CreateStartWindow()
        {
            return new TimeWindowControl(Result.AutoStartWindowSetting, 
                                            Result.TimeWindowStartSetting, 
                                            Result.StartTimeActive);
        }
       
    }
}
