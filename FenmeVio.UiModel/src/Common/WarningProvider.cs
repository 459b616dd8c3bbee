using System;
using System.Collections.Generic;
using System.ComponentModel;
using DalleVex.Common;
using DalleVex.Om.Common;

namespace FenmeVio.UiModel.Common
{
    /// <summary>
    /// A warning for a view to show next to a setting: its text comes from the function given,
    /// and it is read again (PropertyChanged of Warning and HasWarning) whenever an observed
    /// state variable changes or RaiseWarningChanged is called. ShowDuration is how long, in
    /// milliseconds, the view shows the warning's tip (0: as long as it likes).
    /// </summary>
    public class WarningProvider : NotifiableBase, IWarningProvider, IDisposable
    {
        private readonly Func<string> _getWarning;
        private readonly List<IScalarKind> _observed = new List<IScalarKind>();

        public WarningProvider(Func<string> getWarning, int showDuration)
        {
            _getWarning = getWarning;
            ShowDuration = showDuration;
        }

        public int ShowDuration { get; }

        public string Warning => _getWarning() ?? string.Empty;

        public bool HasWarning => !string.IsNullOrWhiteSpace(Warning);

        public void Observe(IScalarKind kind)
        {
            kind.ValueChanged += OnObservedValueChanged;
            _observed.Add(kind);
        }

        public void RaiseWarningChanged()
        {
            // Observed variables change on the UI thread; a caller may not be on it.
            InvokeServices.DoInvoke(() =>
            {
                RaisePropertyChanged(nameof(Warning));
                RaisePropertyChanged(nameof(HasWarning));
            });
        }

        private void OnObservedValueChanged(object sender, EventArgs e)
        {
            RaiseWarningChanged();
        }

        public void Dispose()
        {
            foreach (var kind in _observed)
            {
                kind.ValueChanged -= OnObservedValueChanged;
            }
            _observed.Clear();
        }
    }
}
