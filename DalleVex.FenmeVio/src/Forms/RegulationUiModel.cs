using System.Drawing;
using DalleVex.API;
using DalleVex.Common.Controls;
using DalleVex.FenmeVio.UserModel;

namespace DalleVex.FenmeVio.Forms
{
    /// <summary>
    /// Handles the Flashing and Setting of the RegulationControl.
    /// </summary>
    class RegulationUiModel : System.IDisposable
    {
        private readonly IRegulationGeneratorFieldsView _view;
        private RegulationSettings _regulation;
        private Font _oldControlFont;
        private Color _controlBackColor = Color.Empty;
        private Font _newControlFontFont;
        private Color _controlForeColor = Color.Empty;
        /// <summary>
        /// Handle the Flashing of the regulationControl.
        /// </summary>
        /// <param name="regulation">Regulation Settings.</param>
        /// <param name="view">Reference to the underlying view.</param>
        public RegulationUiModel(RegulationSettings regulation, IRegulationGeneratorFieldsView view)
        {
            _regulation = regulation;
            // The handler stays subscribed until Dispose, which keeps this object reachable from
            // the settings.
            regulation.IsStartedChanged += RegulationOnIsStartedChanged;
            _view = view;
        }

        /// <summary>
        /// Event handler called when regulation is starting or stopping.
        /// </summary>
        private void RegulationOnIsStartedChanged(object sender, System.EventArgs eventArgs)
        {
            // The field to highlight comes from AdjustSource, so it is expected to be the same
            // field on start and on stop.
            var where = _regulation.AdjustSource;
            if (_regulation.IsStarted)
            {
                // Flash Me
                _controlBackColor = _view.GetRegulationFieldBackColor(where); // Save controls original BackColor
                _view.SetRegulationFieldBackColor(where, Color.Yellow);       // Set controls BackColor to Yellow

                _controlForeColor = _view.GetRegulationFieldForeColor(where); // Save controls original ForeColor
                _view.SetRegulationFieldForeColor(where, Color.Black);        // Set controls ForeColor to Black

                _oldControlFont = _view.GetRegulationFieldFont(where);        // Save Controls original Font
                if (_oldControlFont != null)
                {
                    // The bold font is created here, so this class must dispose it, either when
                    // regulation stops or in Dispose.
                    _newControlFontFont = new Font(_oldControlFont, FontStyle.Bold); // Update BOLD the controls font
                    _view.SetRegulationFieldFont(where, _newControlFontFont);                        // Add Bold Font to control
                    return;
                }
            }
            else
            {
                _view.SetRegulationFieldBackColor(where, _controlBackColor); // Restore controls orginal BackColor
                _view.SetRegulationFieldForeColor(where, _controlForeColor); // Restore controls orginal ForeColor
                // When no font was saved, null is passed back as the font to restore.
                _view.SetRegulationFieldFont(where, _oldControlFont);        // Restore controls original font

                // Lets pending paint messages run so the restored colours and font are drawn
                // before the bold font is disposed below.
                Utility.PeekAndPumpMessages(_view.Handle, Utility.PeekAndPumpMessageType.PaintMessages, false);

                if(_newControlFontFont != null)
                _newControlFontFont.Dispose();

                // Clearing the saved values means a later stop without a start restores empty
                // colours and a null font.
                _controlBackColor = Color.Empty;
                _controlForeColor = Color.Empty;
                _oldControlFont = null;
                _newControlFontFont = null;
            }
        }

        public void Dispose()
        {
            // Unsubscribing first keeps a later IsStartedChanged from touching the view or a
            // disposed font.
            if(_regulation != null)
            _regulation.IsStartedChanged -= RegulationOnIsStartedChanged;
            _regulation = null;
            if (_newControlFontFont != null)
                _newControlFontFont.Dispose();
            _newControlFontFont= null;
        }
    }
}
