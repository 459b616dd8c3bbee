using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.UserModel;
using FenmeVio.UiModel.Common;

namespace DalleVex.FenmeVio
{
    /// <summary>
    /// What DemoModePrompt's view shows: why the program offers demo mode, and the instrument
    /// model that demo mode then runs as.
    /// </summary>
    internal class DemoModeUiModel : NotifiableBase
    {
        private HwModel _selectedHwModel;

        /// <param name="authStatus">The connected instrument's licence status; null when no instrument was found.</param>
        public DemoModeUiModel(TelviRixInstrumentStatus authStatus)
        {
            // An instrument without a valid licence says why; with no instrument the prompt
            // describes demo mode.
            Message = authStatus != null ? authStatus.LicenseMessage : Resources.DemoModeDescription;
            HwModels = (HwModel[])Enum.GetValues(typeof(HwModel));
            if (authStatus != null)
            {
                _selectedHwModel = authStatus.Model;
            }
        }

        public string Message { get; }

        /// <summary>Every model that demo mode can run as.</summary>
        public IReadOnlyList<HwModel> HwModels { get; }

        public HwModel SelectedHwModel
        {
            get { return _selectedHwModel; }
            set { SetValue(ref _selectedHwModel, value); }
        }
    }
}
