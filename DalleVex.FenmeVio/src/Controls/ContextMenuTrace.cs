/*
 * Implements the right-click menu for one graph trace: renaming its channel, picking color, line
 * style and width, showing or hiding the channel or its data sets, attaching the primary or
 * secondary cursor, and resetting channel properties. ShowTraceMenu must run before the menu
 * opens. It stores the result, trace and graph channel in fields that OnOpening and every handler
 * read, hides items that do not apply to the trace type, rebuilds the cursor and data-set
 * submenus, and then shows the strip. Handlers write changes straight to the graph channel or pass
 * them to the result. Dispose detaches the handlers wired in the constructor.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DalleVex.Common.Controls;
using DalleVex.Common;
using DalleVex.API;
using DalleVex.Components;
using DalleVex.FenmeVio.Graphs;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel.GraphModel;
using DalleVex.FenmeVio.Properties;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// Defines a class which represents a trace context menu.
    /// </summary>
    public class ContextMenuTrace : APContextMenuStrip
    {
        private LineStyleMenu lineStyleMenu;
        private LineWidthMenu lineWidthMenu;
        private ColorMenu colorMenu;
        private ToolStripTextBox nameMenu;
        private readonly ToolStripMenuItem resetMenu;
        private readonly ToolStripMenuItem checkVisible;
        private readonly ToolStripMenuItem uncheckVisible;
        private readonly ToolStripSeparator checkSeperator;
        private readonly ToolStripMenuItem attachCursor;
        /// <summary>
        /// Assigned only in ShowTraceMenu and read by OnOpening and all handlers, so they must be
        /// set before the menu opens.
        /// </summary>
        private ResultBase _result;
        private GraphChannel _graphChannel;
        private Trace _trace;

        /// <summary>
        /// Initializes a new instance of the ContextMenuTrace class.
        /// </summary>
        public ContextMenuTrace()
        {
            // Only suspends and resumes layout; all items are built below.
            InitializeComponent();

            // Items appear in the order they are added: name box, color, style, width, separator,
            // check and uncheck, attach cursor, separator, reset.
            nameMenu = new ToolStripTextBox();
            nameMenu.KeyDown += nameMenu_KeyDown;
            // Enter or Tab only closes the menu; the typed label is written to the channel when
            // the box loses focus.
            nameMenu.LostFocus += nameMenu_LostFocus;
            AddItem(nameMenu);

            colorMenu = new ColorMenu(Resources.Color, false);
            colorMenu.ColorMenuClick += ColorMenu_ColorMenuClick;
            AddItem(colorMenu);

            lineStyleMenu = new LineStyleMenu(Resources.LineStyle);
            lineStyleMenu.LineStyleChanged += lineStyleMenu_LineStyleChanged;
            AddItem(lineStyleMenu);

            lineWidthMenu = new LineWidthMenu(Resources.LineWidth);
            lineWidthMenu.LineWidthChanged += lineWidthMenu_LineWidthChanged;
            AddItem(lineWidthMenu);

            checkSeperator = new ToolStripSeparator();
            AddItem(checkSeperator);

            // These texts are format strings; ShowTraceMenu replaces them with versions that
            // include the channel name.
            checkVisible = new ToolStripMenuItem(Resources.CheckFormat);
            checkVisible.Click += CheckVisibleClick;
            checkVisible.DropDownItemClicked += menucheck_DropDownItemClicked;
            AddItem(checkVisible);

            uncheckVisible = new ToolStripMenuItem(Resources.UncheckFormat);
            uncheckVisible.Click += UncheckVisibleClick;
            uncheckVisible.DropDownItemClicked += menucheck_DropDownItemClicked;
            AddItem(uncheckVisible);

            attachCursor = new ToolStripMenuItem(Resources.AttachCursor);
            AddItem(attachCursor);

            AddItem(new ToolStripSeparator());

            resetMenu = new ToolStripMenuItem(Resources.ResetToDefaults);
            resetMenu.Click += ResetMenu_Click;
            AddItem(resetMenu);
        }

        private void AddItem(ToolStripItem item)
        {
            this.Items.Add(item);
        }

        /// <summary>
        /// Null or empty text restores the channel's default label instead of storing an empty one.
        /// If either path throws APException, the label is left unchanged and the text is selected
        /// and refocused so the user can correct it, unless the box is already disposed.
        /// </summary>
        private static void SetGraphChannelLabel(string text, ToolStripTextBox textBox, GraphChannel graphChannel)
        {
            try
            {
                if (string.IsNullOrEmpty(text))
                {
                    graphChannel.ResetLabel();
                }
                else
                {
                    graphChannel.Label = text;
                }
            }
            catch (APException)
            {
                if (textBox != null && !textBox.IsDisposed)
                {
                    textBox.SelectAll();
                    textBox.Focus();
                }
            }
        }

        private void nameMenu_LostFocus(object sender, EventArgs e)
        {
            // The work is queued with BeginInvoke rather than done inside the focus event. The
            // delegate reads nameMenu and _graphChannel when it runs, not when it is queued.
            InvokeServices.BeginInvoke(delegate { SetGraphChannelLabel(nameMenu.Text, nameMenu, _graphChannel); });
        }

        /// <summary>
        /// Does nothing with one acquisition or fewer. Otherwise only the item whose text ordinally
        /// equals Resources.All is handled. Its Tag is cast to bool, so that item must carry the
        /// visibility flag, and the flag is applied to the whole channel.
        /// </summary>
        private void menucheck_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (_result.AcquisitionCount <= 1)
            {
                return;
            }

            if (string.Compare(e.ClickedItem.Text, Resources.All, StringComparison.Ordinal) == 0)
            {
                bool visible = (bool)e.ClickedItem.Tag;

                _result.SetChannelVisible(_graphChannel.Channel, visible);
            }
        }

        private void UncheckVisibleClick(object sender, EventArgs e)
        {
            // One channel option
            if (uncheckVisible.DropDownItems.Count == 0)
            {
                _result.SetChannelVisible(_graphChannel, false);
            }
        }

        private void CheckVisibleClick(object sender, EventArgs e)
        {
            // One channel option
            if (checkVisible.DropDownItems.Count == 0)
            {
                _result.SetChannelVisible(_graphChannel, true);
            }
        }

        private void nameMenu_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData is compared exactly, so modified keys such as Shift+Tab do not close the
            // menu.
            if (e.KeyData == Keys.Return || e.KeyData == Keys.Tab)
            {
                Close();
            }
        }

        private void ResetMenu_Click(object sender, EventArgs e)
        {
            // OnOpening enables this item only when the channel is custom.
            _result.ResetChannelProperties(_graphChannel);
        }

        /// <summary>
        /// Event raised when the color menu is opening.
        /// </summary>
        public event EventHandler ColorDialogOpening;
        /// <summary>
        /// Event raised when the color menu is closing.
        /// </summary>
        public event EventHandler ColorDialogClosing;
        /// <summary>
        /// For "more colors", the dialog is shown first and the two events are passed along to be
        /// raised around it. On every path e.Color is then applied and recorded in the trace's
        /// selected colors, which OnOpening hands back to colorMenu.CheckSelected.
        /// </summary>
        private void ColorMenu_ColorMenuClick(object sender, ColorEventArgs e)
        {
            if (e.More)
            {
                Utility.ShowMoreColorsDialog(this, e, ColorDialogOpening, ColorDialogClosing);
            }
            _graphChannel.Color = e.Color;

            _trace.AddSelectedColor(e.Color);
        }

        private void lineWidthMenu_LineWidthChanged(int width)
        {
            _graphChannel.LineWidth = width;
        }

        private void lineStyleMenu_LineStyleChanged(System.Drawing.Drawing2D.DashStyle style)
        {
            _graphChannel.LineStyle = style;
        }

        /// <summary>
        /// Binds the menu to a trace, configures items for the trace type and opens the menu at a
        /// position relative to the graph.
        /// </summary>
        internal void ShowTraceMenu(Graphs.Graph graph, ResultBase result, Trace trace, System.Drawing.Point position)
        {
            _result = result;
            _trace = trace;
            _graphChannel = trace.GraphChannel;

            nameMenu.Text = _graphChannel.Label;
            nameMenu.Font = this.Font;
            System.Drawing.Color color = _graphChannel.Color;

            // The name box is hidden for distortion bar and metadata traces.
            nameMenu.Visible = !(trace is DistortionBarTrace || trace is MetaDataTrace);

            // Style, width and visibility items apply only to fast line traces.
            bool fastLineTrace = trace is FastLineTrace;

            lineStyleMenu.LineColor = color;
            lineStyleMenu.Visible = fastLineTrace;

            lineWidthMenu.LineColor = color;
            lineWidthMenu.Visible = fastLineTrace;

            checkVisible.Visible = fastLineTrace;
            uncheckVisible.Visible = fastLineTrace;
            checkSeperator.Visible = fastLineTrace;

            string channelName = result.GetGenericChannelName(_graphChannel);

            // The cursor submenu is rebuilt on every show and stays hidden unless the result has
            // visible cursors.
            Utility.ClearToolStripItems(attachCursor.DropDownItems, new EventHandler(AttachCursorClick), null, null);
            attachCursor.Visible = false;

            if (result.CursorsVisible)
            {
                // Each cursor item is tagged with its cursor model. It is checked when that
                // cursor's DataInfo equals this trace's channel DataInfo.
                ToolStripMenuItem primaryItem = new ToolStripMenuItem(_result.PrimaryCursorModel.Label)
                {
                    Tag = _result.PrimaryCursorModel,
                    Checked = _result.PrimaryCursorModel.DataInfo.Equals(_trace.GraphChannel.DataInfo)
                };
                primaryItem.Click += AttachCursorClick;

                ToolStripMenuItem secondaryItem = new ToolStripMenuItem(_result.SecondaryCursorModel.Label)
                {
                    Tag = _result.SecondaryCursorModel,
                    Checked = _result.SecondaryCursorModel.DataInfo.Equals(_trace.GraphChannel.DataInfo)
                };
                secondaryItem.Click += AttachCursorClick;

                attachCursor.DropDownItems.Add(primaryItem);
                attachCursor.DropDownItems.Add(secondaryItem);
                attachCursor.Visible = true;
            }

            if (fastLineTrace)
            {
                // Cleared first so that items from an earlier show do not accumulate.
                checkVisible.DropDownItems.Clear();
                uncheckVisible.DropDownItems.Clear();

                uncheckVisible.Text = string.Format(Resources.UncheckFormat, channelName);
                checkVisible.Text = string.Format(Resources.CheckFormat, channelName);

                // add data set menus
                if (result.AcquisitionCount > 1)
                {
                    // Collects the distinct data sets of every graph channel that matches this
                    // channel and channel index. For example, the same channel recorded in two
                    // data sets yields two entries.
                    var dataSets = result.GraphChannels.Where(gc => gc.Matches(_graphChannel.Channel, _graphChannel.ChannelIndex)).Select(g => g.DataSet).Distinct();
                    Utility.BuildDataSetMenu(uncheckVisible, checkVisible, dataSets, dataset_DropDownItemClicked);
                }
            }

            Show(graph, position);
        }

        /// <summary>
        /// The sender's Tag holds the cursor model. The cursor is attached to the first active
        /// graph channel whose IsSecondary and DataInfo match the trace's channel, or to null if
        /// none matches.
        /// </summary>
        private void AttachCursorClick(object sender, EventArgs e)
        {
            ToolStripMenuItem menu = (ToolStripMenuItem)sender;
            CursorModel model = (CursorModel)menu.Tag;
            GraphChannel channel = _result.ActiveGraphChannels.FirstOrDefault(gc => gc.IsSecondary == _trace.graphChannel.IsSecondary && gc.DataInfo.Equals(_trace.graphChannel.DataInfo));
            model.AttachToDataInfo(channel);
        }

        /// <summary>
        /// The parent menu's Tag holds the data type, and the clicked item's text is a 1-based
        /// number. For example, "2" becomes index 1. Text that does not parse gives 0, which
        /// becomes -1.
        /// </summary>
        private void SetChannelVisible(ToolStripMenuItem menu, ToolStripItem clickedItem, bool visible)
        {
            Om.DataType dataType = (Om.DataType)menu.Tag;
            int.TryParse(clickedItem.Text, out int index);
            index--;

            _result.SetChannelVisible(new Om.Common.DataSet(dataType, index), _graphChannel.Channel, _graphChannel.ChannelIndex, visible);
        }

        private void dataset_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Only items whose Tag is a bool act; the sender is assumed to be the parent
            // ToolStripMenuItem.
            if (e.ClickedItem.Tag is bool visible)
            {
                SetChannelVisible((ToolStripMenuItem)sender, e.ClickedItem, visible);
            }
        }

        /// <summary>
        /// Runs on every open so the checked width, style and color reflect the channel's current
        /// values.
        /// </summary>
        protected override void OnOpening(System.ComponentModel.CancelEventArgs e)
        {
            base.OnOpening(e);

            lineWidthMenu.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            lineWidthMenu.CheckSelected(_graphChannel.LineWidth);
            lineStyleMenu.CheckSelected(_graphChannel.LineStyle);
            colorMenu.CheckSelected(_graphChannel.Color, _trace.SelectedColors, false);

            resetMenu.Enabled = _graphChannel.IsCustom;
        }

        /// <summary>
        /// Detaches handlers and drops menu references before base disposal, regardless of the
        /// disposing flag.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            lineStyleMenu.LineStyleChanged -= lineStyleMenu_LineStyleChanged;
            lineStyleMenu = null;

            lineWidthMenu.LineWidthChanged -= lineWidthMenu_LineWidthChanged;
            lineWidthMenu = null;

            checkVisible.Click -= CheckVisibleClick;
            checkVisible.DropDownItemClicked -= menucheck_DropDownItemClicked;

            uncheckVisible.Click -= UncheckVisibleClick;
            uncheckVisible.DropDownItemClicked -= menucheck_DropDownItemClicked;

            nameMenu.KeyDown -= nameMenu_KeyDown;
            nameMenu.LostFocus -= nameMenu_LostFocus;

            resetMenu.Click -= ResetMenu_Click;

            colorMenu.ColorMenuClick -= ColorMenu_ColorMenuClick;
            colorMenu = null;

            nameMenu = null;

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style stub; it adds no items.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ContextMenuTrace
            // 
            this.ResumeLayout(false);

        }
    }
}
