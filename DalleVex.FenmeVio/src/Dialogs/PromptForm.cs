/*
 * Builds and shows a modal prompt dialog that sizes itself to its content: an optional image on
 * top, an optional icon beside a rich-text message, an optional generator level control and text
 * input, and a centered row of buttons built from the prompt settings' button list. The static
 * ShowPrompt and ShowInputPrompt entry points build a settings object, show the form and turn the
 * result into a return value or an exception. On load, the form measures the image, icon and
 * message, then computes a window size capped at a share of the working area and positions the
 * controls. Buttons are tied to their settings entries through the control Tag, which lets clicks,
 * warning updates and later relayouts find them again. An optional timer closes the dialog with OK
 * when the timeout elapses and sets TimeoutExpired.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using DalleVex.API;
using DalleVex.AppServices;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Om;
using DalleVex.Om.Common;

using API = DalleVex.API;
using UI = DalleVex.Components;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;


namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// Prompt dialog whose layout is computed in code rather than by docking; its button list,
    /// message and icon all come from the IPromptSettings passed to the constructor.
    /// </summary>
    internal sealed class PromptForm : Form
    {
        /// <summary>
        /// Margins between the client area edges and the outermost controls, in pixels.
        /// </summary>
        private const int LEFT_PADDING = 12;
        private const int RIGHT_PADDING = 12;
        private const int TOP_PADDING = 12;
        private const int BOTTOM_PADDING = 12;

        /// <summary>
        /// Space added around a button's measured text, and around its image when one is shown.
        /// </summary>
        private const int BUTTON_LEFT_PADDING = 4;
        private const int BUTTON_RIGHT_PADDING = 4;
        private const int BUTTON_TOP_PADDING = 4;
        private const int BUTTON_BOTTOM_PADDING = 4;
        /// <summary>
        /// Lower bounds on a button's size; GetButtonSize raises any smaller measured size to these
        /// values.
        /// </summary>
        private const int MIN_BUTTON_HEIGHT = 23;
        private const int MIN_BUTTON_WIDTH = 74;
        /// <summary>
        /// Vertical gap between stacked items: image, message, generator panel, input box and
        /// buttons.
        /// </summary>
        private const int ITEM_PADDING = 10;
        private const int ICON_MESSAGE_PADDING = 15;
        private const int BUTTON_PADDING = 5;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Icon list loaded from the form resources; the icon that is drawn comes from _iconImage
        /// instead.
        /// </summary>
        private ImageList imageListIcons;
        /// <summary>
        /// True only after the timeout tick fires while at least one button is shown; callers check
        /// it after ShowDialog.
        /// </summary>
        public bool TimeoutExpired { get; private set; }
        /// <summary>
        /// Client width that is left for content once the left and right padding are removed,
        /// measured in OnLoad while the window is at its maximum size.
        /// </summary>
        private int _maxLayoutWidth;

        private readonly int _maxWidth;                         // Maximum allowed window width.
        private readonly int _maxHeight;                        // Maximum allowed window height
        /// <summary>
        /// Taken from the settings in the constructor; PlayAlert beeps only when it is true.
        /// </summary>
        private readonly bool _playAlert = true;
        /// <summary>
        /// Icon kind kept for PlayAlert, which passes it to MessageBeep as the beep type.
        /// </summary>
        private MessageBoxIcon _standardIcon;
        /// <summary>
        /// System icon painted in OnPaint at the panelIcon position; null means no icon and a
        /// zero-size panelIcon.
        /// </summary>
        private Icon _iconImage;
        /// <summary>
        /// Created lazily by StartTimerIfTimeoutGreaterThanZero and owned by components, so it is
        /// disposed with them.
        /// </summary>
        private Timer timerTimeout;
        /// <summary>
        /// Timeout in milliseconds; zero means no timer is started.
        /// </summary>
        private readonly int _timeout;
        private readonly IPromptSettings settings;
        /// <summary>
        /// Key under which the window position preferences are restored in OnLoad and saved on
        /// close; it must be set before the form loads.
        /// </summary>
        public string windowPrefKey = "UserPrompt";

        /// <summary>
        /// Action code for SystemParametersInfo that fills a NONCLIENTMETRICS structure;
        /// GetCaptionFont uses it to read the caption font.
        /// </summary>
        private const int SPI_GETNONCLIENTMETRICS = 41;
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool SystemParametersInfo(int uiAction, int uiParam, ref NONCLIENTMETRICS ncMetrics, int fWinIni);
        /// <summary>
        /// Plays the system sound that matches the given type value.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern bool MessageBeep(uint type);

        /// <summary>
        /// Managed mirror of the Win32 LOGFONT layout; field order, types and the 32-character
        /// face-name buffer must match it for marshalling to work.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct LOGFONT
        {
            public int lfHeight;
            public int lfWidth;
            public int lfEscapement;
            public int lfOrientation;
            public int lfWeight;
            public byte lfItalic;
            public byte lfUnderline;
            public byte lfStrikeOut;
            public byte lfCharSet;
            public byte lfOutPrecision;
            public byte lfClipPrecision;
            public byte lfQuality;
            public byte lfPitchAndFamily;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string lfFaceSize;
        }

        /// <summary>
        /// Managed mirror of the Win32 NONCLIENTMETRICS layout; only lfCaptionFont is read, but
        /// every preceding field must stay so that its offset is correct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct NONCLIENTMETRICS
        {
            public int cbSize;
            public int iBorderWidth;
            public int iScrollWidth;
            public int iScrollHeight;
            public int iCaptionWidth;
            public int iCaptionHeight;
            public LOGFONT lfCaptionFont;
            public int iSmCaptionWidth;
            public int iSmCaptionHeight;
            public LOGFONT lfSmCaptionFont;
            public int iMenuWidth;
            public int iMenuHeight;
            public LOGFONT lfMenuFont;
            public LOGFONT lfStatusFont;
            public LOGFONT lfMessageFont;
        }

        /// <summary>
        /// Copies the settings into the controls, decides whether the close box and the generator
        /// level control appear, and computes the size limits; sizing and layout wait until OnLoad.
        /// </summary>
        public PromptForm(IPromptSettings promptSettings)
        {
            InitializeComponent();
            // The same warning icon is used for every button that carries a warning.
            errorProvider1.Icon = Common.Controls.StaticResources.Warning;
            settings = promptSettings;
            timerTimeout = null;
            _timeout = 0;
            _iconImage = null;

            Text = settings.Name;
            // Starting at 1x1 lets the width check in SetMessageSizeAndVisibility see the box as
            // narrower than its preferred size, unless ContentsResized has already resized it.
            rtbMessage.Size = new Size(1, 1);
            try
            {
                // The Rtf setter throws when the text is not valid RTF; the fallback then shows
                // the message as plain text.
                rtbMessage.Rtf = settings.Message;
            }
            catch (Exception)
            {
                rtbMessage.Text = settings.Message;
            }
            pictureBox1.Image = AppUtils.ImageFromBlobHandle(settings.PromptImageHandle);
            _playAlert = settings.PlayAlertSound;
            // Converts the stored icon kind to a MessageBoxIcon and picks the matching system
            // icon.
            SetStandardIcon(settings.Icon.ToIcon());

            if (settings.TimeoutEnabled)
            {
                // Converts seconds to milliseconds and rounds to the nearest one; for example 2.5
                // s gives 2500.5, which truncates to 2500 ms.
                _timeout = (int)(settings.TimeoutSeconds * 1000.0 + 0.5);
            }

            var hasCancelButton = false;
            // Stops at the first shown Cancel button; the entries visited before it get the
            // WarningChanged handler, and Dispose removes the handler from every entry.
            foreach (var info in settings.ButtonInfo)
            {
                if (info.ShowOnPrompt && info.DialogResult == DialogResult.Cancel)
                {
                    hasCancelButton = true;
                    break;
                }
                else
                {
                    info.WarningChanged += ButtonInfoOnWarningChanged;
                }
            }
            // The title-bar close box appears only when a Cancel button is shown, so closing the
            // window always has a matching button result.
            ControlBox = hasCancelButton;

            if (settings.RespondsToAuxControl)
            {
                // ShouldCancelClose is passed as the callback that decides whether a close should
                // be refused.
                FormGpiHandler.RegisterForm(this, settings.ButtonInfo, ShouldCancelClose);
            }

            // New controls take the tab indexes that follow the message box.
            var curTabIndex = rtbMessage.TabIndex;

            var hasRecordMeasurementBtn = false;
            // The level control appears only when the current test offers a prompt generator
            // settings editor with an amplitude and the generator's channel 1 amplitude setting is
            // active.
            if (settings.AllowEditGeneratorSettings)
            {
                var test = InstanceMgr.MainForm.Project.GetTestProxy(OmManager.Instance.Statebase.CurrentContextRecord.Value);
                var genStepSettings = test.ContextRecord.GetPromptGeneratorSettingsEditorIfAvailable();
                var genRecord = genStepSettings?.GenRecord;
                if (genRecord?.Ampl != null)
                {
                    IDoubleSetting amplitudeSetting = null;
                    if (test.GetMeasurement(true).BaseGenerator is BaseGenerator genObject)
                    {
                        amplitudeSetting = genObject.AmplCh1;
                    }

                    if (amplitudeSetting != null && amplitudeSetting.Active)
                    {
                        hasRecordMeasurementBtn = true;

                        // Left-docked caption for the level control; its auto-sized width is
                        // frozen below.
                        var label = new Label
                        {
                            Text = Resources.KnobLabelLevel + ":",
                            TabIndex = ++curTabIndex,
                            AutoSize = true,
                            TextAlign = System.Drawing.ContentAlignment.MiddleRight,
                            Dock = DockStyle.Left
                        };
                        panelGeneratorControls.Controls.Add(label);

                        // Fill-docked host for the spin box, growing and shrinking with its
                        // content.
                        var knobPanel = new Panel
                        {
                            AutoSize = true,
                            AutoSizeMode = AutoSizeMode.GrowAndShrink,
                            TabIndex = ++curTabIndex,
                            Dock = DockStyle.Fill
                        };

                        var spinBox = new SettingComboBox
                        {
                            Setting = amplitudeSetting,
                            TabIndex = 0
                        };
                        knobPanel.Controls.Add(spinBox);
                        if (amplitudeSetting is DoubleSetting doubleSetting)
                        {
                            // Up and down buttons are shown only for DoubleSetting values that
                            // support increment and decrement.
                            spinBox.ShowUpownButtons = doubleSetting.HasIncrementDecrement;
                        }

                        // Reads the width that AutoSize measured, then turns AutoSize off so the
                        // left docking keeps that width.
                        var width = label.Width;
                        label.AutoSize = false;
                        label.Width = width;

                        panelGeneratorControls.Controls.Add(knobPanel);
                        // Docking places controls from the back of the z-order to the front, so
                        // bringing the fill panel to the front makes it take the space left beside
                        // the label.
                        knobPanel.BringToFront();

                        panelGeneratorControls.AutoSize = true;
                        panelGeneratorControls.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                    }
                }
            }

            // Stays hidden when any of the checks above fails, so SetOptimumSize and
            // LayoutControls leave space for it only when it was filled.
            panelGeneratorControls.Visible = hasRecordMeasurementBtn;

            textBoxInput.Visible = promptSettings.PromptForUserInput;

            // Caps the window at 60% of the working area width and 90% of its height; a 1920x1040
            // working area gives 1152x936.
            _maxWidth = (int)(SystemInformation.WorkingArea.Width * 0.6);
            _maxHeight = (int)(SystemInformation.WorkingArea.Height * 0.9);
        }

        /// <summary>
        /// Updates the error icon on the button tagged with the entry whose warning changed, for
        /// example after RefLevelsDataOnValueChanged sets a warning.
        /// </summary>
        private void ButtonInfoOnWarningChanged(object sender, EventArgs eventArgs)
        {
            var buttonInfo = sender as PromptButtonInfo;
            foreach (Control control in Controls)
            {
                // Buttons built in LayoutControls carry their PromptButtonInfo in Tag, which is
                // how the entry is matched to its button.
                if (control.Tag == sender)
                {
                    errorProvider1.SetError(control, buttonInfo.Warning);
                    return;
                }
            }
        }

        /// <summary>
        /// The order matters: the window is first set to its maximum size so _maxLayoutWidth
        /// reflects it, the icon is sized before the message because the message width subtracts
        /// it, and the buttons are created only after SetOptimumSize has fixed the client size.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            Size = new Size(_maxWidth, _maxHeight);
            _maxLayoutWidth = ClientSize.Width - LEFT_PADDING - RIGHT_PADDING;
            SetImageSizeAndVisibility();
            SetIconSizeAndVisibility();
            SetMessageSizeAndVisibility();
            SetOptimumSize();
            LayoutControls(true);
            PlayAlert();
            StartTimerIfTimeoutGreaterThanZero();

            base.OnLoad(e);
            // Setting equal minimum and maximum sizes keeps the user from resizing the computed
            // layout.
            MaximumSize = Size;
            MinimumSize = Size;
            WindowUtilities.RestoreWindowPreferences(this, windowPrefKey);
        }

        /// <summary>
        /// After the window appears, focuses the input box if there is one, then hands control to
        /// the auxiliary-control handler.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            if (textBoxInput.Visible)
            {
                textBoxInput.Focus();
            }

            // The first shown OK or Yes button is the one pressed automatically in demo mode.
            var goodValues = new List<DialogResult>() { DialogResult.OK, DialogResult.Yes };
            PromptButtonInfo buttonToPush = null;
            foreach (var info in settings.ButtonInfo)
            {
                if (goodValues.Contains(info.DialogResult) && info.ShowOnPrompt)
                {
                    buttonToPush = info;
                    break;
                }
            }

            if (buttonToPush != null && buttonToPush.AuxControl != null && OmManager.Instance.IsDemoMode)
            {
                // Paint messages are pumped first so the prompt is drawn before the pause and the
                // automatic press.
                Utility.PeekAndPumpMessages(Handle, Utility.PeekAndPumpMessageType.PaintMessages, false);
                System.Threading.Thread.Sleep(Math.Min(1000, (int)settings.TimeoutSeconds));
                FormGpiHandler.CallHandlerFunctionForGpi(this, buttonToPush.DialogResult, buttonToPush);
            }
            else
            {
                FormGpiHandler.HandleGpiValueChanged(this);
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            WindowUtilities.SaveWindowPreferences(this, windowPrefKey);
        }

        /// <summary>
        /// Stops the timer so a tick cannot fire on a form that is closing.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (timerTimeout != null)
                timerTimeout.Stop();
            base.OnClosing(e);
        }

        /// <summary>
        /// The icon is painted directly onto the form; panelIcon only reserves its 32x32 spot.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (_iconImage != null)
            {
                e.Graphics.DrawIcon(_iconImage, new Rectangle(panelIcon.Location, new Size(32, 32)));
            }
        }

        #region Private Method

        /// <summary>
        /// Measures the string to determine the rectangle required to display it.
        /// </summary>
        /// <param name="str">String to be measured.</param>
        /// <param name="maxWidth">Max width.</param>
        /// <param name="font">The font to use to measure.</param>
        /// <returns>The size of the rectangle.</returns>
        private Size MeasureString(string str, int maxWidth, Font font)
        {
            // Text wraps at maxWidth, so a long string returns a taller size, and both dimensions
            // are rounded up to whole pixels.
            using (var graphics = CreateGraphics())
            {
                // Get the size required to display the string.
                var sizef = graphics.MeasureString(str, font, maxWidth);
                return new Size((int)Math.Ceiling(sizef.Width), (int)Math.Ceiling(sizef.Height));
            }
        }

        /// <summary>
        /// Measures the string to determine the rectangle required to display it.
        /// </summary>
        /// <param name="str">String to be measured.</param>
        /// <param name="maxWidth">Max width.</param>
        /// <returns></returns>
        private Size MeasureString(string str, int maxWidth)
        {
            return MeasureString(str, maxWidth, Font);
        }

        /// <summary>
        /// Returns the widest text among the shown buttons, measured without wrapping; ties keep
        /// the first one. The image allowance is set if any shown button has an image, whichever
        /// text is longest.
        /// </summary>
        private string GetLongestButtonText(out int extraWidthForImage)
        {
            extraWidthForImage = 0;
            float maxWidth = 0;
            string longestString = "";

            using (var graphics = CreateGraphics())
            {
                foreach (var info in settings.ButtonInfo)
                {
                    if (info.ShowOnPrompt)
                    {
                        var curWidth = graphics.MeasureString(info.Text, Font).Width;
                        if (curWidth > maxWidth)
                        {
                            longestString = info.Text;
                            maxWidth = curWidth;
                        }
                        if (info.ImageIndex != ImageDescriptor.None)
                        {
                            // One allowance is enough because all buttons share the image list's
                            // image width.
                            extraWidthForImage = imageManager1.ImageList.ImageSize.Width + BUTTON_LEFT_PADDING;
                        }
                    }
                }
            }

            return longestString;
        }

        /// <summary>
        /// Sets the size for the message.
        /// </summary>
        private void SetMessageSizeAndVisibility()
        {
            // An empty or whitespace-only message gets a zero size and is hidden, so it adds no
            // height or width to the layout.
            if (rtbMessage.Text == null || rtbMessage.Text.Trim().Length == 0)
            {
                rtbMessage.Size = Size.Empty;
                rtbMessage.Visible = false;
                return;
            }

            var msgMaxLayoutWidth = _maxLayoutWidth;
            // With an icon the message loses the icon width plus its gap; for example 1000 wide
            // with a 32-pixel icon leaves 1000 - 47 = 953.
            if (panelIcon.Size.Width != 0)
            {
                msgMaxLayoutWidth -= panelIcon.Size.Width + ICON_MESSAGE_PADDING;
            }

            var prefRect = rtbMessage.GetPreferredSize(Size.Empty);

            // A message wider than the space is narrowed and wrapped at that width and keeps its
            // single-line height for now; a narrower one grows to its preferred size.
            if (prefRect.Width > msgMaxLayoutWidth)
            {
                rtbMessage.Size = new Size(msgMaxLayoutWidth, prefRect.Height);
                rtbMessage.WordWrap = true;
            }
            else if (rtbMessage.Width < prefRect.Width)
            {
                rtbMessage.Size = prefRect;
            }
            // hack to fix scrollbars not showing up - forces a relayout too, which happens more quickly than Refresh
            var curRtb = rtbMessage.Rtf;
            // Setting the text to empty and back reflows the contents, which can raise
            // ContentsResized and so a new sizing pass.
            rtbMessage.Rtf = "";
            rtbMessage.Rtf = curRtb;

            rtbMessage.Visible = true;
        }

        /// <summary>
        /// Shows the image at its natural pixel size; SetOptimumSize later fits it to the window
        /// width and scales it down if needed.
        /// </summary>
        private void SetImageSizeAndVisibility()
        {
            if (pictureBox1.Image == null)
            {
                pictureBox1.Visible = false;
                pictureBox1.Size = Size.Empty;
                return;
            }

            pictureBox1.Visible = true;
            pictureBox1.Height = pictureBox1.Image.Height;
            pictureBox1.Width = pictureBox1.Image.Width;
        }

        /// <summary>
        /// The panel only reserves the 32x32 area where OnPaint draws the icon; with no icon it
        /// takes no space.
        /// </summary>
        private void SetIconSizeAndVisibility()
        {
            if (_iconImage == null)
            {
                panelIcon.Visible = false;
                panelIcon.Size = Size.Empty;
                return;
            }

            panelIcon.Size = new Size(32, 32);
            panelIcon.Visible = true;
        }

        /// <summary>
        /// Gets the button size based upon the longest string entered.
        /// </summary>
        /// <returns></returns>
        private Size GetButtonSize()
        {
            int widthOfImages;
            string longestString = GetLongestButtonText(out widthOfImages);

            // Get the size required to display the longest string.
            var preferred = MeasureString(longestString, _maxLayoutWidth);
            var bordersForImage = widthOfImages + BUTTON_LEFT_PADDING + BUTTON_RIGHT_PADDING;
            var bordersforText = BUTTON_TOP_PADDING + BUTTON_BOTTOM_PADDING;
            var buttonSize = new Size(preferred.Width + bordersForImage,
                                      preferred.Height + bordersforText);

            // Check to see if button<horiz> width is smaller than the minimum button width.
            if (buttonSize.Width < MIN_BUTTON_WIDTH)
                buttonSize.Width = MIN_BUTTON_WIDTH;

            // Check to see if button<vert> height is smaller than the minimum button height.
            if (buttonSize.Height < MIN_BUTTON_HEIGHT)
                buttonSize.Height = MIN_BUTTON_HEIGHT;

            return buttonSize;
        }

        /// <summary>
        /// Sets the warning icon to use.
        /// </summary>
        /// <param name="icon"></param>
        private void SetStandardIcon(MessageBoxIcon icon)
        {
            // Save the standard icon
            _standardIcon = icon;

            // Create an icon
            switch (icon)
            {
                case MessageBoxIcon.Hand:
                    _iconImage = SystemIcons.Error;
                    break;
                case MessageBoxIcon.None:
                    _iconImage = null;
                    break;
                case MessageBoxIcon.Exclamation:
                    _iconImage = SystemIcons.Exclamation;
                    break;
                case MessageBoxIcon.Question:
                    _iconImage = SystemIcons.Question;
                    break;
                case MessageBoxIcon.Asterisk:
                    _iconImage = SystemIcons.Asterisk;
                    break;
            }
        }

        /// <summary>
        /// Sets the optimum size of the window.
        /// </summary>
        private void SetOptimumSize()
        {
            // Calculate the spacing used to modify the layout dimensions
            var xSpace = Width - this.ClientSize.Width;

            var widthOfWindowCaption = GetCaptionSize().Width;
            var imageWidth = pictureBox1.Width;
            var widthOfMessage = rtbMessage.Width;
            if (panelIcon.Width > 0)
            {
                widthOfMessage += (panelIcon.Width + ICON_MESSAGE_PADDING);
            }
            var widthOfButtons = GetWidthOfAllButtons();
            var maxWidth = Math.Max(widthOfMessage, widthOfButtons);
            maxWidth = Math.Max(maxWidth, imageWidth);
            if (textBoxInput.Visible)
            {
                maxWidth = Math.Max(maxWidth, textBoxInput.Width);
            }

            // The width must include the caption text.
            var width = maxWidth + RIGHT_PADDING + xSpace + LEFT_PADDING;
            if (width < widthOfWindowCaption)
            {
                width = widthOfWindowCaption;
            }
            // Right edge of the generator panel plus margins, used as a further minimum width when
            // that panel is shown.
            var measureGensSize = panelGeneratorControls.Left + panelGeneratorControls.Width + 2 * ITEM_PADDING + RIGHT_PADDING + xSpace;
            if (panelGeneratorControls.Visible && width < measureGensSize)
            {
                width = measureGensSize;
            }
            width = Math.Min(width, _maxWidth);
            // The image box is set to the full content width, so a centered image spans the
            // window.
            pictureBox1.Width = width - xSpace - LEFT_PADDING - RIGHT_PADDING;

            if (pictureBox1.Image != null)
            {
                // Images larger than the box are scaled to the box width with their aspect ratio,
                // for example 1600x900 in an 800-wide box becomes 800x450 in Zoom mode; smaller
                // ones are centered at full size.
                if (pictureBox1.Image.Width > pictureBox1.Width || pictureBox1.Image.Height > pictureBox1.Height)
                {
                    // preserve the image's aspect ratio
                    if (pictureBox1.Image.Width > pictureBox1.Image.Height)
                    {
                        pictureBox1.Height = (int)(pictureBox1.Width * (pictureBox1.Image.Height / (1.0 * pictureBox1.Image.Width)));
                    }
                    else
                    {
                        // Portrait images keep their aspect ratio too, so their height is at least
                        // their box width.
                        pictureBox1.Height = (int)(pictureBox1.Width * (pictureBox1.Image.Height / (1.0 * pictureBox1.Image.Width)));
                    }
                    pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
                }
                else
                {
                    pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
                }
            }

            // Calculate the spacing used to modify the layout dimensions
            var ySpace = Height - ClientSize.Height;

            // The height must include the image, message, buttons, and the caption image.
            var height = TOP_PADDING +
                         pictureBox1.Height +
                         ITEM_PADDING +
                         Math.Max(rtbMessage.Height, panelIcon.Height) +
                         ITEM_PADDING +
                         GetButtonSize().Height +
                         BOTTOM_PADDING +
                         ySpace;

            // Panel holding knobs for prompt level setting
            if (panelGeneratorControls.Visible)
            {
                height += panelGeneratorControls.Height + ITEM_PADDING;
            }

            // Account for the input textbox, if present
            if (textBoxInput.Visible)
            {
                height += textBoxInput.Height + ITEM_PADDING;
            }

            // Ensure the size does not exceed the maximum
            if (height > _maxHeight)
            {
                // The surplus is first taken from whichever of message and image is taller, down
                // to the other's height, and any rest is split between them.
                var heightDiff = height - _maxHeight;
                var textAndImageDiff = rtbMessage.Height - pictureBox1.Height;

                if (textAndImageDiff > 0)
                {
                    // For example a 64-pixel surplus with a 500-pixel message and a 200-pixel
                    // image comes entirely off the message.
                    var diffToTake = Math.Min(heightDiff, textAndImageDiff);
                    rtbMessage.Height -= diffToTake;
                    heightDiff -= diffToTake;
                }
                else if (textAndImageDiff < 0)
                {
                    var diffToTake = Math.Min(heightDiff, -textAndImageDiff);
                    pictureBox1.Height -= diffToTake;
                    heightDiff -= diffToTake;
                }

                if (heightDiff > 0)
                {
                    // The message takes half the rest, rounded down, and the image takes the
                    // remainder; for 54 that is 27 each.
                    rtbMessage.Height -= heightDiff / 2;
                    heightDiff -= heightDiff / 2;
                    pictureBox1.Height -= heightDiff;
                    if (pictureBox1.Image != null)
                    {
                        // Narrows the image box in proportion to its new height, rounded to the
                        // nearest pixel.
                        pictureBox1.Width = (int)((double)pictureBox1.Image.Width / (double)pictureBox1.Image.Height * pictureBox1.Height + 0.5);
                    }
                }
            }

            if (rtbMessage.WordWrap)
            {
                // A message that wraps may now be taller than its box, so a vertical scroll bar
                // lets it be read.
                rtbMessage.ScrollBars = RichTextBoxScrollBars.Vertical;
            }

            // Height never exceeds _maxHeight, even when the trimming above could not remove the
            // whole surplus.
            var clippedHeight = Math.Min(height, _maxHeight);
            MaximumSize = new Size(width, clippedHeight);
            Size = new Size(width, clippedHeight);
        }

        /// <summary>
        /// Row width of the shown buttons with BUTTON_PADDING between them; three 74-pixel buttons
        /// give 3*74 + 2*5 = 232.
        /// </summary>
        private int GetWidthOfAllButtons()
        {
            var numButtons = settings.ButtonInfo.Count(info => info.ShowOnPrompt);
            var preferred = GetButtonSize();
            var width = preferred.Width * numButtons + BUTTON_PADDING * (numButtons - 1);
            return width;
        }

        /// <summary>
        /// Gets the caption's region size.
        /// </summary>
        /// <returns></returns>
        private Size GetCaptionSize()
        {
            Size size;
            int proposedWidth;

            // The using disposes whichever font is used, the system one or the fallback.
            using (var font = GetCaptionFont() ?? new Font("Tahoma", 11))
            {
                proposedWidth = _maxWidth - SystemInformation.CaptionButtonSize.Width - SystemInformation.Border3DSize.Width * 2;
                size = MeasureString(Text, proposedWidth, font);

                size.Width += SystemInformation.CaptionButtonSize.Width + SystemInformation.Border3DSize.Width * 2;
            }

            return size;
        }

        /// <summary>
        /// Layouts the controls within the window as they are to be displayed.
        /// </summary>
        private void LayoutControls(bool createButtons)
        {
            // Center image at top
            pictureBox1.Location = new Point((ClientSize.Width - pictureBox1.Width) / 2, TOP_PADDING);

            // Icon on left of message, below image
            panelIcon.Location = new Point(LEFT_PADDING, TOP_PADDING + pictureBox1.Height + ITEM_PADDING);

            // The message starts after the icon and its gap, or right at the left padding when
            // there is no icon; for example 12 + 32 + 15 = 59.
            var minMessageX = LEFT_PADDING + panelIcon.Width + ICON_MESSAGE_PADDING * (panelIcon.Width == 0 ? 0 : 1);
            var messageXIfCentered = (ClientSize.Width - rtbMessage.Width) / 2;

            // Center the rich textbox if there is room. Otherwise let it go all the way to the left.
            var messageX = Math.Max(minMessageX, messageXIfCentered);
            rtbMessage.Location = new Point(messageX, TOP_PADDING + pictureBox1.Height + ITEM_PADDING);

            // Add buttons and set their positions.
            Size preferred = GetButtonSize();
            var widthOfAllButtons = GetWidthOfAllButtons();
            // Centers the button row; a 232-pixel row in a 500-pixel client area starts at x =
            // 134.
            var x = (ClientSize.Width - widthOfAllButtons) / 2;
            // The buttons sit at the bottom; the input box and then the generator panel are placed
            // above them.
            var y = ClientSize.Height - BOTTOM_PADDING - preferred.Height;
            var extraHeightforInput = (textBoxInput.Visible) ? textBoxInput.Height : 0;

            if (panelGeneratorControls.Visible)
            {
                panelGeneratorControls.Location = new Point((ClientSize.Width / 2) - (panelGeneratorControls.Width / 2),
                                        y - (panelGeneratorControls.Height + extraHeightforInput + ITEM_PADDING));
            }

            // The text box for user input sits above the buttons.
            if (textBoxInput.Visible)
            {
                textBoxInput.Location = new Point(LEFT_PADDING, y - (extraHeightforInput + ITEM_PADDING));
            }

            var curX = x;

            var foundDefaultButton = false;
            foreach (var info in settings.ButtonInfo)
            {
                if (info.ShowOnPrompt)
                {
                    if (createButtons)
                    {
                        var button = CreateButton(info.Text, preferred, new Point(curX, y), info.Warning);
                        // Shows the default-button look on the entry marked as default.
                        button.NotifyDefault(info.IsDefaultButton);
                        button.Tag = info;
                        if (info.ImageIndex != ImageDescriptor.None)
                        {
                            imageManager1.SetAPImageList(button, "ImageManager");
                            button.ImageIndex = (int)info.ImageIndex;
                            button.TextImageRelation = TextImageRelation.ImageBeforeText;
                        }
                        Controls.Add(button);
                        // The first shown button takes the focus, whether or not it is the one
                        // marked as default.
                        if (!foundDefaultButton)
                        {
                            button.Select();
                            foundDefaultButton = true;
                        }
                    }
                    else
                    {
                        foreach (Control control in Controls)
                        {
                            if (control.Tag == info)
                            {
                                control.Location = new Point(curX, y);
                                break;
                            }
                        }
                    }
                    // Advances by one button width plus padding, matching the row width from
                    // GetWidthOfAllButtons.
                    curX += preferred.Width + BUTTON_PADDING;
                }
            }
        }

        /// <summary>
        /// Creates a button with the specified attributes.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="size"></param>
        /// <param name="location"></param>
        /// <returns></returns>
        private Button CreateButton(string text, Size size, Point location, string warning)
        {
            var button = new Button
            {
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                Size = size,
                Text = text,
                FlatStyle = FlatStyle.Standard,
                Location = location,
                UseVisualStyleBackColor = true
            };

            button.Click += OnButtonClicked;

            errorProvider1.SetIconAlignment(button, ErrorIconAlignment.MiddleLeft);
            errorProvider1.SetError(button, warning ?? string.Empty);
            return button;
        }

        #region PlayAlert

        /// <summary>
        /// Casts the icon kind directly to the beep type, and passes 0 when there is no icon.
        /// </summary>
        private void PlayAlert()
        {
            if (_playAlert)
            {
                if (_standardIcon != MessageBoxIcon.None)
                {
                    MessageBeep((uint)_standardIcon);
                }
                else
                {
                    MessageBeep(0);
                }
            }
        }

        #endregion

        #region StartTimerIfTimeoutGreaterThanZero

        /// <summary>
        /// Creates the timer once and starts it only if it is not already running, so further calls
        /// do not restart the countdown.
        /// </summary>
        private void StartTimerIfTimeoutGreaterThanZero()
        {
            if (_timeout > 0)
            {
                if (timerTimeout == null)
                {
                    timerTimeout = new Timer(components);
                    timerTimeout.Tick += timerTimeout_Tick;
                }
                if (!timerTimeout.Enabled)
                {
                    timerTimeout.Interval = _timeout;
                    timerTimeout.Start();
                }
            }
        }

        #endregion

        /// <summary>
        /// Sets the dialog result and closes the form if it is not modal.
        /// </summary>
        private void SetResultAndClose(DialogResult result)
        {
            DialogResult = result;
            if (!Modal)
                Close();
        }

        #endregion //Private Method

        #region Button Click Method

        /// <summary>
        /// Handles clicking of the button by setting the dialog result and closing the form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnButtonClicked(object sender, EventArgs e)
        {
            var button = sender as Button;
            if (button == null || button.Tag == null)
            {
                return;
            }
            SetResultAndClose(((PromptButtonInfo)button.Tag).DialogResult);
        }

        /// <summary>
        /// True when buttons are shown and the current DialogResult matches none of them; for
        /// example with OK and Cancel shown and a result of None, the close is refused.
        /// </summary>
        private bool ShouldCancelClose()
        {
            var validButtons = settings.ButtonInfo.Where(b => b.ShowOnPrompt).ToList();
            var existingDialogResult = validButtons.Any(b => b.DialogResult == DialogResult);
            return validButtons.Count > 0 && !existingDialogResult;
        }

        #endregion //Button Click Method

        #region Event Handler Methods

        /// <summary>
        /// Handles the timeout if the timeout value is greater than zero.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerTimeout_Tick(object sender, EventArgs e)
        {
            timerTimeout.Stop();
            TimeoutExpired = settings.ButtonInfo.Any(b => b.ShowOnPrompt);
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion //Event Handler Methods

        /// <summary>
        /// Text of the input box, readable after ShowDialog returns and before the form is
        /// disposed.
        /// </summary>
        public string UserResponse
        {
            get
            {
                return textBoxInput.Text;
            }
        }

        #region Private Method

        /// <summary>
        /// Reads the caption font from the system metrics; returns null when the call fails, and
        /// GetCaptionSize then uses its fallback font.
        /// </summary>
        private static Font GetCaptionFont()
        {
            var metrics = new NONCLIENTMETRICS();
            // cbSize must hold the structure size before the call.
            metrics.cbSize = Marshal.SizeOf(typeof(NONCLIENTMETRICS));

            try
            {
                if (SystemParametersInfo(PromptForm.SPI_GETNONCLIENTMETRICS, metrics.cbSize, ref metrics, 0))
                    return Font.FromLogFont(metrics.lfCaptionFont);
            }
            catch (ArgumentException)
            {
                // A LOGFONT that Font cannot use becomes a graphics failure error.
                throw new APException("PromptForm.GetCaptionFont()", APError.GraphicsFailure);
            }
            return null;
        }
        #endregion //Private Method

        #region UI events

        /// <summary>
        /// Context for RefLevelsDataOnValueChanged while a PromptStepKind prompt is shown; it is
        /// static, so it holds one prompt at a time and is cleared in ShowPrompt's finally block.
        /// </summary>
        private class RefLevelsState
        {
            public SignalPathSetupContext Setup;
            public PromptStepSettings ButtonSettings;
            public PromptStepKind PromptStep;
        }
        private static RefLevelsState _refLevelsState;

        /// <summary>
        /// Opens a clicked link in the message with the shell's default handler, but only for
        /// absolute http, https, ftp or mailto addresses; other link text is ignored.
        /// </summary>
        private void rtbMessage_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            Uri uri;
            if (!Uri.TryCreate(e.LinkText, UriKind.Absolute, out uri) || !IsWebLinkScheme(uri))
            {
                return;
            }

            var process = new Process();
            process.StartInfo.FileName = uri.AbsoluteUri;
            process.StartInfo.UseShellExecute = true;
            process.Start();
        }

        private static bool IsWebLinkScheme(Uri uri)
        {
            return uri.Scheme == Uri.UriSchemeHttp
                || uri.Scheme == Uri.UriSchemeHttps
                || uri.Scheme == Uri.UriSchemeFtp
                || uri.Scheme == Uri.UriSchemeMailto;
        }

        /// <summary>
        /// Shows a prompt for a PromptStepKind step. It optionally turns the generator on first,
        /// tracks reference level changes during the prompt, and throws on timeout or Cancel.
        /// </summary>
        public static DialogResult ShowPrompt(PromptStepKind step, MeasurementProgressEventHandler progressChanged)
        {

            var curContextRec = OmManager.Instance.Statebase.CurrentContextRecord.Value;
            var test = InstanceMgr.MainForm.Project.GetTestProxy(curContextRec);
            if (step.AllowEditGeneratorSettings.Value)
            {
                var genStepSettings = test.ContextRecord.GetPromptGeneratorSettingsEditorIfAvailable();
                if (genStepSettings != null)
                {
                    genStepSettings.SetGeneratorState(true, progressChanged);
                    // Clears the progress report once the generator state is set.
                    progressChanged(0, "");
                }
            }

            var settings = new PromptStepSettings(step);

            var setup = curContextRec as SignalPathSetupContext;
            // The first result's value changes are tracked only for an analog first input with
            // SetDbSplAInSequence set and at least one result.
            if (setup != null && setup.InputSettings[0].InputDomain.Value == InputDomain.Analog && step.SetDbSplAInSequence.Value && setup.ResultList.Length > 0)
            {
                _refLevelsState = new RefLevelsState
                {
                    Setup = setup,
                    ButtonSettings = settings,
                    PromptStep = step
                };
                ((IScalarKind)setup.ResultList.Items[0].Data).ValueChanged += RefLevelsDataOnValueChanged;
            }

            DialogResult dialogResult;
            try
            {
                using (var dialog = new PromptForm(settings))
                {
                    // Must be set before ShowDialog, because OnLoad reads it to restore the window
                    // position.
                    dialog.windowPrefKey = "UserPrompt";

                    dialogResult = dialog.ShowDialog();

                    // A timeout is reported as the prompt-timeout error, before the Cancel check
                    // and before the post-prompt step.
                    if (dialog.TimeoutExpired)
                    {
                        throw ApiExtensions.MakeException(APError.UserPromptTimedOut);
                    }
                    if (dialogResult == DialogResult.Cancel)
                    {
                        throw new CancelException();
                    }

                    if (setup != null)
                    {
                        setup.DoPostPromptStep(step);
                    }
                }
            }
            finally
            {
                // Runs on every exit path, including the exceptions above, so the handler never
                // stays attached to the result data.
                if (setup != null)
                {
                    if (setup.ResultList.Length > 0)
                    {
                        ((IScalarKind)setup.ResultList.Items[0].Data).ValueChanged -= RefLevelsDataOnValueChanged;
                    }
                    _refLevelsState = null;
                }
            }

            return dialogResult;
        }

        /// <summary>
        /// On each reference value change, recomputes the sensitivity for the configured channel
        /// and puts the resulting warning on the first OK button entry, whose WarningChanged event
        /// lets the open form show it.
        /// </summary>
        private static void RefLevelsDataOnValueChanged(object sender, EventArgs eventArgs)
        {
            var ch1 = false;
            string warn;
            _refLevelsState.Setup.ComputeSensitivityOnChannel(_refLevelsState.PromptStep.RefInput.Value, _refLevelsState.PromptStep.ChannelForDbSplAInSequence.Value, ch1, out warn);

            foreach (var buttonInfo in _refLevelsState.ButtonSettings.ButtonInfo)
            {
                if (buttonInfo.DialogResult == DialogResult.OK)
                {
                    buttonInfo.Warning = warn;
                    break;
                }
            }
        }

        /// <summary>
        /// Shows a prompt for an input step and returns the typed text along with the result.
        /// </summary>
        public static TelviRixDialogResult ShowPrompt(InputStepKind step, out string userInput)
        {
            using (var dialog = new PromptForm(new InputPromptSettings(
                                               step.AskUserForInput.Value,
                                               step.Name.Value,
                                               step.Message.Value,
                                               step.PassLabel.Value,
                                               step.FailLabel.Value,
                                               step.ImageHandle.Value)))
            {
                dialog.windowPrefKey = "InputPrompt";

                var dialogResult = dialog.ShowDialog();
                userInput = dialog.UserResponse;

                return dialogResult.ToTelviRix();
            }
        }

        /// <summary>
        /// Shows a pass/fail prompt with optional timeout; an expired timeout is returned as Cancel
        /// rather than OK.
        /// </summary>
        public static TelviRixDialogResult ShowPrompt(PassFailStepKind step)
        {
            using (var dialog = new PromptForm(new PassFailPromptSettings(
                                               step.Name.Value,
                                               step.Message.Value,
                                               step.TimeoutEnabled.Value,
                                               step.TimeoutSeconds.Value,
                                               step.ImageHandle.Value,
                                               step.Icon.Value,
                                               step.PlayAlertSound.Value)))
            {
                dialog.windowPrefKey = "PassFailPrompt";

                var dialogResult = dialog.ShowDialog();
                if (dialog.TimeoutExpired)
                {
                    dialogResult = DialogResult.Cancel;
                }

                return dialogResult.ToTelviRix();
            }
        }

        /// <summary>
        /// Displays a modal dialog box with "OK" and "Cancel" wired to buttons and an
        /// optional text input.
        /// </summary>
        /// <param name="title">The title of the box.</param>
        /// <param name="promptMessage">
        /// Message-box text. This text is shown with a left justification.
        /// Note that the input is used as RTF so you can include images,
        /// rich formatting, etc.
        /// </param>
        /// <param name="userInput">the output of the user-input textbox.</param>
        /// <returns>
        /// DialogResult.OK or DialogResult.Cancel depending on which button is
        /// pressed.
        /// </returns>
        public static TelviRixDialogResult ShowInputPrompt(string title, string promptMessage, out string userInput)
        {
            // Turns the plain message into left-aligned RTF with the main font, using a throwaway
            // RichTextBox, because the form reads its message as RTF.
            using (var brtb = new RichTextBox { Font = Utility.MainFont })
            {
                brtb.Text = promptMessage;
                brtb.SelectAll();
                brtb.SelectionAlignment = HorizontalAlignment.Left;
                promptMessage = brtb.Rtf;
            }

            using (var dialog = new PromptForm(new InputPromptSettings(true, title, promptMessage, string.Empty, string.Empty, null)))
            {
                dialog.windowPrefKey = "InputPrompt";

                var dialogResult = dialog.ShowDialog();
                userInput = dialog.UserResponse;

                return dialogResult.ToTelviRix();
            }
        }

        /// <summary>
        /// When the message content changes size, the box takes the new content size and the window
        /// is resized and relaid out without creating new buttons.
        /// </summary>
        private void rtbMessage_ContentsResized(object sender, ContentsResizedEventArgs e)
        {
            if (rtbMessage.Text.Length > 0)
            {
                rtbMessage.Size = e.NewRectangle.Size;
                SetOptimumSize();
                LayoutControls(false);
            }
        }

        private void textBoxInput_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Return in the input box accepts the prompt as OK.
            if (e.KeyCode == Keys.Return)
            {
                SetResultAndClose(DialogResult.OK);
            }
        }

        #endregion //UI events

        /// <summary>
        /// Detaches the image from the picture box before disposing it, removes the button entry
        /// handlers so the settings do not keep the form alive, and disposes the timer, image lists
        /// and error provider through components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (pictureBox1.Image != null)
                {
                    var clipImage = pictureBox1.Image;
                    pictureBox1.Image = null;
                    clipImage.Dispose();
                }
                foreach (var info in settings.ButtonInfo)
                {
                    info.WarningChanged -= ButtonInfoOnWarningChanged;
                }
                if (components != null)
                {
                    components.Dispose();
                }

            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the fixed controls and applies their resources; the buttons and generator
        /// controls are added later, in code.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(PromptForm));
            panelIcon = new Panel();
            imageListIcons = new ImageList(components);
            rtbMessage = new RichTextBox();
            pictureBox1 = new PictureBox();
            panelGeneratorControls = new Panel();
            imageManager1 = new UI.ImageManager(components);
            textBoxInput = new TextBox();
            errorProvider1 = new ErrorProvider(components);
            ((ISupportInitialize)(pictureBox1)).BeginInit();
            ((ISupportInitialize)(errorProvider1)).BeginInit();
            SuspendLayout();
            // 
            // panelIcon
            // 
            panelIcon.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(panelIcon, "panelIcon");
            panelIcon.Name = "panelIcon";
            // 
            // imageListIcons
            // 
            imageListIcons.ImageStream = ((ImageListStreamer)(resources.GetObject("imageListIcons.ImageStream")));
            imageListIcons.TransparentColor = System.Drawing.Color.Transparent;
            imageListIcons.Images.SetKeyName(0, "");
            imageListIcons.Images.SetKeyName(1, "");
            imageListIcons.Images.SetKeyName(2, "");
            imageListIcons.Images.SetKeyName(3, "");
            // 
            // rtbMessage
            // 
            rtbMessage.BackColor = System.Drawing.SystemColors.Control;
            rtbMessage.BorderStyle = BorderStyle.None;
            resources.ApplyResources(rtbMessage, "rtbMessage");
            rtbMessage.Name = "rtbMessage";
            rtbMessage.ReadOnly = true;
            rtbMessage.ContentsResized += rtbMessage_ContentsResized;
            rtbMessage.LinkClicked += rtbMessage_LinkClicked;
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = System.Drawing.SystemColors.Window;
            pictureBox1.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(pictureBox1, "pictureBox1");
            pictureBox1.Name = "pictureBox1";
            pictureBox1.TabStop = false;
            // 
            // panelGeneratorControls
            // 
            resources.ApplyResources(panelGeneratorControls, "panelGeneratorControls");
            panelGeneratorControls.Name = "panelGeneratorControls";
            // 
            // textBoxInput
            // 
            resources.ApplyResources(textBoxInput, "textBoxInput");
            textBoxInput.Name = "textBoxInput";
            textBoxInput.KeyDown += textBoxInput_KeyDown;
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // PromptForm
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(textBoxInput);
            Controls.Add(panelGeneratorControls);
            Controls.Add(pictureBox1);
            Controls.Add(rtbMessage);
            Controls.Add(panelIcon);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PromptForm";
            ((ISupportInitialize)(pictureBox1)).EndInit();
            ((ISupportInitialize)(errorProvider1)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        /// <summary>
        /// Placeholder whose location and size decide where OnPaint draws the icon and how far the
        /// message is pushed right.
        /// </summary>
        private Panel panelIcon;
        private RichTextBox rtbMessage;
        private Panel panelGeneratorControls;
        /// <summary>
        /// Image box at the top; its size is first the image's own size and is then fitted to the
        /// window by SetOptimumSize.
        /// </summary>
        private PictureBox pictureBox1;
        private TextBox textBoxInput;
        /// <summary>
        /// Shows the warning icon to the left of any button whose entry carries a warning.
        /// </summary>
        private ErrorProvider errorProvider1;
        private ImageManager imageManager1;

    }
}
