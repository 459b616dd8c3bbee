using System.Drawing;
using System.Windows.Forms;
using DalleVex.FenmeVio.GeneratorControls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel.Generators;

namespace DalleVex.FenmeVio.Forms
{
    /// <summary>
    /// Settings of an arbitrary waveform generator: the waveform it plays (picked, loaded or created
    /// through the waveform selector, with the waveform's warnings beside it), the level and offset,
    /// and whether the waveform loops or is repeated a number of times.
    /// </summary>
    internal class ArbWfmGenControl : SettingRowsGeneratorControl
    {
        private ComboBox _waveform;
        private WaveformSelector _waveformSelector;

        public void Connect(GeneratorControlParams controlParams)
        {
            IBaseArbGenerator generator = controlParams.ArbGenerator;
            _waveform = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Size = new Size(140, 23) };
            AddRow(LabelText(ReportLabel.Waveform), _waveform);
            _waveformSelector = new WaveformSelector(_waveform, SetWaveformWarning);
            _waveformSelector.Connect(generator);
            AddLevelAndOffset(Resources.ReportLabel_Level, generator.AmplCh1, generator.LevelControlActive,
                generator.OffsetCh1, generator.OffsetControlActive);
            AddCheck(Resources.GeneratorLoopWaveformLabel, generator.LoopWfmSetting);
            AddSetting(Resources.GeneratorRepeatCountLabel, generator.RepeatWfmCountSetting);
        }

        private void SetWaveformWarning(string warning)
        {
            if (_waveform != null)
                errorProvider1.SetError(_waveform, warning ?? string.Empty);
        }

        public override void Disconnect()
        {
            if (_waveformSelector != null)
            {
                _waveformSelector.Disconnect();
                _waveformSelector.Dispose();
                _waveformSelector = null;
            }
            _waveform = null;
            base.Disconnect();
        }
    }
}
