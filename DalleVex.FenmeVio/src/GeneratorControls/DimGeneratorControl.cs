/*
 * Binds a generator panel to waveform, level and two read-only frequency settings, and shows a
 * warning on the waveform box while the analog auto-range setting is false. Connect passes the
 * settings into the child controls and subscribes to the auto-range change event. Disconnect,
 * which Dispose also runs, unbinds every child and unsubscribes. The column members expose the
 * inner table so a parent can line up columns across several panels.
 */
using System;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.FenmeVio.GeneratorControls
{
    internal partial class DimGeneratorControl : BaseGeneratorControl, Common.Controls.IColumnControl
    {
        /// <summary>
        /// Held only between Connect and Disconnect so the change handler can be removed later;
        /// while it is null, no warning is ever shown.
        /// </summary>
        private IBoolSetting _analogAutoRange;

        public DimGeneratorControl()
        {
            InitializeComponent();
            errorProvider1.Icon = Common.Controls.StaticResources.Warning;
        }

        public void Connect(IDoubleSetting amplSetting, IEnumSetting<DimWaveform> waveformSetting, IBoolSetting analogAutoRange,
                            IDoubleReadOnlySetting squareFreqSetting, IDoubleReadOnlySetting sineFreqSetting)
        {
            // The waveform and level boxes are bound only when amplSetting is non-null; otherwise
            // both are left as they were, even if waveformSetting is given.
            if (amplSetting != null)
            {
                settingComboBoxWaveform.Setting = waveformSetting;
                settingComboBoxSineLevel.Setting = amplSetting;
            }

            readingTextSquareFreq.Setting = squareFreqSetting;
            readingTextSquareFreq.ShowDisabled = true;
            readingTextSineFreq.Setting = sineFreqSetting;
            readingTextSineFreq.ShowDisabled = true;

            if (analogAutoRange != null)
            {
                _analogAutoRange = analogAutoRange;
                _analogAutoRange.ValueChanged += _analogAutoRange_ValueChanged;
            }

            // Runs once here so the warning matches the current auto-range value without waiting
            // for the first change event.
            UpdateControls();
        }

        private void _analogAutoRange_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void UpdateControls()
        {          
            // Display a warning if the analog range is set to manual. The frequency and amplitude that
            // an audio path would expect from our DIM sequence will vary depending on which amplitude is selected.
            if (_analogAutoRange == null || _analogAutoRange.Value)
                errorProvider1.Clear();
            else
                errorProvider1.SetError(settingComboBoxWaveform, Properties.Resources.HpsgFixedRangeWarning);
        }

        public override void Disconnect()
        {
            settingComboBoxWaveform.Setting = null;
            settingComboBoxSineLevel.Setting = null;
            readingTextSquareFreq.Setting = null;
            readingTextSineFreq.Setting = null;

            // Unsubscribing and clearing the field lets Disconnect run more than once, and stops a
            // later auto-range change from touching this control.
            if (_analogAutoRange != null)
            {
                _analogAutoRange.ValueChanged -= _analogAutoRange_ValueChanged;
                _analogAutoRange = null;
            }

            base.Disconnect();
        }

        public int ColumnCount
        {
            get { return tableLayoutPanel1.ColumnCount; }
        }

        /// <summary>
        /// Returns -1 for a column past the end; with the table's three columns, col 3 gives -1.
        /// </summary>
        public int GetColumnWidth(int col)
        {
            if (col >= ColumnCount)
                return -1;

            return tableLayoutPanel1.GetColumnWidths()[col];
        }

        /// <summary>
        /// Switching the style to Absolute makes the table keep the given width instead of sizing
        /// the column to its content; columns past the end are ignored.
        /// </summary>
        public void SetColumnWidth(int col, int width)
        {
            if (col < ColumnCount)
            {
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].SizeType = SizeType.Absolute;
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].Width = width;
            }
        }

        /// <summary>
        /// An Hfg source maps to the level box, so that is the control shown for it; every other
        /// source falls back to the base class.
        /// </summary>
        public override Control GetControl(RegulationSource source)
        {
            switch (source)
            {
                case RegulationSource.Hfg:
                    return settingComboBoxSineLevel;

                default:
                    return base.GetControl(source);
            }
        }
    }
}
