/*
 * Shows the analog output settings as a three-column table: labels in column 0, then channel 1 and
 * channel 2. Connect binds each control to a setting for the given connector. It also hides the
 * configuration and polarity rows when the connector is unbalanced, and Disconnect releases the
 * bindings. As an IColumnControl it reports its column widths and lets a caller force them.
 */
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// The analog output's configuration, a column a channel: on the balanced output the
    /// configuration, source impedance and polarity of each channel, on the unbalanced one its
    /// source impedance; channel 2 can track channel 1. The controls follow their settings, so a
    /// setting the hardware or the tracking makes inactive shows so.
    /// </summary>
    internal class AnalogOutputConfigurationControl : UserControl, IColumnControl
    {
        /// <summary>
        /// Row 0 holds the track check box across all columns. Rows 1 to 3 hold configuration,
        /// source impedance and polarity, each with one control per channel.
        /// </summary>
        private readonly ApTableLayoutPanel _table = new ApTableLayoutPanel();
        private readonly SettingCheckBox _trackCh1 = new SettingCheckBox();
        private readonly SettingComboBox _config1 = new SettingComboBox();
        private readonly SettingComboBox _config2 = new SettingComboBox();
        private readonly SettingComboBox _term1 = new SettingComboBox();
        private readonly SettingComboBox _term2 = new SettingComboBox();
        private readonly SettingCheckBox _invert1 = new SettingCheckBox();
        private readonly SettingCheckBox _invert2 = new SettingCheckBox();
        private readonly Label _labelConfig = new Label();
        private readonly Label _labelTerm = new Label();
        private readonly Label _labelInvert = new Label();

        public AnalogOutputConfigurationControl()
        {
            // Column 0 sizes to its labels and the two channel columns split the rest evenly,
            // until SetColumnWidth makes a column absolute.
            _table.ColumnCount = 3;
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            _table.Dock = DockStyle.Fill;
            _table.AutoSize = true;
            _trackCh1.Text = Resources.TrackFirstChannel;
            _trackCh1.AutoSize = true;
            _labelConfig.Text = Resources.Label_OutputConfiguration;
            _labelTerm.Text = Resources.Label_SourceImpedance;
            _labelInvert.Text = Resources.Label_InvertPolarity;
            // The polarity boxes carry the channel numbers as their text, because that row has no
            // other channel heading.
            _invert1.Text = ResourceService.GetString(ResourceString.ChannelIndex_Number, 1);
            _invert2.Text = ResourceService.GetString(ResourceString.ChannelIndex_Number, 2);
            foreach (var label in new[] { _labelConfig, _labelTerm, _labelInvert })
            {
                label.AutoSize = true;
                label.Anchor = AnchorStyles.Left;
            }

            foreach (var combo in new[] { _config1, _config2, _term1, _term2 })
            {
                combo.Dock = DockStyle.Fill;
            }

            // Controls.Add takes column then row, so (_config2, 2, 1) is channel 2 in the
            // configuration row.
            _table.Controls.Add(_trackCh1, 0, 0);
            _table.SetColumnSpan(_trackCh1, 3);
            _table.Controls.Add(_labelConfig, 0, 1);
            _table.Controls.Add(_config1, 1, 1);
            _table.Controls.Add(_config2, 2, 1);
            _table.Controls.Add(_labelTerm, 0, 2);
            _table.Controls.Add(_term1, 1, 2);
            _table.Controls.Add(_term2, 2, 2);
            _table.Controls.Add(_labelInvert, 0, 3);
            _table.Controls.Add(_invert1, 1, 3);
            _table.Controls.Add(_invert2, 2, 3);
            Controls.Add(_table);
            AutoSize = true;
        }

        /// <summary>The help topic of the connector the control was connected for.</summary>
        public HelpContextId HelpId { get; private set; } = HelpContextId.SPSOutputSettingAnalogBalanced;

        /// <summary>
        /// Binds the controls to the configuration; only the balanced output has configurations
        /// and polarity, and each output its own source impedances. Pair with Disconnect.
        /// </summary>
        public void Connect(AnalogOutputConfigurationSettings settings, OutputConnectorType connector)
        {
            // The connector counts as balanced if IsAnalogBal says so or it is AnalogBalanced
            // itself. Otherwise it is unbalanced and gets the unbalanced help topic.
            bool balanced = connector.IsAnalogBal() || connector == OutputConnectorType.AnalogBalanced;
            HelpId = balanced ? HelpContextId.SPSOutputSettingAnalogBalanced : HelpContextId.SPSOutputSettingAnalogUnbalanced;

            _trackCh1.Setting = settings.ConfigTrackCh1Setting;
            // On an unbalanced connector the configuration and polarity controls get a null
            // setting, and the lines after these hide them.
            _config1.Setting = balanced ? settings.Config1Setting : null;
            _config2.Setting = balanced ? settings.Config2Setting : null;
            // The cast to ISetting gives both branches of the conditional one type, since the
            // balanced and unbalanced setting types differ.
            _term1.Setting = balanced ? (ISetting)settings.BalancedTerm1Setting : settings.UnbalancedTerm1Setting;
            _term2.Setting = balanced ? (ISetting)settings.BalancedTerm2Setting : settings.UnbalancedTerm2Setting;
            _invert1.Setting = balanced ? settings.Invert1 : null;
            _invert2.Setting = balanced ? settings.Invert2 : null;

            // The source impedance row is never hidden. On an unbalanced connector it is the only
            // row left besides the track box.
            _labelConfig.Visible = _config1.Visible = _config2.Visible = balanced;
            _labelInvert.Visible = _invert1.Visible = _invert2.Visible = balanced;
        }

        /// <summary>
        /// Clears every binding but leaves visibility and HelpId as the last Connect set them. A
        /// later Connect sets them again.
        /// </summary>
        public void Disconnect()
        {
            _trackCh1.Setting = null;
            _config1.Setting = null;
            _config2.Setting = null;
            _term1.Setting = null;
            _term2.Setting = null;
            _invert1.Setting = null;
            _invert2.Setting = null;
        }

        public int ColumnCount => _table.ColumnCount;

        public int GetColumnWidth(int col)
        {
            // A column at or past ColumnCount gives -1.
            return col < ColumnCount ? _table.GetColumnWidths()[col] : -1;
        }

        /// <summary>
        /// A column at or past ColumnCount is ignored.
        /// </summary>
        public void SetColumnWidth(int col, int width)
        {
            if (col < ColumnCount)
            {
                // Switching the column to Absolute fixes it at the given width. It then no longer
                // auto-sizes or takes a 50% share.
                _table.LayoutSettings.ColumnStyles[col].SizeType = SizeType.Absolute;
                _table.LayoutSettings.ColumnStyles[col].Width = width;
            }
        }
    }
}
