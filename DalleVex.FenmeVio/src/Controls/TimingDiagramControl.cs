using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common.Controls;

namespace DalleVex.FenmeVio.Controls
{
	public class TimingDiagramControl : UserControl
	{
		private readonly Blend blend = new Blend
		{
			Factors = new float[] { .01f, .2f, 1 },
			Positions = new float[] { 0, .5f, 1 }
		};

		private IIntSetting bitDepthSetting;

		private const int VERTICAL_BUFFER = 16;

		private const int VERTICAL_LINE_SPACE = 8;

		private const int MAX_BCLK_WIDTH = 8;

		private const int MIN_BCLK_WIDTH = 2;

		private Pen syncLinePen;

		private int bclkWidth = MAX_BCLK_WIDTH;

		private int maxLabelWidth;

		private int maxLabelHeight;

		private bool controlKey;

		private SerialBaseModuleSettings serial;

		protected const int BITCLK_TOP = 0;

		protected const int BITCLK_BOTTOM = 1;

		protected const int FRMCLK_TOP = 2;

		protected const int FRMCLK_BOTTOM = 3;

		protected const int DATA1_TOP = 4;

		protected const int DATA1_BOTTOM = 5;

		private System.ComponentModel.IContainer components = null;

		public TimingDiagramControl()
		{
			InitializeComponent();
			SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

			syncLinePen = new Pen(Utility.AP_STARTBUTTON_BLUE_BRUSH)
			{
				DashStyle = DashStyle.Dash
			};
		}

		internal virtual void Connect(SerialBaseModuleSettings settings, IIntSetting bitDepth)
		{
			serial = settings;
			bitDepthSetting = bitDepth;
			bitDepthSetting.ValueChanged += setting_ValueChanged;
			serial.ValuesChanged += setting_ValueChanged;

			var font = this.Font;
			using (var g = Graphics.FromHwnd(this.Handle))
			{
				ComputeMaxLabelSize(g, font, Resources.FrameClk, ref maxLabelWidth, ref maxLabelHeight);
				ComputeMaxLabelSize(g, font, Resources.BitClk, ref maxLabelWidth, ref maxLabelHeight);

				ComputeMaxLabelSize(g, font, UserModelResources.Data1, ref maxLabelWidth, ref maxLabelHeight);
				ComputeMaxLabelSize(g, font, UserModelResources.Data2, ref maxLabelWidth, ref maxLabelHeight);
				ComputeMaxLabelSize(g, font, UserModelResources.Data3, ref maxLabelWidth, ref maxLabelHeight);
				ComputeMaxLabelSize(g, font, UserModelResources.Data4, ref maxLabelWidth, ref maxLabelHeight);
			}

			UpdateSizesAndPositions();
		}

		public virtual void Disconnect()
		{
			if (bitDepthSetting != null)
			{
				bitDepthSetting.ValueChanged -= setting_ValueChanged;
				bitDepthSetting = null;
			}
			if (serial != null)
			{
				serial.ValuesChanged -= setting_ValueChanged;
			}
			serial = null;
		}

		protected void setting_ValueChanged(object sender, EventArgs e)
		{
			UpdateSizesAndPositions();
		}

		private void UpdateSizesAndPositions()
		{
			// Total scroll width is the label column plus 4 px gap plus four bit periods of
			// lead-in, then one frame, then another 4 px and four bit periods of trailing margin.
			// Each bit period is two BitClkWidth units (a high half and a low half), so at
			// BitClkWidth 8 the lead-in is 8*2*4 = 64 px.
			int maxWidth = maxLabelWidth + 4 + BitClkWidth * 2 * 4;
			maxWidth = ComputeFrameWidth(maxWidth);
			maxWidth += 4 + BitClkWidth * 2 * 4;

			int[] coordinates = ComputeLineCoordinates();
			AutoScrollMinSize = new Size(maxWidth, coordinates[coordinates.Length - 1] + 15);

			Invalidate();
		}

