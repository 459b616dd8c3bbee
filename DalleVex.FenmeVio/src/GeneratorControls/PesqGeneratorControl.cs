using System;
using System.Windows.Forms;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel.Generators;

namespace DalleVex.FenmeVio.GeneratorControls
{
    /// <summary>
    /// Settings of the internal PESQ/POLQA generator: the speech signal it plays (its description,
    /// read again when the signal definition changes), the level and the offset.
    /// </summary>
    internal class PesqGeneratorControl : SettingRowsGeneratorControl
    {
        private IPesqPolqaGenerator _generator;
        private Label _description;

        public void Connect(IPesqPolqaGenerator generator)
        {
            _generator = generator;
            _description = AddText(LabelText(ReportLabel.Description), generator.Description);
            _generator.SignalDefinitionChanged += GeneratorSignalDefinitionChanged;
            ConnectLevel(generator);
        }

        /// <summary>The level and offset rows; the average panel has no offset.</summary>
        protected virtual void ConnectLevel(IPesqPolqaGenerator generator)
        {
            AddLevelAndOffset(Resources.ReportLabel_Level, generator.AmplCh1, generator.LevelControlActive,
                generator.OffsetCh1, generator.OffsetControlActive);
        }

        private void GeneratorSignalDefinitionChanged(object sender, EventArgs e)
        {
            if (_description != null)
                _description.Text = _generator.Description ?? string.Empty;
        }

        public override void Disconnect()
        {
            if (_generator != null)
            {
                _generator.SignalDefinitionChanged -= GeneratorSignalDefinitionChanged;
                _generator = null;
            }
            _description = null;
            base.Disconnect();
        }
    }
}
