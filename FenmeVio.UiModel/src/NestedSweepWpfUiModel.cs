using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DalleVex.FenmeVio.UserModel.Measurements;
using FenmeVio.UiModel.Common;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// The nested sweep settings of a measurement's WPF view: the second sweep's source and its switcher and DCX
    /// parts. ObserveVariables are the state variables whose change redraws the view (the source and which part is active).
    /// </summary>
    public class NestedSweepWpfUiModel : DisposableNotifiableBase
    {
        public NestedSweepWpfUiModel(NestedSweepSettings settings)
        {
            Settings = settings;
            SwitcherSweep = new SwitcherSweepSettingsWpfUiModel(settings.SwitcherSweepSettings);
            DcxSweep = new DcxSettingsWpfUiModel(settings.DcxSweepSettings);
        }

        public NestedSweepSettings Settings { get; private set; }

        public SwitcherSweepSettingsWpfUiModel SwitcherSweep { get; private set; }

        public DcxSettingsWpfUiModel DcxSweep { get; private set; }

        public IEnumerable<INotifyPropertyChanged> ObserveVariables =>
            new object[] { Settings.SourceSetting.StateVariable, Settings.SweepSettingsActive, Settings.SwitcherSettingsActive, Settings.DcxSweepSettingsActive }
                .OfType<INotifyPropertyChanged>();

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            SwitcherSweep?.Dispose();
            SwitcherSweep = null;
            DcxSweep?.Dispose();
            DcxSweep = null;
            Settings = null;
        }
    }
}
