using System.Drawing;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.AnalysisControls
{
    /// <summary>
    /// Crosstalk (custom) panel. The measurement has no analysis settings of its own: the panel
    /// tells the user which channels it reads, the ones whose generator output is off.
    /// </summary>
    internal class CrosstalkCustomAnalysisControl : UserControl
    {
        public CrosstalkCustomAnalysisControl()
        {
            var note = new Label
            {
                AutoSize = true,
                MaximumSize = new Size(260, 0),
                Location = new Point(3, 3),
                Name = "labelNote",
                Text = "Crosstalk is measured on the channels whose generator output is turned off; the driven channels are set in the generator panel."
            };
            AutoScaleDimensions = new SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(note);
            Font = new Font("Segoe UI", 9f);
            Name = "CrosstalkCustomAnalysisControl";
        }
    }
}