		/// <summary>Use the data lines to extend this dimension.</summary>
		private int ComputeFrameWidth(int maxWidth)
		{
			// Without a single-data-line setting no frame is laid out, and the label width comes
			// back in place of the width passed in.
			if (serial.SingleDataLineSetting == null)
			{
				return maxLabelWidth;
			}
			// One frame spans WordWidth bits for every channel on a data line, each bit
			// 2*BitClkWidth wide. With a word width of 32, 2 channels per line and BitClkWidth 8,
			// that is 32*8*2*2 = 1024 px.
			return maxWidth + serial.WordWidthSetting.Value * BitClkWidth * 2 * serial.ChannelsPerDataLine;
		}

		private static void ComputeMaxLabelSize(Graphics g, Font font, string label, ref int maxWidth, ref int maxHeight)
		{
			var size = TextRenderer.MeasureText(g, label, font);
			maxWidth = Math.Max(maxWidth, size.Width);
			maxHeight = Math.Max(maxHeight, size.Height);
		}

		/// <summary>
		/// Used when user zooms in or out.
		/// Cannot be less than MIN_BCLK_WIDTH or more than MAX_BCLK_WIDTH.
		/// </summary>
		internal int BitClkWidth
		{
			get
			{
				return bclkWidth;
			}
			set
			{
				// The value is clamped to MIN_BCLK_WIDTH..MAX_BCLK_WIDTH before comparing, so
				// stepping past either limit is a no-op and raises no ZoomChanged.
				int newValue = value;
				if (value > MAX_BCLK_WIDTH)
				{
					newValue = MAX_BCLK_WIDTH;
				}
				if (value < MIN_BCLK_WIDTH)
				{
					newValue = MIN_BCLK_WIDTH;
				}

				if (newValue != bclkWidth)
				{
					bclkWidth = newValue;

					if (ZoomChanged != null)
					{
						ZoomChanged(this, EventArgs.Empty);
					}
					UpdateSizesAndPositions();
				}
			}
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			// The Control state is remembered here because the mouse wheel handler has no modifier
			// information of its own to decide between zoom and scroll.
			controlKey = e.Control;

			//zoom in
			if (e.KeyCode == Keys.Add)
			{
				++BitClkWidth;
			}

			//zoom out
			if (e.KeyCode == Keys.Subtract)
			{
				--BitClkWidth;
			}
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
			controlKey = false; //reset. e.control isn't set by mouse wheel event
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			//zoom in
			if (controlKey)
			{
				if (e.Delta > 0)
				{
					BitClkWidth++;
				}
				else
				{
					BitClkWidth--;
				}
			}
			else
			{
				base.OnMouseWheel(e);
			}

			// This runs for plain scrolling as well as zoom, which makes every wheel notch
			// recompute the scroll size and repaint.
			UpdateSizesAndPositions();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (serial == null)
			{
				return;
			}

			var g = e.Graphics;
			var rect = this.ClientRectangle;
			// Clip to the client area first; the later TranslateClip shifts this clip so the
			// waveforms cannot paint over the label column.
			g.SetClip(rect);

			using (var lgb = new LinearGradientBrush(rect, Color.White, Utility.AP_LIGHT_BLUE, LinearGradientMode.Vertical))
			{
				lgb.Blend = blend;
				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.FillRectangle(lgb, rect);
				var dataLineLabels = serial.GetDataLineLabels();

				var lineCoordinates = ComputeLineCoordinates();

				using (var matrix = new Matrix())
				{
					// Labels get only the vertical scroll offset, so they stay pinned on the left
					// while the waveforms scroll horizontally under them.
					matrix.Translate(0, this.AutoScrollPosition.Y);
					g.Transform = matrix;
					DrawLabels(g, lineCoordinates, dataLineLabels);

					// Append adds the horizontal scroll to the vertical translation already set,
					// so the waveforms scroll on both axes; labels were drawn before this point.
					matrix.Translate(this.AutoScrollPosition.X, 0, MatrixOrder.Append);
					g.Transform = matrix;
				}

				g.TranslateClip(maxLabelWidth + 10, 0);

				var startFrameX = maxLabelWidth + 4;
				// ComputeFrameWidth(0) gives exactly one frame width, so the first frame begins
				// one frame left of the lead-in and the loop below can fill in from the left edge.
				startFrameX += BitClkWidth * 2 * 4 - ComputeFrameWidth(0);

				// The clock edge that is used depends on direction: an output clock follows the
				// send-edge setting, an input clock follows the receive-edge setting.
				var bitFrameClkSendEdgeSyncSetting = serial.BitFrameClockDirectionSetting.Value == ClockDirection.Output ? serial.BitClkSendEdgeSyncSetting : serial.BitClkReceiveEdgeSyncSetting;
				var dataSendEdgeSync = serial.IsDataOutput ? serial.BitClkSendEdgeSyncSetting : serial.BitClkReceiveEdgeSyncSetting;
				// Frames repeat until the visible right edge, so a wider window just draws more
				// frames and no frame count is stored anywhere.
				while (startFrameX < g.VisibleClipBounds.Right)
				{
					var bitClkStartFrameX = startFrameX;
					// On a rising sync edge the frame clock starts half a bit period (one
					// BitClkWidth) after the bit clock's falling edge.
					if (bitFrameClkSendEdgeSyncSetting.Value == EdgeSync.Rising)
					{
						bitClkStartFrameX = startFrameX + BitClkWidth;
					}
					var frameWidth = GetFrameEnd(startFrameX);
					DrawBitClock(frameWidth, g, lineCoordinates, startFrameX);
					DrawFrameClock(GetFrameEnd(bitClkStartFrameX), g, lineCoordinates, bitClkStartFrameX);

					var dataStartFrameX = bitClkStartFrameX;
					// When data and clock sync on different edges, the data is shifted half a bit
					// period so that its transitions line up with the other edge.
					if (serial.IsDataOutput && bitFrameClkSendEdgeSyncSetting.Value != dataSendEdgeSync.Value)
					{
						dataStartFrameX = bitClkStartFrameX + BitClkWidth;
					}
					else if (!serial.IsDataOutput && bitFrameClkSendEdgeSyncSetting.Value == dataSendEdgeSync.Value)
					{
						if (bitFrameClkSendEdgeSyncSetting.Value == EdgeSync.Rising && serial.BitFrameClockDirectionSetting.Value == ClockDirection.Output)
						{
							dataStartFrameX = bitClkStartFrameX - BitClkWidth;
						}
						else
						{
							dataStartFrameX = bitClkStartFrameX + BitClkWidth;
						}
					}

					//draw data lines
					if (serial.SingleDataLineSetting.Value)
					{ //if it's exclusive or, all channels are on one serial data line
						// In single-line mode every label row draws all channels starting from
						// channel 0.
						for (int i = 0; i < dataLineLabels.Length; i++)
						{
							int DATA_TOP = lineCoordinates[DATA1_TOP + i * 2];
							int DATA_BOTTOM = lineCoordinates[DATA1_BOTTOM + i * 2];
							DrawDataLine(g, 0, (int)serial.ChannelsSetting.Value, DATA_TOP, DATA_BOTTOM, dataStartFrameX);
						}
					}
					else
					{
						int numChannels = serial.NumDataLines;
						for (int j = 0; j < numChannels; ++j)
						{
							int dataTop = lineCoordinates[DATA1_TOP + j * 2];
							int dataBottom = lineCoordinates[DATA1_BOTTOM + j * 2];

							// Channel numbering starts at j times the channels per line for each data line.
							DrawDataLine(g, j * serial.ChannelsPerDataLine, serial.ChannelsPerDataLine, dataTop, dataBottom, dataStartFrameX);
						}
					}
					// GetFrameEnd returns an absolute X position, not a width, so the next frame
					// starts exactly where this one ended.
					startFrameX = frameWidth;
				}

			}
		}

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == 0x115  //WM_VSCROLL
			|| m.Msg == 0x114   //WM_HSCROLL
			|| m.Msg == 0x20A   //WM_MOUSEWHEEL
			  )
			{
				// Invalidating the whole client area on scroll and wheel messages repaints the
				// labels fixed in place instead of reusing the scrolled bits.
				this.Invalidate(this.ClientRectangle);
			}
			base.WndProc(ref m);
		}

		private void DrawCell(int lineHeight, Graphics g, int syncLineX)
		{
			// The highlighted cell is one bit period wide (2*BitClkWidth) and runs the full
			// height, marking the sync bit across every row.
			var rect = new Rectangle(syncLineX, 0, BitClkWidth * 2, lineHeight);
			using (Brush brush = new SolidBrush(Color.FromArgb(33, Utility.AP_TOOLBAR_BLUE)))
			{
				g.FillRectangle(brush, rect);
			}
			g.DrawLine(syncLinePen, rect.Left, 0, rect.Left, lineHeight);
			g.DrawLine(syncLinePen, rect.Right, 0, rect.Right, lineHeight);
		}

		/// <summary>If bit frame clock is output, arrow points right. Else, arrow is flipped. </summary>
		protected bool IsBitFrameClockOutput
		{
			get
			{
				return serial.BitFrameClockDirectionSetting.Value == ClockDirection.Output;
			}
		}

		/// <summary>Draws a right pointing (or left facing, if not OutArrow) arrow.</summary>
		/// <param name="x">Left of triangle</param>
		/// <param name="y">Top of triangle</param>
		private static void DrawInOutArrow(Graphics g, int x, int y, int width, int height, bool isOutput)
		{
			Point[] vertices;
			if (isOutput)
			{
				vertices = new[] {
				new Point(x, y),
				new Point(x + width, y + height / 2),
				new Point(x, y + height)
			};
			}
			else
			{
				vertices = new[] {
				new Point(x + width, y),
				new Point(x, y + height / 2),
				new Point(x + width, y + height)
			};
			}
			var originalSmoothingState = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			g.FillPolygon(Brushes.Black, vertices);
			g.SmoothingMode = originalSmoothingState;
		}

		/// <summary>
		/// Draw the labels for the left hand column. For output/input directions, there is also output/input arrows. 
		/// </summary>
		private void DrawLabels(Graphics g, int[] lineCoordinates, string[] dataLineLabels)
		{
			int dataLineHeight;
			int segmentTop;
			SizeF frameClkSize;

			segmentTop = lineCoordinates[FRMCLK_TOP];
			dataLineHeight = lineCoordinates[FRMCLK_BOTTOM];

			int yCoord = segmentTop + (dataLineHeight - segmentTop) / 2 - maxLabelHeight / 2;
			// draw the frameClk label on the row
			g.DrawString(Resources.FrameClk, this.Font, SystemBrushes.WindowText, 2, yCoord);
			// draw the frame clock out/in arrow
			frameClkSize = TextRenderer.MeasureText(g, Resources.FrameClk, this.Font);
			var clkLabelHeight = (int)frameClkSize.Height;
			// The height is made even so that height/2 in DrawInOutArrow puts the tip on a whole
			// pixel and the triangle is symmetric.
			if (clkLabelHeight % 2 != 0)
			{
				clkLabelHeight -= 1;
			}

			DrawInOutArrow(g, 2 + maxLabelWidth, yCoord, 6, clkLabelHeight, IsBitFrameClockOutput);

			//same as above, but for bitClock
			segmentTop = lineCoordinates[BITCLK_TOP];
			dataLineHeight = lineCoordinates[BITCLK_BOTTOM];
			yCoord = segmentTop + (dataLineHeight - segmentTop) / 2 - maxLabelHeight / 2;
			g.DrawString(Resources.BitClk, this.Font, SystemBrushes.WindowText, 2, yCoord + 1);
			// draw the bit clock out/in arrow
			frameClkSize = TextRenderer.MeasureText(g, Resources.BitClk, this.Font);
			clkLabelHeight = (int)frameClkSize.Height;
			if (clkLabelHeight % 2 != 0)
			{
				clkLabelHeight -= 1;
			}
			// This arrow is placed at the row top, while the frame clock arrow above is placed at
			// the label's y coordinate.
			DrawInOutArrow(g, 2 + maxLabelWidth, segmentTop, 6, clkLabelHeight, IsBitFrameClockOutput);

			//for each data segment, render the data lines in/out arrows
			for (int i = 0; i < dataLineLabels.Length; i++)
			{
				var dataLineTop = lineCoordinates[DATA1_TOP + i * 2];
				var dataLineBottom = lineCoordinates[DATA1_BOTTOM + i * 2];

				var label = dataLineLabels[i];
				yCoord = dataLineTop + (dataLineBottom - dataLineTop) / 2 - maxLabelHeight / 2;
				g.DrawString(label, this.Font, SystemBrushes.WindowText, 2, yCoord);
				var labelSize = TextRenderer.MeasureText(g, label, this.Font);
				var arrowHeight = (int)labelSize.Height;
				if (arrowHeight % 2 != 0)
				{
					arrowHeight -= 1;
				}

				DrawInOutArrow(g, 2 + maxLabelWidth, yCoord, 6, arrowHeight, serial.IsDataOutput);
			}
		}

		private void DrawFrameClock(int frameEnd, Graphics g, int[] lineCoordinates, int startFrameX)
		{
			var offset = BitClkWidth * 2;
			switch (serial.FrameClockPulseWidth)
			{
				case FrameClockPulseWidth.WordWidth:
					// A word-width pulse lasts one word; with one channel per line it is halved so
					// the pulse still covers half the frame.
					offset *= serial.WordWidthSetting.Value;
					if (serial.ChannelsPerDataLine == 1)
					{
						offset /= 2;
					}
					break;
				case FrameClockPulseWidth.ChannelWidth:
					// A channel-width pulse lasts half of the full frame's bits. For example, 24
					// bits * 2 channels / 2.0 = 24 bit periods.
					offset *= (int)(serial.WordWidthSetting.Value * serial.ChannelsPerDataLine / 2.0);
					break;
				case FrameClockPulseWidth.OneBitClock:
					break;
			}

			// When the frame clock is inverted, the high and low rows swap, which puts the pulse
			// on the low level.
			var nonInvert = !serial.FrameClockInvert;
			int highValue = nonInvert ? lineCoordinates[FRMCLK_TOP] : lineCoordinates[FRMCLK_BOTTOM];
			int lowValue = nonInvert ? lineCoordinates[FRMCLK_BOTTOM] : lineCoordinates[FRMCLK_TOP];

			// Each edge is slanted 2 px so that the transitions read as edges rather than vertical
			// lines.
			g.DrawLine(Pens.Black, startFrameX, lowValue, startFrameX + 2, highValue);
			g.DrawLine(Pens.Black, startFrameX + 2, highValue, startFrameX + offset, highValue);
			g.DrawLine(Pens.Black, startFrameX + offset, highValue, startFrameX + offset + 2, lowValue);
			g.DrawLine(Pens.Black, startFrameX + offset + 2, lowValue, frameEnd, lowValue);

			PostDrawFrameClock(g, startFrameX, lowValue, highValue);
			PostDrawFrameClock(g, startFrameX + offset, highValue, lowValue);
		}

		private int GetFrameEnd(int startFrameX)
		{
			int frameWidth = startFrameX + serial.WordWidthSetting.Value * BitClkWidth * 2 * serial.ChannelsPerDataLine;
			return frameWidth;
		}

		/// <summary>Draws the line that goes across in a shape of a parallelogram to mark the beginning or end of the frame clock. Simply a bump in the frame clock.</summary>
		protected void PostDrawFrameClock(Graphics g, int x, int y1, int y2)
		{
			// The bump is drawn only for an input frame clock; an output frame clock returns here
			// without drawing anything.
			if (IsBitFrameClockOutput)
			{
				//don't draw a bump when frame clock is being outputted
				return;
			}

			//draw direction is lower left, upper left, upper right, lower right, so that
			//when we use fillpolygon, the fill is exlusively only within those lines
			Point[] points = new[]
			{
			new Point(x, y1),
			new Point(x + 2, y2),
			new Point(x + 2 + BitClkWidth, y2),
			new Point(x + BitClkWidth, y1),
			new Point(x, y1)
		};
			g.DrawPolygon(Pens.Black, points);
		}

		private void DrawBitClock(int frameWidth, Graphics g, int[] lineCoordinates, int startFrameX)
		{
			int top = lineCoordinates[BITCLK_TOP] + 2;
			// Both levels sit 2 px below their row coordinates; the bottom row is one
			// VERTICAL_LINE_SPACE under the top.
			int bottom = lineCoordinates[BITCLK_BOTTOM] + 2;

			// Each pass draws one full period: high for BitClkWidth, then low for BitClkWidth. The
			// second advance is the x += inside the loop, so x moves 2*BitClkWidth per iteration.
			for (int x = startFrameX; x < frameWidth; x += BitClkWidth)
			{
				//go right
				g.DrawLine(Pens.Black, x, top, x + BitClkWidth, top);

				x += BitClkWidth;

				//went right, so now go down
				g.DrawLine(Pens.Black, x, top, x, bottom);

				//go right
				g.DrawLine(Pens.Black, x, bottom, x + BitClkWidth, bottom);

				//go up
				g.DrawLine(Pens.Black, x + BitClkWidth, bottom, x + BitClkWidth, top);
			}
		}

		/// <summary>Draws one data line pair, which is the zig zag between bit clocks and the little circles, as well as the text to mark what channels are on these datalines.</summary>
		/// <param name="numChannels">Total number of channels packed into the data line</param>
		/// <param name="channelOffset">The number of channels packed into a data line ahead of this one, used to know what the channel numbers are in the datalines when using non exlcusive or. </param>
		/// <param name="dataTop">Top of this data line</param>
		/// <param name="dataBottom">Bottom of this data line</param>
		/// <param name="startFrameX">The X coordinate of the frame that start this audio sample</param>
		private void DrawDataLine(Graphics g, int channelOffset, int numChannels, int dataTop, int dataBottom, int startFrameX)
		{
			Pen lineColor = Pens.Black;
			var xCoord = startFrameX;
			if (serial.DataJustification == SerialCustomDataJustification.LSBFirst)
			{
				// With LSB-first justification the sample is pushed right by the unused bits of
				// the word, (WordWidth - BitDepth) bit periods, so it ends at the frame end.
				xCoord += (serial.WordWidthSetting.Value - bitDepthSetting.Value) * BitClkWidth * 2;
			}

			//move it left one bit, so that the leftmost behind the frame clock can be drawn
			if (!serial.IsDataOutput)
			{
				xCoord -= BitClkWidth;
			}

			var frameClockLeftOneBit = serial.FrameClockLeftOneBit;
			// When the frame clock leads by one bit, the sync cell and the data both move one full
			// bit period right.
			var sync = frameClockLeftOneBit ? BitClkWidth * 2 : 0;
			int syncLineX = xCoord + sync;

			DrawCell(DisplayRectangle.Height, g, syncLineX);
			if (frameClockLeftOneBit)
			{
				xCoord += BitClkWidth * 2;
			}

			//the y coordinate where we'll start drawing the zig zag from
			var middleY = dataTop + (dataBottom - dataTop) / 2;

			//used for determining if we move the blue line over until its perpendicular with the beginning of a certain channel
			//used to show how each channel is packed. 
			var hasntPassedLowestChannel = !serial.IsDataOutput;

			//for each channel packed into this data line
			for (int i = 0; i < numChannels; i++)
			{
				var traceColor = OmManager.Instance.Statebase.TraceStyleList.GetColor(channelOffset + i);
				using (var color = new SolidBrush(traceColor))
				using (var pen = new Pen(color))
				{
					// The end of the sample body is BitDepth bit periods after its start, e.g. 16
					// bits at BitClkWidth 4 gives 128 px.
					int batteryOffset = xCoord + bitDepthSetting.Value * BitClkWidth * 2;
					int upperLeftBitOffset = xCoord + 2;
					int upperRightBitOffset = batteryOffset;

					//used to determine the channels's label position 
					if (hasntPassedLowestChannel)
					{
						// For input data the labels and the sample end move half a bit right,
						// matching the half-bit shift applied before the loop.
						upperLeftBitOffset += BitClkWidth;
						batteryOffset += BitClkWidth;
					}

					var points = new List<Point>
					{
						new Point(xCoord, middleY),
						new Point(xCoord + 2, dataTop),
						new Point(batteryOffset, dataTop),
						new Point(batteryOffset + 2, middleY),
						new Point(batteryOffset, dataBottom),
						new Point(xCoord + 2, dataBottom),
						new Point(xCoord, middleY)
					};

					// The gradient rectangle is inset by 1 px so the fill stays inside the outline
					// drawn over it.
					var gradientRect = new Rectangle(
						xCoord + 1,
						dataTop + 1,
						batteryOffset - xCoord - 1,
						dataBottom - dataTop - 1);
					using (Brush brushWhitish = new LinearGradientBrush(gradientRect, Color.White,
							   Color.FromArgb(128, traceColor), LinearGradientMode.Vertical))
					{
						g.FillPolygon(brushWhitish, points.ToArray());
						g.DrawPolygon(pen, points.ToArray());

						//draw lines connecting up the mid points of the zigzag, for signals that aren't data output/effectively clock output (bit frame, data frame, data lines disregarded except for lsb msb)
						if (!serial.IsDataOutput)
						{
							g.DrawLine(pen, xCoord + BitClkWidth, middleY, xCoord + BitClkWidth + 2, dataTop);
							g.DrawLine(pen, xCoord + BitClkWidth, middleY, xCoord + BitClkWidth + 2, dataBottom);

							g.DrawLine(pen, batteryOffset - BitClkWidth, middleY, batteryOffset - BitClkWidth - 2, dataTop);
							g.DrawLine(pen, batteryOffset - BitClkWidth, middleY, batteryOffset - BitClkWidth - 2, dataBottom);

							using (var dash = new Pen(traceColor) { DashStyle = DashStyle.Dash })
							{
								g.DrawLine(dash, xCoord, middleY, xCoord + BitClkWidth, middleY);
								g.DrawLine(dash, batteryOffset - BitClkWidth, middleY, batteryOffset, middleY);
							}

							using (var arrowPen = new Pen(Color.Black)
							{
								EndCap = LineCap.ArrowAnchor,
								StartCap = LineCap.ArrowAnchor
							})
							{
								//draw LSB arrow
								g.DrawLine(arrowPen, xCoord, dataTop - 4, batteryOffset - BitClkWidth - 2, dataTop - 4);

								//draw MSB arrow
								g.DrawLine(arrowPen, xCoord + BitClkWidth, dataBottom + 4, batteryOffset, dataBottom + 4);
							}
						}
					}

					var channelStr = string.Format(UserModelResources.ChannelFormat, channelOffset + i + 1);

					//print out channels ie. 1-8
					var labelSize = TextRenderer.MeasureText(g, channelStr, this.Font);
					var labelLeft = xCoord + (batteryOffset - xCoord) / 2 - (int)(labelSize.Width / 2);
					g.DrawString(
						channelStr,
						this.Font,
						color,
						labelLeft,
						dataTop + (dataBottom - dataTop) / 2 - maxLabelHeight / 2);

					//last battery close it out
					xCoord = batteryOffset;

					//assume last bit is 2 wide, like other bits
					if (!serial.IsDataOutput)
					{
						// For input data, half a bit is taken back so that the next channel starts
						// on a bit boundary.
						xCoord -= BitClkWidth;
					}

					//this will push the last bit to the end
					xCoord += (serial.WordWidthSetting.Value - bitDepthSetting.Value) * BitClkWidth * 2;

					//padding line up to the next channel
					g.DrawLine(lineColor, batteryOffset + 2, middleY, xCoord, middleY);

					//msb lsb indicators
					var sizeMin = TextRenderer.MeasureText(g, "LSB", this.Font);
					bool isMSB = serial.MsbFirst;
					g.DrawString(isMSB ? "MSB" : "LSB", this.Font, color, upperLeftBitOffset, dataTop + 2);
					// The right-hand marker is placed with the width of "LSB" so it ends at the
					// sample's unshifted end.
					g.DrawString(isMSB ? "LSB" : "MSB", this.Font, color, (int)(upperRightBitOffset - sizeMin.Width), dataTop + 2);
				}
			}
		}

		private int[] ComputeLineCoordinates()
		{
			var labels = serial.GetDataLineLabels();
			// The layout holds four fixed clock entries, then a top and bottom coordinate for each
			// data line label, in the order of the index constants above.
			var coordinates = new int[2 * labels.Length + 4];

			coordinates[BITCLK_TOP] = ClientRectangle.Top + VERTICAL_LINE_SPACE;
			coordinates[BITCLK_BOTTOM] = coordinates[BITCLK_TOP] + VERTICAL_LINE_SPACE;
			coordinates[FRMCLK_TOP] = coordinates[BITCLK_BOTTOM] + VERTICAL_BUFFER;
			coordinates[FRMCLK_BOTTOM] = coordinates[FRMCLK_TOP] + VERTICAL_LINE_SPACE;

			SizeF hostSize;
			using (var g = Graphics.FromHwnd(Handle))
			{
				hostSize = TextRenderer.MeasureText(g, "MSB", this.Font);
			}
			int lineFrom = FRMCLK_BOTTOM;
			int i = DATA1_TOP;
			foreach (string label in labels)
			{
				// Each data row begins VERTICAL_LINE_SPACE below the previous row's bottom, and is
				// one "MSB" text height plus 4 px tall so it has room for the bit-order labels.
				coordinates[i++] = coordinates[lineFrom++] + VERTICAL_LINE_SPACE;
				coordinates[i++] = coordinates[lineFrom++] + (int)(hostSize.Height + 4);
			}

			return coordinates;
		}

		public event EventHandler ZoomChanged;

		public bool EnabledZoomIn
		{
			get
			{
				return BitClkWidth < MAX_BCLK_WIDTH;
			}
		}

		public bool EnabledZoomOut
		{
			get
			{
				return BitClkWidth > MIN_BCLK_WIDTH;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				if (syncLinePen != null)
				{
					syncLinePen.Dispose();
					syncLinePen = null;
				}
				// Disconnect unhooks the setting events, so the disposed control is no longer kept
				// alive by the settings objects.
				Disconnect();
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimingDiagramControl));
			this.SuspendLayout();
			// 
			// TimingDiagramControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.DoubleBuffered = true;
			this.Name = "TimingDiagramControl";
			this.ResumeLayout(false);

		}
		#endregion
	}

	/// <summary>
	/// Progress bar that paints its own fill bar.
	/// </summary>
	internal class APProgressBar : ProgressBar
	{
		public APProgressBar()
		{
			SetStyle(ControlStyles.UserPaint |
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.OptimizedDoubleBuffer, true);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			Rectangle rect = this.ClientRectangle;

			// The fill width is proportional to Value/Maximum, e.g. 50 of 200 on a 120 px bar is
			// 30 px; a Maximum of 0 is not guarded.
			int fillWidth = (int)Math.Floor(rect.Width * ((double)Value / Maximum));

			Rectangle fillRect = new Rectangle
			{
				X = this.ClientRectangle.X,
				Y = this.ClientRectangle.Y,
				Width = fillWidth,
				Height = this.ClientRectangle.Height
			};
			fillRect.Inflate(-1, -1); // Make the bar a little smaller than the border.

			// Visual Styles will try to blend the back color with the fore color, which can
			// screw up the appearance of the control when it's at or close to 100%.

			// First, draw the border.
			if (System.Windows.Forms.Application.RenderWithVisualStyles)
			{
				ProgressBarRenderer.DrawHorizontalBar(e.Graphics, this.ClientRectangle);
				// Under visual styles the chunks are shrunk 2 px more on each side vertically so
				// they sit inside the themed border.
				fillRect.Inflate(0, -2); // Make the bar thinner, to accommodate the visual style.
				ProgressBarRenderer.DrawHorizontalChunks(e.Graphics, fillRect);
			}
			else
			{
				using (SolidBrush brush = new SolidBrush(this.ForeColor))
					e.Graphics.FillRectangle(brush, fillRect);
			}
		}
	}
}
