/*
 * Tests pass/fail measurement contexts. It covers a prompt verdict that is kept and saved with the
 * project, and a text-file mode that compares a file's contents with an expected text. It also
 * covers a bitstream comparison whose frame figures follow the reference file and whose prompt can
 * stop the run. A fresh OmManager is set up for each test.
 */
using System.IO;
using DalleVex.API;
using DalleVex.Core.Services;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om.Common;
using DalleVex.Om.Wave;
using Xunit;

namespace DalleVex.FenmeVio.State.Tests
{
    public class PassFailContextTests
    {
        public PassFailContextTests()
        {
            OmManager.Initialize(null);
        }

        [Fact]
        public void PromptVerdictIsKeptAndRoundTripsThroughTheProject()
        {
            var context = MeterContextTests.AddContext<PassFailContext>(MeasurementType.PassFail);
            context.Settings.PassLabel.Value = "Good";
            TelviRixDialogResult answer = TelviRixDialogResult.Yes;
            // The handler answers with whatever answer holds when Run is called, so changing
            // answer changes the next verdict.
            context.OnShowPrompt += (s, e) => e.DialogResult = answer;

            Assert.True(context.Run());
            Assert.True(context.Settings.PassedLastRun.Value);
            // Written after the passing run, while PassedLastRun is true.
            string written = MeterContextTests.Write();
            answer = TelviRixDialogResult.No;
            Assert.False(context.Run());
            answer = TelviRixDialogResult.Cancel;
            // Cancel stops the run with CancelException instead of giving a verdict.
            Assert.Throws<CancelException>(() => context.Run());

            Assert.Equal(written, MeterContextTests.ReadBack(written));
            var read = Assert.IsType<PassFailContext>(OmManager.Instance.Statebase.SignalPaths[0].Contexts[1]);
            Assert.Equal("Good", read.Settings.PassLabel.Value);
            // The read-back context reports false here, although the value was true when written.
            Assert.False(read.Settings.PassedLastRun.Value);
        }

        [Fact]
        public void TextFileModeComparesTheFileWithWhatItIsToHold()
        {
            var context = MeterContextTests.AddContext<PassFailContext>(MeasurementType.PassFail);
            string path = Path.Combine(Path.GetTempPath(), "passfail-" + System.Guid.NewGuid().ToString("N") + ".txt");
            // The file ends with a line break that the expected text lacks.
            File.WriteAllText(path, "PASS\r\n");
            try
            {
                context.Settings.RunMode.Value = PassFailRunMode.TextFile;
                context.Settings.TextFilePath.Value = path;
                context.Settings.TextFileExpectedContents.Value = "PASS";

                // "PASS\r\n" still passes against "PASS", and the actual contents are stored as
                // read, line break included.
                Assert.True(context.Run());
                Assert.Equal("PASS\r\n", context.Settings.TextFileActualContents.Value);
                File.WriteAllText(path, "FAIL");
                Assert.False(context.Run());
            }
            finally
            {
                File.Delete(path);
            }
            // With the file deleted, Run returns false rather than throwing.
            Assert.False(context.Run());
        }

        [Fact]
        public void BitstreamFramesFollowTheReferenceAndThePromptCanStopTheComparison()
        {
            var context = MeterContextTests.AddContext<CompareBitstreamContext>(MeasurementType.CompareEncodedBitstream);
            // 51207 samples at 512 per frame are 100 whole frames plus 7 samples, counted as 101
            // frames.
            context.Settings.ReferenceFileInfo.Value = new WfmFileInfo("dts.wav", 2, 48000, 16, 512 * 100 + 7, 512, null);
            context.Settings.PreFramesSync.Value = 3;
            context.OnShowPrompt += (s, e) => e.Cancel = true;

            Assert.Equal(101, context.Settings.ReferenceFileFrameCount.Value);
            // Three frames take 3 × 512 / 48000 = 0.032 s.
            Assert.Equal(3 * 512 / 48000.0, context.Settings.PreFramesSyncInSeconds.Value, 9);
            // With the prompt setting off, ShowPrompt returns true; once the setting is on, the
            // cancelling handler makes it return false.
            Assert.True(context.ShowPrompt());
            context.Settings.ShowPrompt.Value = true;
            Assert.False(context.ShowPrompt());
        }
    }
}
