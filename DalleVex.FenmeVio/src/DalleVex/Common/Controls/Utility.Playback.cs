/*
 * Plays a wave file with SoundPlayer while a small modal form tracks the elapsed time against the
 * file's length from WaveReader. Playback and the stopwatch start only once the form is shown. A
 * 100 ms timer moves the bar and closes the form when the time is up, and the Stop button or Esc
 * closes it early. Either way, the timer and player are stopped after ShowDialog returns.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Media;
using System.Windows.Forms;

namespace DalleVex.Common.Controls
{
    public static partial class Utility
    {
        /// <summary>
        /// Plays the wave file on the computer's sound output, with a modal dialog that shows how
        /// far the playback is and stops it when closed.
        /// </summary>
        public static void PlayWaveformFileWithProgressDialog(IWin32Window owner, string fileName)
        {
            var info = WaveReader.WaveReader.GetFileInfo(fileName);
            // The length in seconds is samples over rate; for example, 96000 samples at 48000 Hz
            // give 2 s. A zero rate gives zero, so the first tick closes the form.
            var duration = TimeSpan.FromSeconds(info.SampleRate > 0 ? (double)info.DurationInSamples / info.SampleRate : 0);

            using (var player = new SoundPlayer(fileName))
            using (var dialog = new Form
                   {
                       Text = Path.GetFileName(fileName),
                       FormBorderStyle = FormBorderStyle.FixedDialog,
                       StartPosition = FormStartPosition.CenterParent,
                       MinimizeBox = false,
                       MaximizeBox = false,
                       ShowInTaskbar = false,
                       ClientSize = new Size(360, 80)
                   })
            using (var progress = new ProgressBar { Bounds = new Rectangle(12, 12, 336, 20), Maximum = 1000 })
            using (var stop = new Button { Text = "Stop", Bounds = new Rectangle(273, 44, 75, 25), DialogResult = DialogResult.Cancel })
            using (var timer = new Timer { Interval = 100 })
            {
                dialog.Controls.Add(progress);
                dialog.Controls.Add(stop);
                dialog.CancelButton = stop;
                var clock = new Stopwatch();
                timer.Tick += (s, e) =>
                {
                    // Checked first, so the division below never runs with a zero duration;
                    // setting DialogResult closes the modal form.
                    if (clock.Elapsed >= duration)
                    {
                        dialog.DialogResult = DialogResult.OK;
                        return;
                    }
                    // For example, 1.5 s of a 2 s file gives 750.
                    progress.Value = (int)(1000 * clock.Elapsed.TotalMilliseconds / duration.TotalMilliseconds);
                };
                dialog.Shown += (s, e) =>
                {
                    // Started on Shown, so the sound, the clock and the bar begin together and not
                    // before the form appears.
                    player.Play();
                    clock.Start();
                    timer.Start();
                };
                dialog.ShowDialog(owner);
                timer.Stop();
                // Stops the sound when the form closes early; the using blocks then dispose the
                // player, form, controls and timer.
                player.Stop();
            }
        }
    }
}
