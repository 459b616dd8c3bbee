/*
 * Presents a bench mode analyzer together with its regulation state and a command that opens the
 * editor's regulation dialog. The constructor subscribes to the regulation settings'
 * IsStartedChanged event. Each change raises PropertyChanged for IsRegulating, which reads
 * IsStarted anew. Dispose removes that subscription and disposes the command.
 */
using System;
using System.Windows.Input;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.BenchMode;
using DalleVex.FenmeVio.UserModel.Measurements;
using FenmeVio.UiModel.Commands;
using FenmeVio.UiModel.Common;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// View model of the signal path setup's analyzer panel in bench mode: the analyzer's settings, and
    /// the regulation (its dialog, and whether it runs).
    /// </summary>
    public class SignalPathSetupAnalyzerUiModel : DisposableNotifiableBase
    {
        private RegulationSettings _regulation;
        private readonly BasicCommand _regulationCommand;

        public SignalPathSetupAnalyzerUiModel(BenchModeAnalyzer analyzer, ISignalPathSetupEditor editor)
        {
            Analyzer = analyzer;
            _regulation = analyzer.RegulationSettingsInternal;
            _regulation.IsStartedChanged += OnRegulationStartedChanged;
            // The command wraps the editor's ShowRegulationDialog as a method group, so the editor
            // stays reachable for as long as the command lives.
            _regulationCommand = new BasicCommand(editor.ShowRegulationDialog);
        }

        public BenchModeAnalyzer Analyzer { get; }

        public bool IsRegulating => _regulation.IsStarted;

        public ICommand RegulationCommand => _regulationCommand;

        private void OnRegulationStartedChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(IsRegulating));
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Because _regulation is cleared at the end, a repeated Dispose skips this block and
            // does not dispose the command twice.
            if (disposing && _regulation != null)
            {
                _regulation.IsStartedChanged -= OnRegulationStartedChanged;
                _regulationCommand.Dispose();
                _regulation = null;
            }
        }
    }
}
