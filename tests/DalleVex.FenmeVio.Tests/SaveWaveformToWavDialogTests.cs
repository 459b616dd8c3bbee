/*
 * Runs a signal acquisition, exports its acquired waveform through the WAV export dialog's model
 * with 32-bit depth chosen, and checks the written file's RIFF header. Folder and file name are
 * set as text, the same way the dialog's fields are typed into. Accepting the dialog writes the
 * file, and the test reads it back from a temporary folder that is removed afterwards.
 */
using System;
using System.IO;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModelServices;
using FenmeVio.UiModel;
using Xunit;

namespace DalleVex.FenmeVio.Tests
{
    public class SaveWaveformToWavDialogTests
    {
        [Fact]
        public void TheSaveWaveformDialogWritesTheChosenBitDepth()
        {
            // The measurement is run first so that its acquired waveform result holds data to
            // export.
            BaseMeasurement measurement = ReportProject.RunNewMeasurement(MeasurementType.SignalAcquisition);
            var waveform = (AppendedGraphResult)measurement.ResultCollection[MeasurementResultType.AcquiredWaveform];
            string folder = Path.Combine(Path.GetTempPath(), "wav-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                // The dialog's model as DialogService.ShowExportResultsToWavDialog makes it, accepted with 32 bits chosen.
                using (var dialog = new ExportResultToWavDialogUiModel(waveform))
                {
                    ((ISetting)dialog.FolderNameSetting).Text = folder;
                    ((ISetting)dialog.FileNameSetting).Text = "capture";
                    dialog.BitDepthSetting.Value = WavExportBitDepth.BitDepth32;
                    dialog.AcceptCommand.Execute(null);
                    Assert.False(dialog.HasError);
                }

                // The file is found by its "capture" prefix, so the test does not depend on the
                // extension the dialog adds.
                byte[] wav = File.ReadAllBytes(Directory.GetFiles(folder, "capture*")[0]);
                // In a RIFF file, bytes 8 to 11 hold the form type, which is "WAVE" for a WAV
                // file.
                Assert.Equal("WAVE", System.Text.Encoding.ASCII.GetString(wav, 8, 4));
                // In a canonical WAV header, bits per sample is a 16-bit little-endian value at
                // offset 34 of the fmt chunk, so 32 means the chosen depth was written.
                Assert.Equal(32, BitConverter.ToUInt16(wav, 34));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
