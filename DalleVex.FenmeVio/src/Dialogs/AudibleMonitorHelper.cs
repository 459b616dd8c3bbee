/*
 * Flips the audible monitor's enabled flag by writing back a copy of the current settings with
 * only that flag inverted.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Components;
using DalleVex.Om.RealTime;

namespace DalleVex.FenmeVio.Dialogs
{
	internal static class AudibleMonitorHelper
	{
		public static void ToggleMonitorState()
		{
			var audibleMonitorSettings = OmManager.Instance.Statebase.AudibleMonitorSettings.Value;
			var newSettings = new AudibleMonitorSettings(audibleMonitorSettings)
			{ 
				Enabled = !audibleMonitorSettings.Enabled
			};

			try
			{
				OmManager.Instance.Statebase.AudibleMonitorSettings.Value = newSettings;
			}
			catch (APException e)
			{
				// An APException from the setter is reported and swallowed here, while other
				// exceptions still propagate to the caller.
				ErrorService.ReportError(e, false);
			}
		}
	}
}
