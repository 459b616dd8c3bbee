/*
 * Draws a meter result as one horizontal bar per visible channel, with channel labels in the left
 * margin and each channel's value and unit text in the right margin, each value led by a limit
 * pass square or fail icon. Initialize binds the control to a MeterResult and repaints whenever
 * its limit checks change. OnUpdateData loads the latest reading into every bar, converted to the
 * X axis display unit, then AdjustMargins rescales the meter font and resizes the panel margins
 * before a repaint. DrawGridLines records each bar's value-text rectangle, which GetTraceAtPoint
 * later uses for hit testing in the right margin. Mouse handlers flag limit dragging and show
 * tooltips, and at most one limit toolbox is open at a time.
 */
using DalleVex.FenmeVio.Services;
using System;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using Steema.TeeChart;
using System.Drawing.Drawing2D;
using DalleVex.Common.Controls;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.Core;
using DalleVex.FenmeVio.UserModel;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Facade;
using System.Linq;
using static DalleVex.Common.Controls.Utility;

namespace DalleVex.FenmeVio.Graphs {
	
	internal class HorizontalBar : Graph {

		/// <summary>
		/// Guards Dispose so the cleanup runs once even if Dispose is called again.
		/// </summary>
		private bool disposed;
		private IContainer components = null;

		/// <summary>
		/// Only when InstanceMgr.IsRunning is the starting font size kept as the floor for
		/// AdjustFontSizeToFit; otherwise minFontsize stays 0. Pixel margin units are needed
		/// because AdjustMargins writes pixel counts.
		/// </summary>
		public HorizontalBar() : base() {
			InitializeComponent();
			if (InstanceMgr.IsRunning) {
				minFontsize = this.Font.Size;
				Panel.MarginUnits = PanelMarginUnits.Pixels;
			}
		}

		/// <summary>
		/// Pairs each visible bar with the right-margin row its value text occupies; cleared and
		/// rebuilt on every DrawGridLines and read by GetTraceAtPoint.
		/// </summary>
		private readonly List<Tuple<HBarTrace, Rectangle>> valueRects = new List<Tuple<HBarTrace, Rectangle>>();
		#region Overridden properties

		/// <summary>
		/// Lays out font and margins for the image width, renders, then restores the layout for the
		/// control's own width so the on-screen chart is not left sized for the image.
		/// </summary>
		internal override Image GetImage(int width, int height) {
			AdjustMargins(width);
			Image chartImage = base.GetImage(width, height);
			AdjustMargins(this.Width);
			return chartImage;
		}

