/*
 * Paints live readings for one or two channels of a meter and handles the mouse and menu actions
 * around them. Each channel row has a label with a drop-down arrow, a reading split into two text
 * pieces, and a bar that shows the value, the stored min/max range and any limit markers. Meter
 * events only call Invalidate. OnPaint then rebuilds ReadingInfo values, lays out rectangles and
 * scales fonts from a static tracker that all instances share. OnMouseMove hit-tests the same
 * layout and sets the tooltip state that the next paint draws, and a timer clears that state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.Graphs;
using DalleVex.FenmeVio.UserModel;
using DalleVex.Common.Controls;
using System.Linq.Expressions;
using DalleVex.Core;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.Components;
using DalleVex.Common;
using DalleVex.Components.Themes;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Facade;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.Common;
using TelviRixRes = DalleVex.FenmeVio.Properties.Resources;
using DalleVex.Compute;

namespace DalleVex.FenmeVio.Controls
{
    internal class MeterMonitorControl : FloatableSignalMeterControl
    {
        /// <summary>
        /// Releases resources in a set order. The control leaves the shared size tracker first,
        /// then unsubscribes from the setup and meter events so they cannot invalidate a disposed
        /// control. It then closes the properties dialog and disposes MeterResult and the fonts and
        /// brushes made in OnLoad and OnPaint. The base class is disposed last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The tracker's dictionaries are static, so without this call they would keep a
                // reference to this control and keep counting its sizes in MaxReadingSize and
                // MaxUnitSize for the other monitors.
                MeterMonitorSizeTracker.Remove(this);

                if (_setup != null)
                {
                    _setup.IsActive.ValueChanged -= IsActive_ValueChanged;
                    _setup = null;
                }

                if (_propertiesDialog != null)
                {
                    // Closing the dialog raises FormClosed, and its handler detaches itself and
                    // clears _propertiesDialog.
                    _propertiesDialog.Close();
                }

                if (MeterResult != null)
                {
                    MeterResult.Dispose();
                    MeterResult = null;
                }

                if (_meter != null)
                {
                    // Each of the five subscriptions made in the constructor is removed here, so
                    // any event added there needs a matching removal in this block.
                    _meter.Data.ValueChanged -= DataOnValueChanged;
                    _meter.ResultsChanged -= DataOnValueChanged;
                    _meter.Channel1.ValueChanged -= DataOnValueChanged;
                    _meter.Channel2.ValueChanged -= DataOnValueChanged;
                    _meter.ChannelCount.ValueChanged -= DataOnValueChanged;

                    _meter = null;
                }

                if (_meterFont != null)
                {
                    _meterFont.Dispose();
                    _meterFont = null;
                }

                if (_channelNameFont != null)
                {
                    _channelNameFont.Dispose();
                    _channelNameFont = null;
                }

                if (_tipFont != null)
                {
                    _tipFont.Dispose();
                    _tipFont = null;
                }

                if (_passBarBrush != null)
                {
                    _passBarBrush.Dispose();
                    _passBarBrush = null;
                }

                if (_failBarBrush != null)
                {
                    _failBarBrush.Dispose();
                    _failBarBrush = null;
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The base class receives the monitor type's name and the meter's DebugName joined with
        /// its input index as a string.
        /// </summary>
        public MeterMonitorControl(DisplayTwoChannelsMeterKind meter,
            SignalPathSetupContext setup, ToolStrip toolStrip, MeterMonitorModel model,
            FenmeVio.Forms.IInputSignalMonitorDockHost host) : base(
                meter.ResultType.ToMonitor().Name,
                meter.DebugName + meter.InputIndex)
        {
            // All drawing happens in OnPaint with double buffering, and ResizeRedraw repaints on
            // every resize because every rectangle is derived from Width and Height.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            using (new Blocker(this.Name))
            {
                InitializeComponent();
            }

            Connect(model, host);

            _setup = setup;
            // A hidden floating window follows the setup's IsActive value through this handler.
            _setup.IsActive.ValueChanged += new EventHandler(IsActive_ValueChanged);
            _meter = meter;
            // Any change in data, results, selected channels or channel count only invalidates the
            // control, and the next paint reads every value afresh.
            _meter.Data.ValueChanged += DataOnValueChanged;
            _meter.ResultsChanged += DataOnValueChanged;
            _meter.Channel1.ValueChanged += DataOnValueChanged;
            _meter.Channel2.ValueChanged += DataOnValueChanged;
            _meter.ChannelCount.ValueChanged += DataOnValueChanged;
            _meterType = meter.ResultType.ToMonitor();

            // MeterResult wraps this meter with chassis preferences. It backs the limits dialog,
            // the properties dialog's X axis model, the channel names in the single-channel menu
            // and the HasLimits properties.
            MeterResult = new MeterResult(new ResultParameters(null, null, PreferencesType.Chassis), (MeterKind)_meter);
            _undockedToolStrip = toolStrip;

            // Takes a snapshot of the designer-built menu items (copy, limits, history,
            // properties, help and their separators). PopulateContextMenu removes them, puts
            // channel entries in front and appends them again, so the channel entries keep indices
            // starting at 0.
            _contextMenuItems = new List<ToolStripItem>();
            foreach (ToolStripItem item in contextMenuStrip1.Items)
            {
                _contextMenuItems.Add(item);
            }
        }

        /// <summary>
        /// Only applies while the control is floating: the form that hosts it is hidden when the
        /// setup turns inactive and shown again when it turns active.
        /// </summary>
        private void IsActive_ValueChanged(object sender, EventArgs e)
        {
            if (!base.IsDocked)
            {
                Form form = FindForm();

                if (!_setup.IsActive.Value)
                {
                    form.Hide();
                }
                else
                {
                    form.Show();
                }
            }
        }

        /// <summary>
        /// These objects depend on the final Font, so they are created at load rather than in the
        /// constructor. _xSize, the measured size of "X", sets the bar height, the arrow width and
        /// the width of the limit markers.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            BackColor = UiThemeManager.Instance.Panel3Theme.ControlBackColor;
            _tipFont = new Font(Font, FontStyle.Bold);
            using (Graphics g = CreateGraphics())
            {
                _xSize = g.MeasureString("X", Font);
            }
            // Both brushes belong to this control and are disposed in Dispose. A set bit or a
            // passing bar uses the reading color, and a failing bar uses WhiteSmoke.
            _passBarBrush = new SolidBrush(Common.Controls.Utility.ReadingForeColor);
            _failBarBrush = new SolidBrush(Color.WhiteSmoke);
        }

        /// <summary>
        /// This one handler serves all five meter events; every drawing decision is made in
        /// OnPaint.
        /// </summary>
        private void DataOnValueChanged(object sender, EventArgs eventArgs)
        {
            Invalidate();
        }

        /// <summary>
        /// Builds the ReadingInfo for meter channel ch. The data value is converted from baseUnit
        /// to displayUnit, and formattedValue is left empty whenever isValidReason holds text. The
        /// limits come from MeterChannels indexed by the channel number itself, not by the display
        /// slot.
        /// </summary>
        private ReadingInfo GetReadingInfo(int ch, Unit baseUnit, Unit displayUnit, OmMeterDataChannelCollection meterData, IReferencedValues refVals,
            string isValidReason)
        {
            // A channel beyond the data's channel count reads as NaN. For example, ch 3 with
            // ChannelCount 2 gives NaN, which is then converted and formatted like any other
            // value.
            double meterChDataValue = meterData != null && meterData.ChannelCount > ch ? meterData[ch] : double.NaN;

            // A bits meter takes BitsPerSecond as both base and display unit, so its value reaches
            // DrawBits without a change of unit.
            if(_meter.ResultType.Equals(MeasurementResultType.BitsMeter))
            {
                displayUnit = Unit.BitsPerSecond;
                baseUnit = Unit.BitsPerSecond;
            }

            // Channel names come from the data when data exists, otherwise from the statebase
            // entry for this meter's input.
            string[] chNames =  meterData?.ChannelNames ??

                OmManager.Instance.Statebase.Inputs(_meter.InputIndex).ChannelNames;

            string channelName = _meter.GetDefaultLabel(
                chNames,
                new DataChannelInfo(ch), string.Empty);

            // isValid and formattedValue both follow isValidReason: an empty reason gives a
            // formatted string and true, any text gives an empty string and false.
            return new ReadingInfo
            {
                channel = ch, channelName = channelName,
                dataValue = UnitServices.GetDouble(refVals, meterChDataValue, baseUnit, displayUnit) ,
                lowerLimit = _meter.MeterChannels[ch].LowerLimit.Value,
                upperLimit =_meter.MeterChannels[ch].UpperLimit.Value,
                formattedValue = string.IsNullOrEmpty(isValidReason) ? UnitServices.GetString(refVals, meterChDataValue, baseUnit, displayUnit) : string.Empty,
                unit = displayUnit,
                baseUnit = baseUnit,
                warning = meterData != null ? meterData.ChannelWarnings.GetChannelWarning(ch) : string.Empty,
                isValid = string.IsNullOrEmpty(isValidReason)
            };
        }

        /// <summary>
        /// Returns one reading per visible slot. Slot 0 always shows Channel1, and slot 1 shows
        /// Channel2 only when ChannelCount is above 1, so the array length (1 or 2) drives the row
        /// layout in OnPaint.
        /// </summary>
        private ReadingInfo[] GetReadingInfo(IReferencedValues refVals)
        {
            Unit displayUnit = _meter.Graph.DataAxis.DisplayUnit.Value;
            Data meterData = _meter.Data.Value;
            OmMeterDataChannelCollection omMeterDataChannelCollection =  meterData?.AsMeter();
            // With no meter data the base unit falls back to the display unit, so both units are
            // the same.
            Unit baseUnit = omMeterDataChannelCollection?.Unit ?? displayUnit; 

            string isValidReason = _meter.IsValidReason.Value;

            List<ReadingInfo> readings = new List<ReadingInfo>();
            
            readings.Add(GetReadingInfo(_meter.Channel1.Value, baseUnit, displayUnit, omMeterDataChannelCollection, refVals, isValidReason));
            
            if (_meter.ChannelCount.Value > 1)
            {
                readings.Add(GetReadingInfo(_meter.Channel2.Value, baseUnit, displayUnit, omMeterDataChannelCollection, refVals, isValidReason));
            }
            return readings.ToArray();
        }

        /// <summary>
        /// Lays out the first channel row; callers shift these rectangles down for later rows. For
        /// example, Width 400, Height 120, docked with 2 channels gives labelWidth 100 and
        /// labelHeight 120/2-4 = 56. Floating adds one row for the caption, giving 120/3-4 = 36.
        /// The reading area starts 1 px right of the label (x 103) and stops 10 px short of the
        /// client width. The bar is an X-height strip across the bottom of the reading area, inset
        /// 1 px.
        /// </summary>
        private void ComputeRectangles(int numChs, out Rectangle labelRect, out Rectangle readingRect, out Rectangle barRect)
        {
            int labelWidth = Width / 4;
            int labelHeight = Height / (IsDocked ? numChs : (numChs + 1)) - 4;

            labelRect = new Rectangle(2, 2, labelWidth, labelHeight);
            readingRect = new Rectangle(labelRect.Right + 1, labelRect.Top, ClientRectangle.Width - labelRect.Right - 10, labelRect.Height);
            barRect = new Rectangle(readingRect.Left + 1, (int)(readingRect.Bottom - _xSize.Height - 1), readingRect.Width - 2, (int)_xSize.Height);
        }

        /// <summary>
        /// Draws one channel label with a drop-down arrow at its right edge. It also records
        /// whether the name is too long to show and where the label sits, for use by OnMouseMove
        /// and OnClick.
        /// </summary>
        private void DrawChannelLabelAndArrow(int ch, string channelName, Graphics g,
            Font readingFont, Rectangle labelRect, float arrowWidth, ICollection<ToolTipInfo> toolTips)
        {
            // The tooltip is queued only when the last mouse move picked this slot's label, which
            // OnMouseMove allows only after a paint has set _channelNameRequiresTooltip for it.
            if (_drawTipType == DrawTooltipType.ChannelName && _drawTipCh == ch)
            {
                toolTips.Add(new ToolTipInfo {
                    TipText = channelName,
                    TipLocation = new Point(labelRect.Left + labelRect.Width/2, labelRect.Top + labelRect.Height/2),
                    DrawTipOnLeft = false
                });
            }

            Rectangle textRect = labelRect;
            // The text area is narrowed by the arrow width plus 1, so the ellipsis trimming stops
            // before the arrow.
            textRect.Width -= (int)Math.Ceiling(arrowWidth + 1);
            g.DrawString(channelName, readingFont, SystemBrushes.WindowText, textRect, CenterEllipseFormat);

            SizeF channelNameSize = g.MeasureString(channelName, readingFont);
            if (channelNameSize.Width > labelRect.Width)
            {
                // The width ratio estimates how many wrapped lines the name needs. For example, a
                // 300 px name in a 100 px label gives a ratio of 3, and 3 lines of 15 px make 45
                // px; if the label is 40 px tall, the name needs a tooltip.
                float fRatio = channelNameSize.Width / labelRect.Width;
                _channelNameRequiresTooltip[ch] = fRatio > 1.0f && channelNameSize.Height * fRatio > labelRect.Height;
            }
            else
            {
                _channelNameRequiresTooltip[ch] = false;
            }

            // The arrow is a downward triangle arrowWidth wide, with its flat top arrowWidth/2
            // above the label's vertical center and its point arrowWidth/2 below it.
            float centerY = labelRect.Top + (labelRect.Bottom - labelRect.Top) / 2f;
            float x = labelRect.Right - 1 - arrowWidth;
            PointF[] arrow =
                new[]
                {
                    new PointF(x, centerY - arrowWidth / 2f),
                    new PointF(labelRect.Right - 1, centerY - arrowWidth / 2f),
                    new PointF(x + (labelRect.Right - 1 - x) / 2f, centerY + arrowWidth / 2f)
                };

            // The index is the display slot, so slot 0 fills _rectLabelCh1 and any other slot
            // fills _rectLabelCh2 for OnClick's hit test.
            if (ch == 0)
            {
                _rectLabelCh1 = labelRect;
            }
            else
            {
                _rectLabelCh2 = labelRect;
            }

            g.FillPolygon(SystemBrushes.WindowText, arrow);
        }

        /// <summary>
        /// Draws the formatted reading in two right-aligned columns, with an optional warning icon
        /// at the left that pushes the text area right.
        /// </summary>
        private void DrawReadingText(int ch, string readingValue, string warning, Graphics g, Rectangle readingRect,
            float maxReadingWidth, int warningWidth, int warningHeight, Font readingFont, Brush textBrush, ICollection<ToolTipInfo> toolTips)
        {
            Rectangle textRect = readingRect;
            if (!string.IsNullOrEmpty(warning))
            {
                // The icon is centered vertically in the row, and the text area loses the icon
                // width plus 2 px on its left side.
                int y = readingRect.Bottom - readingRect.Height/2 - warningHeight/2;
                g.DrawImage(StaticResources.TriangleWarning, new Rectangle(readingRect.Left+1, y, warningWidth, warningHeight));
                textRect.Width -= warningWidth + 2;
                textRect.X += warningWidth + 2;

                if (_drawTipType == DrawTooltipType.Warning && _drawTipCh == ch)
                {
                    toolTips.Add(new ToolTipInfo
                    {
                        TipText = warning,
                        TipLocation = new Point(textRect.Left + warningWidth/2, y),
                        DrawTipOnLeft = false
                    });
                }
            }

            Common.Controls.Utility.SetDefaultTextRendering(g, readingFont.Size);
            // Only the first two space-separated pieces are drawn. The second piece is
            // right-aligned at the text area's right edge, and the first is right-aligned
            // maxReadingWidth pixels further left, so the first pieces line up across rows.
            string[] parts = readingValue.Split(' ');
            if (parts.Length > 1)
            {
                g.DrawString(parts[1], readingFont, textBrush, textRect, RightAlignFormat);
            }
            textRect.Offset(-(int)maxReadingWidth, 0);
            g.DrawString(parts[0], readingFont, textBrush, textRect, RightAlignFormat);
        }

        /// <summary>
        /// Draws the value as 32 bit boxes, most significant first, between the labels "31" and
        /// "0". The value is truncated to an int, and BitArray built from one int holds 32 bits.
        /// Groups of four get a 2 px gap after bits 28, 24, ... 0, making eight gaps, which
        /// rowCount*2 reserves. For example, bar width 400 with label widths 14 and 7 gives
        /// columnWidth (400-(16+2+14+7))/32 = 11.
        /// </summary>
        private void DrawBits(Graphics g, double dataValue, Rectangle barRect)
        {
            BitArray bits = new BitArray(new[] { (int)dataValue });
            int lastBit = bits.Length - 1;
            int sigBitWidth = (int)Math.Round(g.MeasureString(lastBit.ToString(), Font).Width);
            int zeroWidth = (int)Math.Round(g.MeasureString("0", Font).Width);
            Common.Controls.Utility.SetDefaultTextRendering(g, Font.Size);
            g.DrawString(lastBit.ToString(), Font, Brushes.White, barRect.Left + 1, barRect.Top + 1);

            int rowCount = (lastBit + 1)/4;
            int columnWidth = (barRect.Width - (rowCount*2 + 2 + sigBitWidth + zeroWidth))/(lastBit + 1);
            Rectangle bitRect = new Rectangle(barRect.X + sigBitWidth + 2, barRect.Top, columnWidth, barRect.Height);

            for (int i = lastBit; i >= 0; i--)
            {
                // Each box is filled 2 px inside its cell and then the full cell is outlined,
                // which leaves a thin border between the outline and the fill.
                bitRect.Inflate(-2, -2);
                g.FillRectangle(bits[i] ? _passBarBrush : Common.Controls.Utility.ReadingBackBrush, bitRect);
                bitRect.Inflate(2, 2);
                g.DrawRectangle(Pens.LightGray, bitRect);
                bitRect.Offset(columnWidth, 0);

                if (i < lastBit && i%4 == 0)
                {
                    bitRect.Offset(2, 0);
                }
            }

            g.DrawString("0", Font, Brushes.White, bitRect.Left, barRect.Top + 1);
        }

        /// <summary>
        /// Draws the stored min/max range as a 4 px strip centered in the bar. The extremes are
        /// fetched by ref into this slot's entries of _minChValues and _maxChValues and converted
        /// to the display unit, and OnMouseMove later reuses the stored values for its hit test.
        /// </summary>
        private void DrawMinMaxBar(Graphics g, ReadingInfo reading, int ch, Rectangle barRect, bool isLog, double xmin, double xmax,
            IReferencedValues refVals, bool passed, ICollection<ToolTipInfo> toolTips)
        {
            OmManager.Instance.GetMonitorMinMaxValues(_meterType, _meter.InputIndex, reading.channel, ref _minChValues[ch], ref _maxChValues[ch]);
            _minChValues[ch] = UnitServices.GetDouble(refVals, _minChValues[ch], reading.baseUnit, reading.unit);
            _maxChValues[ch] = UnitServices.GetDouble(refVals, _maxChValues[ch], reading.baseUnit, reading.unit);
            // On a log axis a zero extreme maps to index 0. Negative infinity is drawn at xmin and
            // positive infinity at xmax, and maxIdx is kept within the bar width minus 1.
            int minIdx = _minChValues[ch] == 0 && isLog ? 0 : Interpolation.Value2GraphIdx(double.IsNegativeInfinity(_minChValues[ch]) ? xmin : _minChValues[ch], xmin, xmax, barRect.Width, isLog);
            int maxIdx = _maxChValues[ch] == 0 && isLog ? 0 : Math.Min(Interpolation.Value2GraphIdx(double.IsPositiveInfinity(_maxChValues[ch]) ? xmax : _maxChValues[ch], xmin, xmax, barRect.Width, isLog), barRect.Width - 1);
            int y = barRect.Top + (barRect.Bottom - barRect.Top) / 2;
            // The strip starts at least 1 px inside the bar. Its width is maxIdx minus a
            // non-negative minIdx, so a range whose maximum falls left of its minimum gives no
            // positive width and is not drawn.
            Rectangle rect = new Rectangle(Math.Max(barRect.Left + 1, barRect.Left + minIdx), y - 2, maxIdx - Math.Max(0, minIdx), 4);

            if (rect.Width > 0 && rect.Height > 0)
            {
                using (SolidBrush brush = new SolidBrush(passed ? Common.Controls.Utility.ReadingBackColor : Color.DarkRed))
                {
                    g.FillRectangle(brush, rect);
                }

                if (_drawTipType == DrawTooltipType.MinMaxValue && _drawTipCh == ch)
                {
                    string minXLabel = UnitServices.GetStringWithoutUnit(refVals, _minChValues[ch], reading.unit, reading.unit);
                    string maxXLabel = UnitServices.GetStringWithoutUnit(refVals, _maxChValues[ch], reading.unit, reading.unit);
                    // The range tooltip sits one bar height above the strip for slot 0 and one bar
                    // height below it for slot 1, centered using its width in _tipFont.
                    int tipY = y;
                    if (ch == 0)
                    {
                        tipY -= barRect.Height;
                    }
                    else
                    {
                        tipY += barRect.Height;
                    }

                    string tipText = $"{minXLabel} - {maxXLabel}";
                    int width;
                    SizeF ts = g.MeasureString(tipText, _tipFont);
                    width = (int)ts.Width;
                    toolTips.Add(new ToolTipInfo
                    {
                        TipText = tipText,
                        TipLocation = new Point(barRect.Left + barRect.Width / 2 - width / 2, tipY),
                        DrawTipOnLeft = false
                    });
                }
            }
        }

        /// <summary>
        /// Repaints the whole control from current state. It lays out rows, measures the reading
        /// pieces, reports them to the shared tracker, then picks the label and reading fonts. It
        /// then draws each slot's label, reading, bar, min/max strip, limits and tooltips, followed
        /// by the invalid-state text and the floating caption.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            IReferencedValues refVals = _setup.UnitReferences.Value;
            ReadingInfo[] readings = GetReadingInfo(refVals);

            Rectangle labelRect, readingRect, barRect;
            ComputeRectangles(readings.Length, out labelRect, out readingRect, out barRect);
            // The icon size is 16 px, doubled to 32 px when the reading row is at least 72 px
            // tall. The factor readingRect.Height/36 is kept between 1 and 2, so a 50 px row gives
            // 16 and an 80 px row gives 32.
            int xWidth = 16 * Math.Max(1, Math.Min(readingRect.Height / 36, 2));
            int xHeight = 16 * Math.Max(1, Math.Min(readingRect.Height / 36, 2));
            
            SizeF readingSize = new SizeF(), unitSize = new SizeF();
            float maxWarningWidth = 0;
            SizeF maxChannelSize = SizeF.Empty;
            foreach (ReadingInfo reading in readings)
            {
                SizeF reportedValueSize = e.Graphics.MeasureString(reading.formattedValue, Font);
                maxWarningWidth = Math.Max(maxWarningWidth, reportedValueSize.Width);
                if (!string.IsNullOrEmpty(reading.warning))
                {
                    maxWarningWidth += xWidth + 2;
                }
                
                // For valid readings the widest second piece collects into readingSize and the
                // widest first piece plus a space into unitSize, all measured in the base Font. An
                // invalid reading replaces unitSize with its measured text at half width and
                // double height.
                if (reading.isValid)
                {
                    string[] values = reading.formattedValue.Split(' ');
                    if (values.Length > 1)
                    {
                        SizeF valueSize = e.Graphics.MeasureString(values[1], Font);
                        readingSize.Width = Math.Max(readingSize.Width, valueSize.Width);
                        readingSize.Height = Math.Max(readingSize.Height, valueSize.Height);
                    }
                    SizeF size1 = e.Graphics.MeasureString(values[0] + " ", Font);
                    unitSize.Width = Math.Max(unitSize.Width, size1.Width);
                    unitSize.Height = Math.Max(unitSize.Height, size1.Height);
                }
                else
                {
                    unitSize = reportedValueSize;
                    unitSize.Width /= 2;
                    unitSize.Height *= 2;
                }

                SizeF channelNameSize = e.Graphics.MeasureString(reading.channelName, Font);
                maxChannelSize.Width = Math.Max(maxChannelSize.Width, channelNameSize.Width);
                maxChannelSize.Height = Math.Max(maxChannelSize.Height, channelNameSize.Height);
            }

            // The arguments go in as (this, unitSize, readingSize), so the tracker's reading slot
            // holds the first-piece size and its unit slot holds the second-piece size.
            MeterMonitorSizeTracker.UpdateSize(this, unitSize, readingSize);

            float arrowWidth = _xSize.Width;
            // Scales the label font to fit the widest name plus a third of the arrow across the
            // label width, limited by the height ratio. For example, base size 8.25, a 100x56
            // label, a 50x13 name and a 9 px arrow give min(100/53, 56/13) = 1.89. 8.25*1.89*0.9
            // rounds to 14, which is at least 9 and, when docked, at most 24.
            float fontSize = labelRect.Width / (maxChannelSize.Width + arrowWidth/3);
            fontSize = Math.Min(fontSize, labelRect.Height / maxChannelSize.Height);

            float size = Math.Max(9f, (float)Math.Round(Font.Size * fontSize * .9f));
            if (IsDocked)
            {
                size = Math.Min(24, size);
            }

            // A new font is created only when the computed size changes, and the old one is
            // disposed first, so normal repaints make no new GDI font.
            if (_channelNameFont == null || _channelNameFont.Size != size)
            {
                if (_channelNameFont != null)
                {
                    _channelNameFont.Dispose();
                }
                _channelNameFont = new Font(Font.FontFamily, size);
            }

            SizeF maxReadingSize = MeterMonitorSizeTracker.MaxReadingSize;
            SizeF maxUnitSize = MeterMonitorSizeTracker.MaxUnitSize;
            float fontSizeV; 
            float fontSizeH;
            // With nothing recorded in the tracker both scale factors stay 1. Otherwise the
            // vertical factor fits the tallest recorded piece into the row and the horizontal one
            // fits both widest pieces side by side.
            if (maxReadingSize.IsEmpty && maxUnitSize.IsEmpty)
            {
                fontSizeV = 1;
                fontSizeH = 1;
            }
            else
            {
                fontSizeV = readingRect.Height / Math.Max(maxReadingSize.Height, maxUnitSize.Height);
                fontSizeH = readingRect.Width / (maxReadingSize.Width + maxUnitSize.Width);
            }

            fontSize = Math.Min(fontSizeV, fontSizeH);

            // Docked monitors always use 24. Floating ones scale the base font, for example 8.25 *
            // min(56/13, 280/70) = 8.25 * 4 = 33, and never go below 9.
            size = IsDocked ? 24 : Math.Max(9f, (float)Math.Round(Font.Size * fontSize));
            if (_meterFont == null || _meterFont.Size != size)
            {
                if (_meterFont != null)
                {
                    _meterFont.Dispose();
                }
                _meterFont = new Font(Font.FontFamily, size);
            }

             Font readingFont = _meterFont ?? Font;

            double xmin = _meter.Graph.DataAxis.Minimum.Value;
            double xmax = _meter.Graph.DataAxis.Maximum.Value;
            bool isLog = _meter.Graph.DataAxis.IsLog.Value;
            
            List<ToolTipInfo> toolTips = new List<ToolTipInfo>();

            string warning = _meter.IsValidReason.Value;
            // Any invalid reason switches every slot to a plain label over a white panel, with the
            // reason drawn across the whole reading area after the loop.
            bool isInvalid = !string.IsNullOrEmpty(warning);

            // Compositing and smoothing are raised for the drawing below and restored to these
            // saved values at the end of the method.
            CompositingQuality origCQ =  e.Graphics.CompositingQuality;
            SmoothingMode origSM =  e.Graphics.SmoothingMode;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            bool drawBits = _meter.ResultType.Equals(MeasurementResultType.BitsMeter);
            Common.Controls.Utility.SetDefaultTextRendering(e.Graphics, readingFont.Size);

            for (int i=0; i<readings.Length; ++i)
            {
                // A slot with an empty channel name draws nothing, but the rectangles still
                // advance below, so later slots keep their positions.
                if (!string.IsNullOrEmpty(readings[i].channelName))
                {
                    // ComputePassedLimit is called once with true and once with false; the slot
                    // passes only when both return true, and the result picks the background, text
                    // and bar colors.
                    var passedLimit = _meter.ComputePassedLimit(readings[i].channel, true, refVals) &&
                                  _meter.ComputePassedLimit(readings[i].channel, false, refVals);

                    if (isInvalid)
                    {
                        if (i == 0)
                        {
                            // The first slot draws one white panel over every slot. Its height is
                            // readingRect.Height * readings.Length - 1, for example 36*2-1 = 71.
                            Rectangle pgRect = new Rectangle(readingRect.Left, readingRect.Top, readingRect.Width, readingRect.Height * readings.Length - 1);
                            e.Graphics.FillRectangle(Brushes.White, pgRect);
                            e.Graphics.DrawRectangle(Common.Controls.Utility.ReadingBackPen, pgRect);
                        }
                        DrawChannelLabelAndArrow(i, readings[i].channelName, e.Graphics, _channelNameFont ?? Font, labelRect, arrowWidth, toolTips);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(passedLimit ? Common.Controls.Utility.ReadingBackBrush : Brushes.DarkRed, readingRect);
                        e.Graphics.FillRectangle(Brushes.Gray, barRect);
                        e.Graphics.DrawRectangle(Pens.LightGray, barRect);
                        // The reading row is shortened by the bar height so the text centers above
                        // the bar; the height is restored after the slot is drawn.
                        readingRect.Height -= barRect.Height;
                        DrawChannelLabelAndArrow(i, readings[i].channelName, e.Graphics, _channelNameFont ?? Font, labelRect, arrowWidth, toolTips);
                        
                        // From the second slot on, the text area is moved down by one bar height
                        // before the reading is drawn.
                        if (i > 0)
                        {
                            readingRect.Offset(0, barRect.Height);
                        }
                        // The first-piece column offset is the widest second piece scaled by the
                        // reading-font factor. For example, 30 px * 4 gives 120 px.
                        DrawReadingText(i, readings[i].formattedValue, readings[i].warning, e.Graphics, readingRect, readingSize.Width * fontSize, xWidth, xHeight, readingFont, 
                            passedLimit ? Common.Controls.Utility.ReadingForeBrush : Brushes.White, toolTips);

                        if (drawBits)
                        {
                            DrawBits(e.Graphics, readings[i].dataValue, barRect);
                        }
                        else
                        {
                            // The value's pixel index is kept within the bar width minus 1 before
                            // any value bar is drawn.
                            int dataWidth = Math.Min(Interpolation.Value2GraphIdx(readings[i].dataValue, xmin, xmax, barRect.Width, isLog), barRect.Width - 1);
                            Brush passFail = passedLimit ? _passBarBrush : _failBarBrush;

                            // These three types can go negative, so their bar grows from the zero
                            // position toward the value. For example, with zeroIdx 100, a
                            // dataWidth of 60 fills from 60 to 100 (width 40), and a dataWidth of
                            // 150 fills from 100 to 150 (width 50), both offset by the bar's left
                            // edge.
                            if (_meter.ResultType.Equals(MeasurementResultType.DcLevelMeter) ||
                                _meter.ResultType.Equals(MeasurementResultType.AverageJitterLevelMeter) ||
                                _meter.ResultType.Equals(MeasurementResultType.PhaseMeter))
                            {
                                int zeroIdx = Interpolation.Value2GraphIdx(0, xmin, xmax, barRect.Width, isLog);
                                int x;
                                int rectWidth;
                                if (dataWidth < zeroIdx)
                                {
                                    rectWidth = zeroIdx - dataWidth;
                                    x = barRect.Left + zeroIdx - rectWidth;
                                }
                                else
                                {
                                    x = barRect.Left + zeroIdx;
                                    rectWidth = dataWidth - zeroIdx;
                                }

                                Rectangle readingBarRect = new Rectangle(x, barRect.Top + 1, rectWidth, barRect.Height - 2);
                                if (readingBarRect.Width > 0 && readingBarRect.Height > 0)
                                {
                                    e.Graphics.FillRectangle(passFail, readingBarRect);
                                }

                                e.Graphics.DrawLine(Pens.LightGray, barRect.Left + zeroIdx, barRect.Top + 1, barRect.Left + zeroIdx, barRect.Bottom - 1);
                            }
                            else
                            {
                                // Other types fill from the bar's left edge to the value; a zero
                                // or negative width draws nothing.
                                Rectangle readingBarRect = new Rectangle(barRect.Left + 1, barRect.Top + 1, dataWidth, barRect.Height - 2);
                                if (readingBarRect.Width > 0 && readingBarRect.Height > 0)
                                {
                                    e.Graphics.FillRectangle(passFail, readingBarRect);
                                }
                            }

                            // The min/max strip is drawn after the value bar so it appears on top
                            // of it.
                            DrawMinMaxBar(e.Graphics, readings[i], i, barRect, isLog, xmin, xmax, refVals, passedLimit, toolTips);

                            // Limit markers are clipped to the bar's interior, so a marker outside
                            // the axis range is cut off at the bar's border. The caller's clip
                            // region is restored afterwards.
                            if (!double.IsNaN(readings[i].lowerLimit) || !double.IsNaN(readings[i].upperLimit))
                            {
                                Region save = e.Graphics.Clip;
                                using (Region clip = new Region(
                                    new RectangleF(barRect.Left + 1, barRect.Top + 1, barRect.Width - 2, barRect.Height - 2)))
                                {
                                    e.Graphics.Clip = clip;
                                    if (!double.IsNaN(readings[i].lowerLimit))
                                    {
                                        // The lower-limit marker is a triangle that points right,
                                        // with its tip at the limit position and its base half an
                                        // X width to the left. Its tooltip sits one X width left
                                        // of the limit and is drawn on the left.
                                        dataWidth = Interpolation.Value2GraphIdx(readings[i].lowerLimit, xmin, xmax, barRect.Width, isLog) + barRect.Left;
                                        float y = barRect.Top + barRect.Height / 2;
                                        PointF[] limit =
                                            new PointF[]
                                            {
                                                new PointF(dataWidth - _xSize.Width / 2, barRect.Top + 2),
                                                new PointF(dataWidth - _xSize.Width / 2, barRect.Bottom - 2),
                                                new PointF(dataWidth, y)
                                            };
                                        e.Graphics.FillPolygon(Brushes.Red, limit);

                                        if (_drawTipType == DrawTooltipType.Limit && _drawTipCh == i)
                                        {
                                            toolTips.Add(new ToolTipInfo
                                            {
                                                TipText = UnitServices.GetStringWithoutUnit(refVals, readings[i].lowerLimit, readings[i].baseUnit, readings[i].unit),
                                                TipLocation = new Point(dataWidth - (int)_xSize.Width, (int)y),
                                                DrawTipOnLeft = true
                                            });
                                        }
                                    }

                                    if (!double.IsNaN(readings[i].upperLimit))
                                    {
                                        // The upper-limit marker mirrors the lower one, with its
                                        // base half an X width to the right and its tooltip one X
                                        // width right of the limit.
                                        dataWidth = Interpolation.Value2GraphIdx(readings[i].upperLimit, xmin, xmax, barRect.Width, isLog) + barRect.Left;
                                        float y = barRect.Top + barRect.Height / 2;
                                        PointF[] limit =
                                            new PointF[]
                                            {
                                                new PointF(dataWidth + _xSize.Width / 2, barRect.Top + 2),
                                                new PointF(dataWidth + _xSize.Width / 2, barRect.Bottom - 2),
                                                new PointF(dataWidth, y)
                                            };
                                        e.Graphics.FillPolygon(Brushes.Red, limit);

                                        if (_drawTipType == DrawTooltipType.Limit && _drawTipCh == i)
                                        {
                                            toolTips.Add(new ToolTipInfo
                                            {
                                                TipText = UnitServices.GetStringWithoutUnit(refVals, readings[i].upperLimit, readings[i].baseUnit, readings[i].unit),
                                                TipLocation = new Point(dataWidth + (int)_xSize.Width, (int)y),
                                                DrawTipOnLeft = false
                                            });
                                        }
                                    }
                                }
                                e.Graphics.Clip = save;
                            }


                            // Draws every tooltip queued so far in this paint, passing the bar's
                            // right edge to the drawing routine.
                            foreach (ToolTipInfo tip in toolTips)
                            {
                                LimitPoint.DrawToolTip(e.Graphics, _tipFont, tip.TipText, tip.TipLocation.X, tip.TipLocation.Y,tip.DrawTipOnLeft,
                                    barRect.Left + barRect.Width);
                            }
                        }

                        readingRect.Height += barRect.Height;
                    }
                }

                // Moves to the next slot: the label and reading rows move by their own heights and
                // the bar by its height plus 3 px.
                labelRect.Offset(0, labelRect.Height);
                readingRect.Offset(0, readingRect.Height);
                barRect.Offset(0, barRect.Height + 3);
                // Between two slots an etched divider (a dark line over a light one) is drawn,
                // ending at the label's right edge when invalid or the reading's right edge
                // otherwise. Every rectangle then moves down 2 px more.
                if (i == 0 && readings.Length > 1)
                {
                    int right = isInvalid ? labelRect.Right - 2 : readingRect.Right - 2;
                    e.Graphics.DrawLine(SystemPens.ControlDark, 2, readingRect.Top, right, readingRect.Top);
                    e.Graphics.DrawLine(SystemPens.ControlLight, 2, readingRect.Top + 1, right, readingRect.Top + 1);
                    readingRect.Offset(0, 2);
                    labelRect.Offset(0, 2);
                    barRect.Offset(0, 2);
                }
            }

            if (isInvalid)
            {
                // The invalid-reason text gets the reading area across all slots, inset 6 px on
                // each side; -1 is passed by ref as the starting font size.
                Rectangle boundedRect = new Rectangle(readingRect.Left + 6, 6, readingRect.Width - 12, readingRect.Height * readings.Length - 12);
                float largestFontSize = -1;
                Common.Controls.Utility.DrawInvalidText(boundedRect, readingFont.FontFamily, warning, e.Graphics, ref largestFontSize);
            }

            // Floating monitors use the extra row from ComputeRectangles for the meter name under
            // a separator line. A caption that does not fit is drawn in a temporary font scaled by
            // the smaller fit ratio, for example 200/300 = 0.67, which is disposed after drawing.
            if (!IsDocked)
            {
                RectangleF clientRect = new RectangleF(4, readingRect.Top + 4, ClientSize.Width - 8, readingRect.Height - 8);
                e.Graphics.DrawLine(SystemPens.WindowText, clientRect.Left+4, clientRect.Top, clientRect.Right-4, clientRect.Top);

                Font textFont = readingFont;
                string caption = _meter.Name.Value;
                SizeF textSize = e.Graphics.MeasureString(caption, textFont);
                bool disposeFont = false;
                if (textSize.Width > clientRect.Width || textSize.Height > clientRect.Height)
                {
                    float fontScale = Math.Min(clientRect.Width/textSize.Width, clientRect.Height/textSize.Height);
                    textFont = new Font(readingFont.FontFamily, readingFont.Size*fontScale);
                    disposeFont = true;
                }
                e.Graphics.DrawString(caption, textFont, SystemBrushes.WindowText, clientRect, DalleVex.Common.Controls.Utility.CenterCenterFormat);
                if (disposeFont)
                {
                    textFont.Dispose();
                }
            }
            e.Graphics.CompositingQuality = origCQ;
            e.Graphics.SmoothingMode = origSM;
        }

        /// <summary>
        /// Builds the hit areas for the limit markers, two per slot in the order lower then upper.
        /// A missing limit gives RectangleF.Empty, so OnMouseMove can map any index to its slot as
        /// index/2. Each area covers the marker's half X width beside the limit position, and the
        /// bar moves down by its height plus 5 px per slot.
        /// </summary>
        private RectangleF[] ComputeLimitRects(Rectangle barRect)
        {
            List<RectangleF> rects = new List<RectangleF>();

            ReadingInfo[] readings = GetReadingInfo(_setup.UnitReferences.Value);
            double xmin = _meter.Graph.DataAxis.Minimum.Value;
            double xmax = _meter.Graph.DataAxis.Maximum.Value;
            bool isLog = _meter.Graph.DataAxis.IsLog.Value;
            for (int i = 0; i < readings.Length ; i++)
            {
                int dataWidth;
                if (!double.IsNaN(readings[i].lowerLimit))
                {
                    dataWidth = Interpolation.Value2GraphIdx(readings[i].lowerLimit, xmin, xmax, barRect.Width, isLog) + barRect.Left;
                    rects.Add(new RectangleF(dataWidth - _xSize.Width / 2, barRect.Top + 2, _xSize.Width / 2,
                        barRect.Height - 4));
                }
                else
                {
                    rects.Add(RectangleF.Empty);
                }

                if (!double.IsNaN(readings[i].upperLimit))
                {
                    dataWidth = Interpolation.Value2GraphIdx(readings[i].upperLimit, xmin, xmax, barRect.Width, isLog) + barRect.Left;
                    rects.Add(new RectangleF(dataWidth, barRect.Top + 2, _xSize.Width / 2,
                        barRect.Height - 4));
                }
                else
                {
                    rects.Add(RectangleF.Empty);
                }

                barRect.Offset(0, barRect.Height + 5);
            }

            return rects.ToArray();
        }

        /// <summary>
        /// Finds what the cursor is over and stores it as _drawTipType and _drawTipCh for the next
        /// paint. The checks run in order: a truncated channel label, a warning icon, the min/max
        /// strip of the first bar under the cursor, and then any limit marker, which overrides the
        /// earlier result.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            DrawTooltipType ot = _drawTipType;
            int och = _drawTipCh;

            _drawTipType = DrawTooltipType.None;
            _drawTipCh = -1;

            IReferencedValues refVals = _setup.UnitReferences.Value;
            ReadingInfo[] readings = GetReadingInfo(refVals);
            
            // At most two slots are tested, the same count the layout in OnPaint uses.
            int numChs = Math.Min(2, _meter.ChannelCount.Value);
            Rectangle labelRect, readingRect, barRect;
            ComputeRectangles(numChs, out labelRect, out readingRect, out barRect);
            // The icon rectangle repeats DrawReadingText's size and vertical centering, based on
            // the full row height before the bar is removed.
            int xWidth = 16 * Math.Max(1, Math.Min(readingRect.Height / 36, 2));
            int xHeight = xWidth;
            int readingLeft = readingRect.Left + 1;
            int readingTop = readingRect.Bottom - readingRect.Height/2 - xHeight/2;
            Rectangle warningRect = new Rectangle(readingLeft, readingTop, xWidth, xHeight);
            for (int i = 0; i < numChs ; i++)
            {
                if (labelRect.Contains(e.Location) && _channelNameRequiresTooltip[i])
                {
                    _drawTipCh = i;
                    _drawTipType = DrawTooltipType.ChannelName;
                    break;
                }

                if (warningRect.Contains(e.Location) && !string.IsNullOrEmpty(readings[i].warning))
                {
                    _drawTipType = DrawTooltipType.Warning;
                    _drawTipCh = i;
                    break;
                }
                warningRect.Offset(0, readingRect.Height);
                labelRect.Offset(0, labelRect.Height);
            }

            if (_drawTipType == DrawTooltipType.None)
            {
                // The first bar that contains the cursor ends this search whether or not it hits
                // the strip. The strip range uses the display-unit extremes stored by the last
                // paint.
                Rectangle mmRect = new Rectangle(barRect.Location, barRect.Size);
                for (int i = 0; i < numChs; i++)
                {
                    if (mmRect.Contains(e.Location))
                    {
                        double xmin = _meter.Graph.DataAxis.Minimum.Value;
                        double xmax = _meter.Graph.DataAxis.Maximum.Value;
                        bool isLog = _meter.Graph.DataAxis.IsLog.Value;
                        int minIdx = Interpolation.Value2GraphIdx(_minChValues[i], xmin, xmax, mmRect.Width, isLog);
                        int maxIdx = Math.Min(Interpolation.Value2GraphIdx(_maxChValues[i], xmin, xmax, mmRect.Width, isLog), barRect.Width - 1);
                        Rectangle rect = new Rectangle(Math.Max(mmRect.Left + 1, mmRect.Left + minIdx), mmRect.Top , maxIdx - Math.Max(0, minIdx), mmRect.Height);
                        if (rect.Contains(e.Location))
                        {
                            _drawTipType = DrawTooltipType.MinMaxValue;
                            _drawTipCh = i;
                            break;
                        }
                        else
                        {
                            break;
                        }
                    }
                    else
                    {
                        mmRect.Offset(0, mmRect.Height + 5);
                    }
                }
            }

            RectangleF[] limitRects = ComputeLimitRects(barRect);
            for (int i = 0; i < limitRects.Length; i++)
            {
                if (limitRects[i].Contains(e.Location))
                {
                    _drawTipType = DrawTooltipType.Limit;
                    // Limit areas come in lower/upper pairs, so index/2 is the slot. This branch
                    // returns immediately, so the invalidate-and-timer step below is not reached
                    // for limit hits.
                    _drawTipCh = i / 2;
                    return;
                }
            }

            // A repaint happens only when the target changed. The timer starts when a tooltip is
            // chosen, so the tooltip disappears after its interval, and stops when nothing is
            // chosen.
            if (och != _drawTipCh || ot != _drawTipType)
            {
                Invalidate();
                if (_drawTipType != DrawTooltipType.None)
                {
                    timer1.Start();
                }
                else
                {
                    timer1.Stop();
                }
            }
        }
        
        /// <summary>
        /// A right click rebuilds the menu before it opens: the top half of the control picks
        /// channel 1 entries and the bottom half channel 2.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Right)
            {
                Point pt = new Point(e.X, e.Y);
                PopulateContextMenu(pt.Y < Height / 2);
            }
        }

        /// <summary>
        /// Rebuilds the menu as channel entries followed by the saved fixed items. Multi-channel
        /// entries are added at indices 0-15 for input channels 0-15, with the current selection
        /// checked. The selection handlers depend on that order, because they use an item's index
        /// as the channel number.
        /// </summary>
        private void PopulateContextMenu(bool isFirstCh)
        {
            foreach (ToolStripItem item in _contextMenuItems)
            {
                contextMenuStrip1.Items.Remove(item);
            }

            IMeterValues meterValues = MeterResult.Values;

            if (_meter.ChannelCount.Value == 1)
            {
                // With one channel, the menu gets a first entry when empty; only index 0 stays
                // visible and checked, and entries are relabeled from the statebase channel names.
                if (contextMenuStrip1.Items.Count == 0)
                {
                    contextMenuStrip1.Items.Add(meterValues.ChannelNames[0]);  
                }
                for (int idx = 0; idx < contextMenuStrip1.Items.Count; idx++)
                {
                    ToolStripItem item = contextMenuStrip1.Items[idx];
                    item.Visible = idx == 0;
                    int ch1Idx = _meter.Channel1.Value;
                    item.Text = _meter.GetDefaultLabel(
                        OmManager.Instance.Statebase.ChannelNames,
                        new DataChannelInfo(idx), string.Empty);
                    ((ToolStripMenuItem)item).Checked = idx == 0;
                }
            }
            else
            {
                EventHandler handler = isFirstCh ? new EventHandler(this.OnSelectChannel1) : new EventHandler(this.OnSelectChannel2);
                Common.Controls.Utility.ClearToolStripItems(contextMenuStrip1.Items, handler);
                int ch1Idx = _meter.Channel1.Value;
                int ch2Idx = _meter.Channel2.Value;
                for (int i = 0; i < 16; i++)
                {
                    ToolStripItem item = contextMenuStrip1.Items.Add(OmManager.Instance.GetInputChannelName(_meter.InputIndex, i), null, handler);
                    ((ToolStripMenuItem)item).Checked = isFirstCh ? (i == ch1Idx) : (i == ch2Idx);
                }
            }

            // Bits-meter monitors hide the copy separator, the properties separator and the
            // properties item.
            toolStripSeparatorCopy.Visible = !_meterType.Equals(BenchModeMeterType.BitsMeter);
            toolStripSeparatorProperties.Visible = !_meterType.Equals(BenchModeMeterType.BitsMeter);
            toolStripMenuItemProperties.Visible = !_meterType.Equals(BenchModeMeterType.BitsMeter);

            foreach (ToolStripItem item in _contextMenuItems)
            {
                contextMenuStrip1.Items.Add(item);
            }
        }

        /// <summary>
        /// Choosing the checked entry does nothing. Any other entry sets Channel1 to that entry's
        /// menu index, and its ValueChanged event triggers a repaint.
        /// </summary>
        private void OnSelectChannel1(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            if (item.Checked)
            {
                return;
            }
            _meter.Channel1.Value = contextMenuStrip1.Items.IndexOf(item);
        }

        private void OnSelectChannel2(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            if (item.Checked)
            {
                return;
            }
            _meter.Channel2.Value = contextMenuStrip1.Items.IndexOf(item);
        }

        /// <summary>
        /// Uses the current cursor position against the label rectangles stored by the last paint;
        /// a click on either label opens the menu at the cursor for that slot.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Point mousePosition = PointToClient(Cursor.Position);
            bool isFirstChannel = _rectLabelCh1.Contains(mousePosition);
            if (isFirstChannel || _rectLabelCh2.Contains(mousePosition))
            {
                PopulateContextMenu(isFirstChannel);
                contextMenuStrip1.Show(this, mousePosition);
            }
        }

        /// <summary>
        /// Returns an empty sequence: this control holds no grid controls.
        /// </summary>
        protected override IEnumerable<FarPoint.Win.Spread.FpSpread> SpreadControls
        {
            get
            {
                yield break;
            }
        }

        /// <summary>
        /// The getter creates a font from the base Font on first use. The setter replaces the font
        /// and repaints, and OnPaint still recreates it whenever the computed size differs.
        /// </summary>
        public override Font MeterFont
        {
            get => _meterFont ?? (_meterFont = new Font(Font.FontFamily, Font.Size));
            set
            {
                _meterFont = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Four X heights plus 8 px, for example 13*4+8 = 60, and never less than the current
        /// height.
        /// </summary>
        public override int MinHeight
        {
            get
            {
                int minHeight;
                using (Graphics g = this.CreateGraphics())
                {
                    minHeight = (int) (Math.Ceiling(g.MeasureString("X", this.Font).Height*4) + 8);
                }

                return Math.Max(Height, minHeight);
            }
        }

        /// <summary>
        /// Adds the toolbar's preferred width to the smaller of the tracker's widest reading and
        /// unit sizes. When MeterFont differs from the base Font, the current width is the floor.
        /// </summary>
        public override int MinWidth
        {
            get
            {
                int minWidth = Math.Min((int)MeterMonitorSizeTracker.MaxReadingSize.Width, (int)MeterMonitorSizeTracker.MaxUnitSize.Width) + _undockedToolStrip.GetPreferredSize(Size.Empty).Width;
                int fontWidth = MeterFont == null || Font.Equals(MeterFont) ? 0 : this.Width;
                return Math.Max(fontWidth, minWidth);
            }
        }

        /// <summary>
        /// The tool strip passed to the constructor.
        /// </summary>
        protected override ToolStrip MonitorToolbar
        {
            get { return _undockedToolStrip; }
        }

        /// <summary>
        /// Removes and disposes the leading label that AfterUndock inserts, so docking and
        /// undocking keep the tool strip's items balanced.
        /// </summary>
        protected override void AfterDock()
        {
            base.AfterDock();
            if (_undockedToolStrip.Items[0] is ToolStripLabel)
            {
                ToolStripLabel toolStripLabel = (ToolStripLabel) _undockedToolStrip.Items[0];
                _undockedToolStrip.Items.RemoveAt(0);
                toolStripLabel.Dispose();
            }
        }

        /// <summary>
        /// The unit label goes at index 0 before the base class runs, and AfterDock removes it
        /// again.
        /// </summary>
        protected override void AfterUndock()
        {
            ToolStripLabel channelLabel = new ToolStripLabel($"{TelviRixRes.UnitLabel}:");
            _undockedToolStrip.Items.Insert(0, channelLabel);
            base.AfterUndock();
        }

        /// <summary>
        /// Opens the modal limits dialog on MeterResult; the dialog is disposed when it closes.
        /// </summary>
        public void EditLimits()
        {
            using (MeterLimitsDialog dlg = new MeterLimitsDialog(MeterResult, null, HelpContextId.SignalMeterLimitDialog))
            {
                dlg.ShowDialog(this);
            }
        }

        private void editLimitsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditLimits();
        }

        /// <summary>
        /// Keeps a single modeless properties dialog, owned by the owner form; while one is open, a
        /// second request shows it again. ResetMinMax is passed in as a callback.
        /// </summary>
        public void ShowProperties()
        {
            if (_propertiesDialog == null)
            {
                _propertiesDialog = new BenchModeMeterMonitorPropertiesDialog(_meterType, MeterResult.XAxisModel, ResetMinMax);
                _propertiesDialog.FormClosed += new FormClosedEventHandler(_propertiesDialog_FormClosed);
                _propertiesDialog.Show(this.FindOwnerForm());
            }
            else
            {
                _propertiesDialog.Show();
            }
        }

        private void toolStripMenuItemProperties_Click(object sender, EventArgs e)
        {
            ShowProperties();
        }

        /// <summary>
        /// Clearing the field lets the next ShowProperties call create a fresh dialog.
        /// </summary>
        private void _propertiesDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            _propertiesDialog.FormClosed -= new FormClosedEventHandler(_propertiesDialog_FormClosed);
            _propertiesDialog = null;
        }

        /// <summary>
        /// The properties separator shows only when it is not the first menu item. Bits meters hide
        /// all limit and history entries; other meters enable Clear Limits only when a limit
        /// exists, and each draw item only when its limit is missing.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            toolStripSeparatorProperties.Visible = contextMenuStrip1.Items.IndexOf(toolStripSeparatorProperties) > 0;

            if (_meter.ResultType.Equals(MeasurementResultType.BitsMeter))
            {
                editLimitsToolStripMenuItem.Visible = false;
                clearLimitsToolStripMenuItem.Visible = false;
                drawLowerLimitToolStripMenuItem.Visible = false;
                drawUpperLimitToolStripMenuItem.Visible = false;
                toolStripSeparatorCopy.Visible = false;
                clearHistoryToolStripMenuItem.Visible = false;
                toolStripSeparatorLimits.Visible = false;
            }
            else
            {
                clearLimitsToolStripMenuItem.Enabled = HasLimits;
                drawLowerLimitToolStripMenuItem.Enabled = !HasLowerLimit;
                drawUpperLimitToolStripMenuItem.Enabled = !HasUpperLimit;
            }
        }

        /// <summary>
        /// Clears the limits only after the user confirms with Yes.
        /// </summary>
        public void ClearLimits()
        {
            if (System.Windows.Forms.MessageBox.Show(
               ResourceService.GetString(ResourceString.WarnClearAllLimits), ResourceService.GetString(ResourceString.Warning), MessageBoxButtons.YesNo)
                == DialogResult.Yes)
            {
                MeterResult.ClearLimits();
            }
        }

        /// <summary>
        /// True when either the upper or the lower limit is enabled on MeterResult.
        /// </summary>
        public bool HasLimits
        {
            get
            {
                return MeterResult.IsUpperLimitEnabled || MeterResult.IsLowerLimitEnabled;
            }
        }

        public bool HasUpperLimit
        {
            get
            {
                return MeterResult.IsUpperLimitEnabled;
            }
        }

        public bool HasLowerLimit
        {
            get
            {
                return MeterResult.IsLowerLimitEnabled;
            }
        }

        /// <summary>
        /// Discards the stored extremes for this monitor type and input; the repaint then fetches
        /// fresh values in DrawMinMaxBar.
        /// </summary>
        public void ResetMinMax()
        {
            OmManager.Instance.ResetMonitorMinMax(_meterType, _meter.InputIndex);
            this.Invalidate();
        }

        private void clearHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ResetMinMax();
        }

        /// <summary>
        /// Copies one line per slot with the channel name and formatted value separated by a tab;
        /// invalid readings copy an empty value.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReadingInfo[] readings = GetReadingInfo(_setup.UnitReferences.Value);
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < readings.Length; i++)
            {
                if (i > 0)
                {
                    text.AppendLine();
                }
                text.AppendFormat("{0}\t{1}", readings[i].channelName, readings[i].formattedValue);
            }
            Clipboard.SetText(text.ToString());
        }

        private void drawUpperLimitToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void drawLowerLimitToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void clearLimitsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClearLimits();
        }

        /// <summary>
        /// Always true.
        /// </summary>
        public override bool CanDock
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Hides the tooltip after the timer interval even if the cursor has not moved, by clearing
        /// the type and repainting.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            _drawTipType = DrawTooltipType.None;
            timer1.Stop();
            Invalidate();
        }
        
        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(this); 
        }

        /// <summary>
        /// Static store shared by every instance, holding each monitor's last measured sizes. Its
        /// component-wise maxima drive the reading font scale in OnPaint and MinWidth, so docked
        /// monitors size their text against each other.
        /// </summary>
        private static class MeterMonitorSizeTracker
        {
            private static readonly Dictionary<MeterMonitorControl, SizeF> ReadingSizes = new Dictionary<MeterMonitorControl, SizeF>();
            private static readonly Dictionary<MeterMonitorControl, SizeF> UnitSizes = new Dictionary<MeterMonitorControl, SizeF>();

            /// <summary>
            /// Takes the largest width and the largest height separately, possibly from different
            /// monitors, and returns SizeF.Empty when no monitor is recorded.
            /// </summary>
            public static SizeF MaxReadingSize
            {
                get
                {
                    SizeF maxReadingSize = SizeF.Empty;
                    foreach (SizeF readingSize in ReadingSizes.Values)
                    {
                        maxReadingSize.Width = Math.Max(maxReadingSize.Width, readingSize.Width);
                        maxReadingSize.Height = Math.Max(maxReadingSize.Height, readingSize.Height);
                    }
                    return maxReadingSize;
                }
            }
            
            public static SizeF MaxUnitSize
            {
                get
                {
                    SizeF maxUnitSize = SizeF.Empty;
                    foreach (SizeF readingSize in UnitSizes.Values)
                    {
                        maxUnitSize.Width = Math.Max(maxUnitSize.Width, readingSize.Width);
                        maxUnitSize.Height = Math.Max(maxUnitSize.Height, readingSize.Height);
                    }
                    return maxUnitSize;
                }
            }

            public static void Remove(MeterMonitorControl monitor)
            {
                ReadingSizes.Remove(monitor);
                UnitSizes.Remove(monitor);
            }

            /// <summary>
            /// A floating monitor records its sizes only while the store is empty; otherwise its
            /// call is ignored. When the new sizes exceed the previous maxima in any dimension,
            /// every other recorded monitor is invalidated so it scales again.
            /// </summary>
            public static void UpdateSize(MeterMonitorControl monitor, SizeF readingSize, SizeF unitSize)
            {
                if ((!monitor.IsDocked) && (ReadingSizes.Count > 0))
                {
                    return;
                }

                // The maxima are read before this monitor's entry is overwritten, so the
                // comparison is against the old values.
                SizeF maxReadingSize = MaxReadingSize;
                SizeF maxUnitSize = MaxUnitSize;

                ReadingSizes[monitor] = readingSize;
                UnitSizes[monitor] = unitSize;

                bool adjustAll = readingSize.Width > maxReadingSize.Width || readingSize.Height > maxReadingSize.Height || unitSize.Width > maxUnitSize.Width || unitSize.Height > maxUnitSize.Height;
                if (adjustAll)
                {
                    foreach (MeterMonitorControl monitorToAdjust in ReadingSizes.Keys)
                    {
                        if (monitorToAdjust != monitor)
                        {
                            monitorToAdjust.Invalidate();
                        }
                    }
                }
            }
        }

        #region Private Members

        private DisplayTwoChannelsMeterKind _meter;
        private readonly BenchModeMeterType _meterType;
        /// <summary>
        /// Min and max extremes per display slot (0 or 1), written in display units by
        /// DrawMinMaxBar and read by OnMouseMove.
        /// </summary>
        private readonly double[] _minChValues = new double[2];
        private readonly double[] _maxChValues = new double[2];
        private BenchModeMeterMonitorPropertiesDialog _propertiesDialog;
        private SignalPathSetupContext _setup;
        private Font _meterFont;
        private Font _channelNameFont;
        private Font _tipFont;
        private Brush _passBarBrush;
        private Brush _failBarBrush;
        private readonly ToolStrip _undockedToolStrip;
        private readonly List<ToolStripItem> _contextMenuItems;

        /// <summary>
        /// Shared by all instances and never disposed. The first centers text vertically and trims
        /// it with a path ellipsis; the second right-aligns text and centers it vertically.
        /// </summary>
        private static readonly StringFormat CenterEllipseFormat;
        private static readonly StringFormat RightAlignFormat;

        static MeterMonitorControl()
        {
            CenterEllipseFormat = new StringFormat
            {
                LineAlignment = StringAlignment.Center,
                Trimming = StringTrimming.EllipsisPath
            };

            RightAlignFormat = new StringFormat
            {
                Alignment = StringAlignment.Far,
                LineAlignment = StringAlignment.Center
            };
        }

        /// <summary>
        /// Size of "X" in the base Font, measured in OnLoad; it sets the bar height, the arrow
        /// width and the width of the limit markers.
        /// </summary>
        private SizeF _xSize;

        /// <summary>
        /// What the cursor is over, set by OnMouseMove, read by the drawing methods and reset to
        /// None by the timer.
        /// </summary>
        private enum DrawTooltipType
        {
            None,
            Limit,
            MinMaxValue,
            Warning,
            ChannelName
        }
        private DrawTooltipType _drawTipType = DrawTooltipType.None;
        /// <summary>
        /// Display slot of the tooltip target, or -1 when nothing is targeted.
        /// </summary>
        private int _drawTipCh = -1;
        /// <summary>
        /// Snapshot of one slot: channel is the meter channel number, and dataValue is in the
        /// display unit. The limits are taken from the meter as stored, and unit and baseUnit are
        /// kept for converting the limits and extremes.
        /// </summary>
        private struct ReadingInfo
        {
            public int channel;
            public string channelName;
            public double dataValue;
            public double lowerLimit;
            public double upperLimit;
            public string formattedValue;
            public Unit unit;
            public Unit baseUnit;
            public string warning;
            public bool isValid;
        }

        /// <summary>
        /// One queued tooltip, with its text, anchor point and whether it is drawn to the left of
        /// the anchor.
        /// </summary>
        private struct ToolTipInfo
        {
            public string TipText;
            public Point TipLocation;
            public bool DrawTipOnLeft;
        }

        /// <summary>
        /// Per-slot flags written during paint by DrawChannelLabelAndArrow and read by OnMouseMove,
        /// so a name tooltip can only appear after the name has been drawn.
        /// </summary>
        private readonly bool[] _channelNameRequiresTooltip = new bool[2];
        private RectangleF _rectLabelCh1 = RectangleF.Empty;
        private RectangleF _rectLabelCh2 = RectangleF.Empty;
        public MeterResult MeterResult
        {
            get;
            private set;
        }

        private Components.ImageManager imageManager1;
        private APContextMenuStrip contextMenuStrip1;
        private ToolStripSeparator toolStripSeparatorProperties;
        private ToolStripMenuItem toolStripMenuItemProperties;
        private ToolStripMenuItem editLimitsToolStripMenuItem;
        private ToolStripMenuItem clearHistoryToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorCopy;
        private ToolStripMenuItem drawUpperLimitToolStripMenuItem;
        private ToolStripMenuItem drawLowerLimitToolStripMenuItem;
        private ToolStripMenuItem clearLimitsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorLimits;
        private System.Windows.Forms.Timer timer1;
        private ToolStripSeparator toolStripSeparatorChannels;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem helpToolStripMenuItem;

        #endregion

        #region Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the context menu in a fixed order that the constructor saves as the fixed items.
        /// Each item's Click is wired to its handler, and Opening is wired to
        /// contextMenuStrip1_Opening. The timer's 1500 ms interval sets how long a tooltip stays
        /// visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeterMonitorControl));
            this.imageManager1 = new DalleVex.Components.ImageManager(this.components);
            contextMenuStrip1 = new APContextMenuStrip(components);
            toolStripSeparatorChannels = new System.Windows.Forms.ToolStripSeparator();
            copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparatorCopy = new System.Windows.Forms.ToolStripSeparator();
            drawUpperLimitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            drawLowerLimitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            editLimitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            clearLimitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparatorLimits = new System.Windows.Forms.ToolStripSeparator();
            clearHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparatorProperties = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItemProperties = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            timer1 = new System.Windows.Forms.Timer(components);
            contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageManager1
            // 
            this.imageManager1.SetAPImageList(contextMenuStrip1, "(none)");
            this.helpContextProvider1.SetContextId(contextMenuStrip1, HelpContextId.Unspecified);
            contextMenuStrip1.CustomImageList = null;
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripSeparatorChannels,
            copyToolStripMenuItem,
            toolStripSeparatorCopy,
            drawUpperLimitToolStripMenuItem,
            drawLowerLimitToolStripMenuItem,
            editLimitsToolStripMenuItem,
            clearLimitsToolStripMenuItem,
            toolStripSeparatorLimits,
            clearHistoryToolStripMenuItem,
            toolStripSeparatorProperties,
            toolStripMenuItemProperties,
            toolStripSeparator1,
            helpToolStripMenuItem});
            contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // toolStripSeparatorChannels
            // 
            toolStripSeparatorChannels.Name = "toolStripSeparatorChannels";
            resources.ApplyResources(this.toolStripSeparatorChannels, "toolStripSeparatorChannels");
            // 
            // copyToolStripMenuItem
            // 
            this.contextMenuStrip1.SetImageIndex(this.copyToolStripMenuItem, -1);
            copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            copyToolStripMenuItem.Click += new System.EventHandler(copyToolStripMenuItem_Click);
            // 
            // toolStripSeparatorCopy
            // 
            toolStripSeparatorCopy.Name = "toolStripSeparatorCopy";
            resources.ApplyResources(this.toolStripSeparatorCopy, "toolStripSeparatorCopy");
            // 
            // drawUpperLimitToolStripMenuItem
            // 
            this.contextMenuStrip1.SetImageIndex(this.drawUpperLimitToolStripMenuItem, -1);
            drawUpperLimitToolStripMenuItem.Name = "drawUpperLimitToolStripMenuItem";
            resources.ApplyResources(this.drawUpperLimitToolStripMenuItem, "drawUpperLimitToolStripMenuItem");
            drawUpperLimitToolStripMenuItem.Click += new System.EventHandler(drawUpperLimitToolStripMenuItem_Click);
            // 
            // drawLowerLimitToolStripMenuItem
            // 
            this.contextMenuStrip1.SetImageIndex(this.drawLowerLimitToolStripMenuItem, -1);
            drawLowerLimitToolStripMenuItem.Name = "drawLowerLimitToolStripMenuItem";
            resources.ApplyResources(this.drawLowerLimitToolStripMenuItem, "drawLowerLimitToolStripMenuItem");
            drawLowerLimitToolStripMenuItem.Click += new System.EventHandler(drawLowerLimitToolStripMenuItem_Click);
            // 
            // editLimitsToolStripMenuItem
            // 
            this.contextMenuStrip1.SetImageIndex(this.editLimitsToolStripMenuItem, -1);
            editLimitsToolStripMenuItem.Name = "editLimitsToolStripMenuItem";
            resources.ApplyResources(this.editLimitsToolStripMenuItem, "editLimitsToolStripMenuItem");
            editLimitsToolStripMenuItem.Click += new System.EventHandler(this.editLimitsToolStripMenuItem_Click);
            // 
            // clearLimitsToolStripMenuItem
            // 
            this.contextMenuStrip1.SetImageIndex(this.clearLimitsToolStripMenuItem, -1);
            clearLimitsToolStripMenuItem.Name = "clearLimitsToolStripMenuItem";
            resources.ApplyResources(this.clearLimitsToolStripMenuItem, "clearLimitsToolStripMenuItem");
            clearLimitsToolStripMenuItem.Click += new System.EventHandler(clearLimitsToolStripMenuItem_Click);
            // 
            // toolStripSeparatorLimits
            // 
            toolStripSeparatorLimits.Name = "toolStripSeparatorLimits";
            resources.ApplyResources(this.toolStripSeparatorLimits, "toolStripSeparatorLimits");
            // 
            // clearHistoryToolStripMenuItem
            // 
            this.contextMenuStrip1.SetImageIndex(this.clearHistoryToolStripMenuItem, -1);
            clearHistoryToolStripMenuItem.Name = "clearHistoryToolStripMenuItem";
            resources.ApplyResources(this.clearHistoryToolStripMenuItem, "clearHistoryToolStripMenuItem");
            clearHistoryToolStripMenuItem.Click += new System.EventHandler(this.clearHistoryToolStripMenuItem_Click);
            // 
            // toolStripSeparatorProperties
            // 
            toolStripSeparatorProperties.Name = "toolStripSeparatorProperties";
            resources.ApplyResources(this.toolStripSeparatorProperties, "toolStripSeparatorProperties");
            // 
            // toolStripMenuItemProperties
            // 
            this.contextMenuStrip1.SetImageIndex(this.toolStripMenuItemProperties, -1);
            toolStripMenuItemProperties.Name = "toolStripMenuItemProperties";
            resources.ApplyResources(this.toolStripMenuItemProperties, "toolStripMenuItemProperties");
            toolStripMenuItemProperties.Click += new System.EventHandler(this.toolStripMenuItemProperties_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            // 
            // helpToolStripMenuItem
            // 
            this.contextMenuStrip1.SetImageIndex(helpToolStripMenuItem, -1);
            helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(helpToolStripMenuItem, "helpToolStripMenuItem");
            helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // timer1
            // 
            timer1.Interval = 1500;
            timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // MeterMonitorControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(236)))), ((int)(((byte)(243)))));
            this.helpContextProvider1.SetContextId(this, HelpContextId.MonitorMeterSummary);
            this.ContextMenuStrip = contextMenuStrip1;
            this.Name = "MeterMonitorControl";
            contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
