using System.Windows.Forms;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace DalleVex.FenmeVio.AnalysisControls
{
    /// <summary>
    /// Compare encoded bitstream panel: the reference file (while the output is external), the
    /// frame sync limits before and after the reference, the timeout and whether the operator is
    /// prompted.
    /// </summary>
    internal class CompareBitstreamAnalysisControl : SettingsTableControl
    {
        private CompareEncodedBitstreamMeasurement _measurement;

        public CompareBitstreamAnalysisControl()
        {
            Name = "CompareBitstreamAnalysisControl";
        }

        /// <summary>
        /// Binds the rows to the measurement until Disconnect.
        /// </summary>
        public void Connect(CompareEncodedBitstreamMeasurement meas)
        {
            _measurement = meas;
            // The reference is compared only when the bitstream leaves through an external output.
            AddSignalSelector("Reference File", new CompareBitstreamSelector(meas), PromptUserForFileName,
                meas.ContextRecord.SetupContext.IsOutputExternal);
            AddSetting("Pre-Ref. Min Frames", meas.PreFrameSyncSetting);
            AddSetting("Post-Ref. Max Frames", meas.PostFrameSyncSetting);
            AddSetting("Timeout (s)", meas.TimeoutSecondsSetting);
            AddSetting("Show prompt", meas.ShowPromptSetting);
        }

        /// <summary>
        /// The file prompt of the reference selector; an empty string tells the selector that the
        /// dialog was cancelled.
        /// </summary>
        private string PromptUserForFileName()
        {
            using (var dialog = new OpenFileDialog { InitialDirectory = _measurement.BrowseForWaveformsFolder })
                return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : string.Empty;
        }
    }
}