		/// <summary>
		/// Unsubscribing from PassedLimitChecksChanged stops the result from calling Invalidate on
		/// a disposed control; base.Dispose sits in finally so it still runs if cleanup throws.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (!this.disposed) {
				try {
					if (disposing) {
						if (components != null) {
							components.Dispose();
							components = null;
						}

						if (meterFont != null) {
							meterFont.Dispose();
							meterFont = null;
						}

						valueRects.Clear();
						meterChannels = null;
						if(_result != null) {
							_result.PassedLimitChecksChanged -= LimitChecksChanged;
						}
						_result = null;
					}
					this.disposed = true;
				} finally {
					base.Dispose(disposing);
				}
			}
		}

		/// <summary>
		/// After the bars, when the X axis origin is fixed a black vertical line marks the pixel
		/// column of value 0, drawn only if that column lies strictly inside the inner rectangle
		/// and passes ValidPosition.
		/// </summary>
		protected override void DrawTraces(Graphics gr) {
			base.DrawTraces(gr);
			int restingYPos;
			foreach (HBarTrace bar in this.VisibleTraces) {
				bar.Draw(gr, GetSelectedState(bar.graphChannel), _result.InternalPassedLimitCheckOnChannel(bar.Channel));
			}
			if (this.InternalXAxis.FixedOrigin) {
				restingYPos = this.InternalXAxis.CalcPosValue(0.0);
				if ((restingYPos > this.InnerRect.Left) && (restingYPos < this.InnerRect.Right) && ValidPosition(restingYPos))
                {
                    gr.DrawLine(Pens.Black, restingYPos, InnerRect.Top, restingYPos, InnerRect.Bottom);
                }
			}
		}

		/// <summary>
		/// Y-axis labels get their selection state before the axis draws them. The rest lays out
		/// the right margin: glyph, then value text, then a unit column aligned to the right edge.
		/// </summary>
		protected override void DrawGridLines(Graphics gr) {
			gr.SmoothingMode = SmoothingMode.AntiAlias;	
			Utility.SetDefaultTextRendering(gr, MeterFont.Size);
			this.InternalXAxis.DrawAxis(gr, !this.savingImage);
			foreach (var lab in this.InternalYAxis.Labels) {
				lab.State = this._result.GetSelectedState(lab.GraphChannel);
			}
			this.InternalYAxis.DrawAxis(gr, !this.savingImage);
			this.valueRects.Clear();
			int labSize = this.InternalYAxis.LabelCount;
			// Uses the top axis end when the bottom axis EndPosition is below 100.
			float chartBottom = Axes.Bottom.EndPosition < 100.0 ? Axes.Top.IEndPos : Axes.Bottom.IEndPos;
			float leftPos = (float)(chartBottom + 3);
			// Example: axis end 400 and MarginRight 120 give leftPos 403, rightPos 520, chartWidth
			// 117.
			float rightPos = (float)(leftPos + (int)(Panel.MarginRight - 3.0));
			float chartWidth = rightPos - leftPos;
			// Half the text height, so each row is centred on its bar; a 15 px text height gives
			// an offset of 7.
			int textOffset = (int)(_textHeight / 2d);
			if (labSize > 0) {
				// Picks the unit text with the most characters, the first one on ties, so every
				// row shares one unit column width; the "" seed yields an empty string when no bar
				// has a unit.
				var longestUnit = VisibleTraces.Cast<HBarTrace>().Aggregate("", (argX, traceX) =>
					traceX.UnitPartText.Length > argX.Length ? traceX.UnitPartText : argX
				);				
				var unitWidth = (int)Math.Ceiling(gr.MeasureString(longestUnit, MeterFont).Width);
				var unitLeftPos = (rightPos - unitWidth);
				// With chartWidth 117 and a 30 px unit column, the value text gets 117 - (30 + 16)
				// = 71 px.
				var valueWidth = chartWidth - (unitWidth + GLYPHSIZE);
				float glyphLeftPos = leftPos + GLYPHSIZE;
				foreach (HBarTrace bar in VisibleTraces) {
					var passedLimit = _result.InternalPassedLimitCheckOnChannel(bar.Channel);
					var restingYPos = InternalYAxis.CalcPosValue(bar.Channel);
					var txTop = restingYPos - textOffset;
					// Spans the whole right-margin row and is used only for hit testing, not
					// drawing.
					var valueRect = new Rectangle((int)leftPos, txTop, (int)chartWidth, _textHeight);
					valueRects.Add(new Tuple<HBarTrace, Rectangle>(bar, valueRect));

					var selState = _result.GetSelectedState(bar.graphChannel);
					Rectangle glyphRect;
					if (passedLimit) {
						// Top at restingYPos - 8 centres the 16 px glyph on the bar's row.
						glyphRect = new Rectangle((int)leftPos, restingYPos - 8, GLYPHSIZE, GLYPHSIZE);
						gr.FillRectangle(bar.TraceBrush, glyphRect);
					} else { //fail icon
						glyphRect = new Rectangle((int)leftPos, restingYPos - 8, GLYPHSIZE, GLYPHSIZE);
						gr.DrawImage(StaticResources.TriangleFail, glyphRect);
					}
					// Inactive channels draw their text grey.
					var textBrush = (selState == SelectedState.Inactive) ? Brushes.Gray : Brushes.Black;
					// With a unit part, value and unit go in separate columns so units line up
					// across rows; otherwise the overridable DrawValue draws the full Text.
					if (!string.IsNullOrEmpty(bar.UnitPartText))
					{
						Rectangle unitRect = new Rectangle((int)unitLeftPos, txTop, unitWidth, _textHeight);
						gr.DrawString(bar.UnitPartText, MeterFont, textBrush, (RectangleF)unitRect, FarCenterFormat);
						Rectangle valueTextRect = new Rectangle((int)glyphLeftPos, txTop, (int)valueWidth, _textHeight);
						gr.DrawString(bar.ValuePartText, MeterFont, textBrush, (RectangleF)valueTextRect, FarCenterFormat);
					} else {
						var r = new Rectangle((int)glyphLeftPos, txTop, (int)valueWidth, _textHeight);
						DrawValue(gr, bar, textBrush, r);
					}

				}
			}

		}

		/// <summary>
		/// Subclass hook for drawing a bar's text when it has no unit part.
		/// </summary>
		protected virtual void DrawValue(Graphics g, HBarTrace trace, Brush textBrush, Rectangle rect) {
			g.DrawString(trace.Text, MeterFont, textBrush, (RectangleF)rect, FarCenterFormat);
		}
		/// <summary>
		/// Computes the size needed to show the longest unit and value texts.
		/// </summary>
		protected virtual SizeF ComputeLabelSize(int width) {
			SizeF longestSizeUnit = new SizeF(0.0f, 0.0f);
			SizeF longestSizeValue = new SizeF(0.0f, 0.0f);
			// Traces with empty Text are skipped; the widest unit and widest value are found
			// independently and may come from different traces.
			foreach (HBarTrace trace in VisibleTraces) {
				if (!string.IsNullOrEmpty(trace.Text)) {
					SizeF txSize = TextRenderer.MeasureText(trace.UnitPartText, MeterFont);
					if (txSize.Width > longestSizeUnit.Width) {
						longestSizeUnit = txSize;
					}
					txSize = TextRenderer.MeasureText(trace.ValuePartText, MeterFont);
					if (txSize.Width > longestSizeValue.Width) {
						longestSizeValue = txSize;
					}
				}
			}
			// With no measurable text the result is 0 by 0, which AdjustMargins treats as empty
			// and replaces with the sample text width.
			return new SizeF(longestSizeUnit.Width + longestSizeValue.Width, Math.Max(longestSizeUnit.Height, longestSizeValue.Height));
		}

		#endregion

		/// <summary>
		/// OnUpdateData picks the taller size when the result has more than 8 channels.
		/// </summary>
		static readonly Size UndockedMinimumSize8 = new Size(500, 280);
		static readonly Size UndockedMinimumSize16 = new Size(500, 425);

		#region Public/Internal methods and properties


		MeterChannelsKind meterChannels;
		protected MeterResult _result;
		/// <summary>
		/// _result and meterChannels are set before base.Initialize because CreateTrace and
		/// CreateBarTrace read them; OnUpdateData then loads the current reading.
		/// </summary>
		internal override void Initialize(ResultBase meter, ICustomKind_ReadOnly<ReferencedValues> unitrefs) {
			this._result = (MeterResult)meter;
			this.meterChannels = _result.MeterChannels;
			base.Initialize(meter, unitrefs);
			_result.PassedLimitChecksChanged += LimitChecksChanged;
			OnUpdateData();
		}

		private void LimitChecksChanged(object sender, EventArgs e) {
			Invalidate();
		}

		/// <summary>
		/// Only the X axis can be panned or zoomed, and only when PanZoomVisible is set and the
		/// point lies on it.
		/// </summary>
		protected override Axis SelectAxis(Point location) {
			// Axis to pan/zoom
			return (this._result.PanZoomVisible && this.InternalXAxis.Contains(location) ? this.InternalXAxis : null);
		}

		#endregion

		#region Internal methods

		/// <summary>
		/// Each new bar adds a Y-axis label for its channel and removes it again through
		/// bar_Disposing, keeping labels in step with bars; Clear starts the bar with no value.
		/// </summary>
		internal override Trace CreateTrace(GraphChannel graphChannel) {
			var t = CreateBarTrace(this.Chart, graphChannel,  meterChannels[graphChannel.Channel]);
			t.Disposing += bar_Disposing;
			this.InternalYAxis.AddLabel(graphChannel);
			t.Clear();
			return t;
		}

		/// <summary>
		/// Unhooks itself before removing the label so a bar is handled once.
		/// </summary>
		private void bar_Disposing(object sender, EventArgs e) {
			var t = sender as HBarTrace;
			if (t != null) {
				t.Disposing -= bar_Disposing;
				this.InternalYAxis.RemoveLabel(t.GraphChannel);
			}
		}

		#endregion

		#region Protected methods

		/// <summary>
		/// Origin is 0 when the X axis has a fixed origin, null otherwise; the result's limit
		/// delegates let the bar set and check limits.
		/// </summary>
		protected virtual HBarTrace CreateBarTrace(Steema.TeeChart.Chart chart, GraphChannel gc, MeterChannelKind mc) {
			var hbs = new HBarSeries(chart, gc.Channel);
			HBarTrace ht = new HBarTrace(this, gc, hbs, mc, _result.SetLimit, _result.EnabledLimit) {
				Origin = InternalXAxis.FixedOrigin ? new double?(0.0) : null
			};
			return ht;
		}

		#endregion

		#region Protected/Internal methods and properties

		/// <summary>
		/// With no reading every bar is cleared, as is any bar whose channel index is past the
		/// reading's length. Margins are readjusted afterwards because new value text can change
		/// the widths measured.
		/// </summary>
		internal override void OnUpdateData() {
			base.OnUpdateData();
			OmMeterDataChannelCollection lr = (this.LatestReading != null) ? this.LatestReading.AsMeter() : null;
			double? newOri = null;
			if (this.InternalXAxis.FixedOrigin) {
				newOri = new double?(0.0);
			}
			// Example: 9 channels select 500 by 425.
			this.UndockedMinimumSize = _result.ChannelCount > 8 ? UndockedMinimumSize16 : UndockedMinimumSize8;
			foreach (HBarTrace bar in VisibleTraces) {
				bar.Origin = newOri;
				if (lr == null) {
					bar.Clear();
				} else if (lr.Length > bar.Channel) {
					double value = UnitServices.GetDouble(unitReferences.Value, lr[bar.Channel], lr.Unit, this.InternalXAxis.DisplayUnit);
					bar.UpdateValue(value, UnitServices.GetString(unitReferences.Value, lr[bar.Channel], lr.Unit, this.InternalXAxis.DisplayUnit));

				} else {
					bar.Clear();
				}
			}
			AdjustMargins(this.Width);
			this.Invalidate();
		}

		public virtual FontFamily Family {
			get {
				return this.Font.FontFamily;
			}
		}

		/// <summary>
		/// Created lazily from the control's Font, replaced by UpdateMeterFont and disposed in
		/// Dispose.
		/// </summary>
		Font meterFont;
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Font MeterFont {
			get {
				if (meterFont == null) {
					meterFont = new Font(this.Family, this.Font.Size, this.Font.Style);
				}
				return meterFont;
			}
		}

		/// <summary>
		/// Rebuilds only when size or name differ, so a style change alone keeps the old font; the
		/// old font is disposed before ApplyFont pushes the new one to the axes.
		/// </summary>
		void UpdateMeterFont(string fontName, float newSize, FontStyle style) {
			if (((this.meterFont.Size != newSize) || (this.meterFont.Name != fontName))) {
				this.meterFont.Dispose();
				this.meterFont = new Font(fontName, newSize, style);
				this.ApplyFont();
			}
		}

		/// <summary>
		/// Floor for the scaled meter font size.
		/// </summary>
		readonly float minFontsize;
		/// <summary>
		/// The font is fitted first so all measurements below use the new size. ResetAxes runs only
		/// if some margin actually changed.
		/// </summary>
		internal override void  AdjustMargins(int width) {
			base.AdjustMargins(width);
			AdjustFontSizeToFit(this.minFontsize, width);
			if (this.MeterFont != null) {
				bool updated = false;
				float maxDataAxisLabelWidth = 0.0f;
				float maxChartWidth = width / CHART_RATIO;

				#region Label sizes

				// Sample text that sets the bottom margin height and the fallback right margin
				// width.
				var total = (SizeF)TextRenderer.MeasureText("+99.999 dBV", MeterFont);

				if (Panel.MarginBottom != Math.Round(total.Height) ) {
					updated = true;
					Panel.MarginBottom = (int)Math.Round(total.Height);
				}

				var valueAreaAdj = total.Width;
				// Left margin is the widest Y label plus its warning icon, capped at a fifth of
				// the width; width 600 caps it at 120 px.
				foreach (var yax in InternalYAxis.Labels) {
					var lsize = (SizeF) TextRenderer.MeasureText(yax.Text, MeterFont);
					lsize.Width += yax.WarningIconRect.Width;
					
					if (maxDataAxisLabelWidth < lsize.Width) {
						maxDataAxisLabelWidth = lsize.Width;
					}
				}
				if (Panel.MarginLeft != (int)Math.Min(maxChartWidth, maxDataAxisLabelWidth)) {
					updated = true;
					Panel.MarginLeft = (int)Math.Min(maxChartWidth, maxDataAxisLabelWidth);
				}
				#endregion
				#region calculate the size needed for the values/units
				var max = ComputeLabelSize(width);
				// The measured value and unit width plus a 24 px buffer, or the sample width when
				// nothing measured.
				var updatedValue = max.IsEmpty ? valueAreaAdj : max.Width  + VALUEMARGINBUFFER;
				if (updatedValue != Panel.MarginRight) {
					updated = true;
					Panel.MarginRight = updatedValue;
				}
				#endregion
				if (updated) {
					this.ResetAxes();
				}
			}
		}

		public void ApplyFont() {
			InternalYAxis.ChangeFont(MeterFont);
			ChangeFont(MeterFont);
		}

		/// <summary>
		/// Virtual so subclasses can restyle further axes; the base version updates only the X
		/// axis.
		/// </summary>
		protected virtual void ChangeFont(Font font) {
			InternalXAxis.ChangeFont(font);
		}

		const float VALUEMARGINBUFFER = 24.0f;
		/// <summary>
		/// Labels and the longest text may take at most width / 5.
		/// </summary>
		const float CHART_RATIO = 5.0f;
		const int GLYPHSIZE = 16;

		/// <summary>
		/// Height of "W" in the meter font; 0 until AdjustFontSizeToFit first runs with labels and
		/// a positive width.
		/// </summary>
		int _textHeight = 0;
		/// <summary>
		/// Does nothing with no Y labels or a non-positive width. The new size is the old size
		/// scaled by the smaller of two ratios, row height over text height and width / 5 over text
		/// width.
		/// </summary>
		void AdjustFontSizeToFit(float minFontSize, int width) {
			if ((this.InternalYAxis.LabelCount > 0) && (width > 0)) {

				var maxChartWidth = width / CHART_RATIO;
				var FontName = string.Intern(this.Family.Name);
				var style = this.MeterFont.Style;

				var OldSize = this.MeterFont.Size;
				
				var mostReferencedMetervalue = MeasureLongestValue(MeterFont, out string lonetxt);	
#region AdjustFontToFit
				if (!mostReferencedMetervalue.IsEmpty) {
					// Example: Height 300 and axis Maximum 7.75 give 300 / 12.75, truncated to 23
					// px per row.
					int availableAxisHeight = (int)(base.Height / (this.InternalYAxis.Maximum + 5));// + 5 is there as a buffer.

					var fontHeightSizeRatio = availableAxisHeight / mostReferencedMetervalue.Height;
					var chartWidthRatio = maxChartWidth / mostReferencedMetervalue.Width;
					var bestRatio = Math.Min(fontHeightSizeRatio, chartWidthRatio);
					// Example: old size 9, widest text 80 by 15 px, width 600: ratios 23/15 = 1.53
					// and 120/80 = 1.5, so 9 × 1.5 = 13.5, raised to minFontSize if below and
					// truncated to two decimals.
					float newSize = (int)(Math.Max(OldSize * bestRatio, minFontSize) * 100) / 100.0f; //get two decimal point accuracy
					// Changes of one point or less are ignored, so small resizes do not rebuild
					// the font or reset the axes.
					if (Math.Abs(newSize - OldSize)  > 1 )  {
						UpdateMeterFont(FontName, newSize, style);
					}

					// _textHeight follows the meter font whether or not it was rebuilt, so the
					// value rectangles in DrawGridLines have the text's height.
					mostReferencedMetervalue = TextRenderer.MeasureText("W", MeterFont);
					this._textHeight = (int)Math.Ceiling(mostReferencedMetervalue.Height);
				}
#endregion
			}
		}

		/// <summary>
		/// Candidates are the sample text, every visible bar's Text and every Y-axis label; returns
		/// the widest one's size and sets text to it, keeping the earlier one on ties.
		/// </summary>
		SizeF MeasureLongestValue(Font font, out string text) {
			text = "+99.999 dBV";
			var ls = new List<string>() { text }; //and use a fake value to insure there's a value to use.
			foreach (HBarTrace bar in VisibleTraces) {
				ls.Add(bar.Text);
			}
			ls.AddRange(this.InternalYAxis.Labels.Select(item => item.Text));

			var maxSize = SizeF.Empty;
			foreach (var txt in ls) {
				var txSize = TextRenderer.MeasureText(txt, font);
				if (txSize.Width > maxSize.Width) {
					text = txt;
					maxSize = txSize;
				}
			}
			return maxSize;
		}

		/// <summary>
		/// Forwards the lower and upper permissions to every visible bar.
		/// </summary>
		internal void AllowLimitDrag(bool lower, bool upper) {
			foreach (HBarTrace htr in this.VisibleTraces) {
				htr.AlloweLimitDrag(lower, upper);
			}
		}

		/// Check for Limit line change (drag) and change Cursor to indicate Limits can be changed
		internal override void OnGraphMouseMove(MouseEventArgs e) {
			base.OnGraphMouseMove(e);

			// The hand cursor appears only while the project is unlocked; the first bar with a
			// limit point under the mouse ends the search.
			if(!OmManager.Instance.Statebase.ProjectLocked.Value) {
				foreach(HBarTrace htr in this.VisibleTraces) {
					if(htr.IsLimitPoint(e.Location)) {
						this.Cursor = Cursors.Hand;
						break;
					}
				}
			}

			// Each label under the mouse sets a tooltip of its text and channel warning, so the
			// last hit wins; with no hit the tooltip is cleared.
			bool foundItem = false;
			foreach(var axisLabel in InternalYAxis.Labels) {
				if(axisLabel.HitTest(e.Location)) {
					foundItem = true;
					var sb = new TipBuilder();
					sb.AppendLine(axisLabel.Text);
					sb.AppendLine(axisLabel.GraphChannel.Warning);
					SetToolTip(sb.ToString());
				}
			}
			if(!foundItem) {
				SetToolTip("");
			}

		}

		/// <summary>
		/// Releasing the button always ends a limit drag.
		/// </summary>
		internal override void OnGraphMouseUp(MouseEventArgs e) {
			base.OnGraphMouseUp(e);
			this.DraggingPoint = false;
		}

		/// <summary>
		/// An open toolbox's cursor overrides the default cursor.
		/// </summary>
		protected override Cursor GetCurrentMouseCursor(Cursor proposed) {
			if(limitToolbox == null || limitToolbox.CurrentCursor == null) {
				return base.GetCurrentMouseCursor(proposed);
			}
			return limitToolbox.CurrentCursor;
		}

		/// <summary>
		/// A drag starts only while the project is unlocked and the press lands on a bar's limit
		/// point.
		/// </summary>
		internal override void OnGraphMouseDown(MouseEventArgs e) {
			base.OnGraphMouseDown(e);
			if(!OmManager.Instance.Statebase.ProjectLocked.Value) {
				foreach(HBarTrace htr in this.VisibleTraces) {
					if(htr.IsLimitPoint(e.Location)) {
						this.DraggingPoint = true;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Inside the plot area a bar's ValueRect is hit-tested; right of it, the value rows
		/// recorded by the last DrawGridLines; left of it, the Y-axis label rectangles. Any other
		/// point returns null.
		/// </summary>
		public override Trace GetTraceAtPoint(Point point) {
			if (this.InnerRect.Contains(point)) {
				foreach (HBarTrace t in this.VisibleTraces) {
					if (t.ValueRect.Contains(point)) {
						return t;
					}
				}
				return null;
			}
			else {
				if (point.X >= this.InnerRect.Right) {
					return valueRects.Where(valueRect => valueRect.Item2.Contains(point)).Select(valueRect => valueRect.Item1).FirstOrDefault();
				} else {
					if (point.X <= this.InnerRect.Left) {
						var ch = InternalYAxis.Labels.Where(labelRects => labelRects.DrawingRect.Contains(point)).Select(labelRects => labelRects.GraphChannel).FirstOrDefault();
						return GetTrace(ch);
					} else {
						return null;
					}
				}
			}
		}

		#endregion

		#region Flyouts and dialogs

		/// <summary>
		/// Keeps a single modeless toolbox owned by this control; a second call only focuses it,
		/// and closing it lets the next call create a new one.
		/// </summary>
		internal override void ShowDrawLimitToolbox() {
			if (this.limitToolbox == null) {
				limitToolbox = new MeterLimittoolbox();
				limitToolbox.Initialize(_result, this, _result.SetupContext.UnitReferences.Value);
				limitToolbox.FormClosing += this.limitToolbox_FormClosing;
				limitToolbox.Show(this);
			} else {
				limitToolbox.Focus();
			}
		}

		MeterLimittoolbox limitToolbox;

		/// <summary>
		/// Unhooks, disposes and clears the toolbox so ShowDrawLimitToolbox builds a fresh one.
		/// </summary>
		void limitToolbox_FormClosing(object sender, FormClosingEventArgs e) {
			limitToolbox.FormClosing -= this.limitToolbox_FormClosing;
			limitToolbox.Dispose();
			limitToolbox = null;
		}

		public override void CloseDialogs() {
			base.CloseDialogs();
			if (this.limitToolbox != null) {
				this.limitToolbox.Close();
				this.limitToolbox = null;
			}
		}

		/// <summary>
		/// Modal and disposed on return; passing ShowDrawLimitToolbox lets the dialog open the
		/// toolbox.
		/// </summary>
		internal override void ShowLimitsDialog() {
			using (MeterLimitsDialog limitsDialog = new MeterLimitsDialog(_result, this.ShowDrawLimitToolbox, HelpContextId.UsingLimits_Meter)) {
				limitsDialog.ShowDialog(this);
			}
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// The left and right axes are inverted and span -0.75 to 7.75, so values 0 to 7 fit with a
		/// 0.75 gap at each end. Legend, panning and zoom are off, and margins are in pixels.
		/// </summary>
		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// HorizontalBar
			// 
			this.Aspect.ColorPaletteIndex = 0;
			this.Aspect.SmoothingMode = SmoothingMode.HighSpeed;
			this.Aspect.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.Aspect.View3D = false;
			this.Aspect.ZOffset = 0D;
			this.Aspect.ZoomText = false;
			this.Axes.Bottom.Automatic = false;
			this.Axes.Bottom.AutomaticMaximum = false;
			this.Axes.Bottom.AutomaticMinimum = false;
			this.Axes.Bottom.AxisPen.Visible = false;
			this.Axes.Bottom.Grid.Color = Color.LightGray;
			this.Axes.Bottom.Grid.Transparency = 65;
			this.Axes.Bottom.Grid.Visible = false;
			this.Axes.Bottom.Labels.OnAxis = false;
			this.Axes.Bottom.Labels.Style = AxisLabelStyle.Value;
			this.Axes.Bottom.Labels.ValueFormat = "";
			this.Axes.Bottom.Maximum = 0D;
			this.Axes.Bottom.Minimum = 0D;
			this.Axes.Bottom.MinorTicks.Visible = false;
			this.Axes.Bottom.TickOnLabelsOnly = false;
			this.Axes.Bottom.Ticks.Visible = false;
			this.Axes.Bottom.Title.Visible = false;
			this.Axes.Depth.Automatic = false;
			this.Axes.Depth.AutomaticMaximum = false;
			this.Axes.Depth.AutomaticMinimum = false;
			this.Axes.Depth.AxisPen.Visible = false;
			this.Axes.Depth.Grid.Visible = false;
			this.Axes.Depth.Labels.OnAxis = false;
			this.Axes.Depth.Labels.Style = AxisLabelStyle.None;
			this.Axes.Depth.Maximum = 0D;
			this.Axes.Depth.Minimum = 0D;
			this.Axes.Depth.Ticks.Visible = false;
			this.Axes.Depth.Title.Visible = false;
			this.Axes.DepthTop.Automatic = false;
			this.Axes.DepthTop.AutomaticMaximum = false;
			this.Axes.DepthTop.AutomaticMinimum = false;
			this.Axes.DepthTop.AxisPen.Visible = false;
			this.Axes.DepthTop.Grid.Visible = false;
			this.Axes.DepthTop.Labels.OnAxis = false;
			this.Axes.DepthTop.Labels.Style = AxisLabelStyle.None;
			this.Axes.DepthTop.Maximum = 0D;
			this.Axes.DepthTop.Minimum = 0D;
			this.Axes.DepthTop.Ticks.Visible = false;
			this.Axes.DepthTop.Title.Visible = false;
			this.Axes.Left.Automatic = false;
			this.Axes.Left.AutomaticMaximum = false;
			this.Axes.Left.AutomaticMinimum = false;
			this.Axes.Left.AxisPen.Visible = false;
			this.Axes.Left.Grid.Color = Color.LightGray;
			this.Axes.Left.Grid.Style = DashStyle.Solid;
			this.Axes.Left.Grid.Transparency = 40;
			this.Axes.Left.Grid.Visible = false;
			this.Axes.Left.Inverted = true;
			this.Axes.Left.Labels.OnAxis = false;
			this.Axes.Left.Labels.Separation = 30;
			this.Axes.Left.Labels.Style = AxisLabelStyle.None;
			this.Axes.Left.Labels.ValueFormat = "";
			this.Axes.Left.Maximum = 7.75D;
			this.Axes.Left.Minimum = -0.75D;
			this.Axes.Left.MinorTicks.Visible = false;
			this.Axes.Left.TickOnLabelsOnly = false;
			this.Axes.Left.Ticks.Visible = false;
			this.Axes.Left.Title.Visible = false;
			this.Axes.Right.Automatic = false;
			this.Axes.Right.AutomaticMaximum = false;
			this.Axes.Right.AutomaticMinimum = false;
			this.Axes.Right.AxisPen.Visible = false;
			this.Axes.Right.Grid.Color = Color.LightGray;
			this.Axes.Right.Grid.Style = DashStyle.Solid;
			this.Axes.Right.Grid.Transparency = 40;
			this.Axes.Right.Grid.Visible = false;
			this.Axes.Right.Inverted = true;
			this.Axes.Right.Labels.Align = AxisLabelAlign.Opposite;
			this.Axes.Right.Labels.OnAxis = false;
			this.Axes.Right.Labels.Separation = 30;
			this.Axes.Right.Labels.Style = AxisLabelStyle.None;
			this.Axes.Right.Labels.ValueFormat = "{1,10}";
			this.Axes.Right.Maximum = 7.75D;
			this.Axes.Right.Minimum = -0.75D;
			this.Axes.Right.MinorTicks.Visible = false;
			this.Axes.Right.TickOnLabelsOnly = false;
			this.Axes.Right.Ticks.Visible = false;
			this.Axes.Right.Title.Visible = false;
			this.Axes.Top.Automatic = false;
			this.Axes.Top.AutomaticMaximum = false;
			this.Axes.Top.AutomaticMinimum = false;
			this.Axes.Top.AxisPen.Visible = false;
			this.Axes.Top.Grid.Visible = false;
			this.Axes.Top.Labels.OnAxis = false;
			this.Axes.Top.Labels.Style = AxisLabelStyle.None;
			this.Axes.Top.Maximum = 0D;
			this.Axes.Top.Minimum = 0D;
			this.Axes.Top.Ticks.Visible = false;
			this.Axes.Top.Title.Visible = false;
			this.Axes.Top.Visible = false;
			this.Legend.CheckBoxes = true;
			this.Legend.DividingLines.Style = DashStyle.Dot;
			this.Legend.FontSeriesColor = true;
			this.Legend.LegendStyle = LegendStyles.Series;
			this.Legend.Shadow.Visible = false;
			this.Legend.Symbol.Width = 10;
			this.Legend.TopLeftPos = 5;
			this.Legend.Visible = false;
			this.Panel.Brush.Color = SystemColors.Window;
			this.Panel.Brush.Gradient.Direction = LinearGradientMode.Horizontal;
			this.Panel.Brush.Gradient.EndColor = SystemColors.ControlLight;
			this.Panel.Brush.Gradient.SigmaFocus = 0F;
			this.Panel.Brush.Gradient.SigmaScale = 0F;
			this.Panel.Brush.Gradient.StartColor = SystemColors.ControlLightLight;
			this.Panel.Brush.Gradient.UseMiddle = false;
			this.Panel.Brush.Gradient.Visible = false;
			this.Panel.MarginUnits = PanelMarginUnits.Pixels;
			this.Panning.Allow = ScrollModes.None;
			this.Size = new Size(272, 236);
			this.Walls.Back.Brush.Color = Color.FromArgb(254, 255, 255, 255);
			this.Walls.Back.Brush.Gradient.Visible = false;
			this.Walls.Back.Visible = false;
			this.Walls.Bottom.Visible = false;
			this.Zoom.Allow = false;
			this.ResumeLayout(false);
		}

		#endregion
	}
}
