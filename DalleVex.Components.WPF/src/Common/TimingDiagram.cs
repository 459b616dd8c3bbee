namespace DalleVex.Components.WPF.Common {
	using System;
	using System.Globalization;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using System.Windows.Media;
    using DalleVex.API;
    using FenmeVio.State.Facade;
    using global::FenmeVio.UiModel;

    /**This class produces a visualization of the timing diagram for a PsioBase object.
     */
    internal class TimingDiagram : Canvas {
        /// <summary>
        /// Horizontal pixels per bit, which is the zoom level. The field is set here without
        /// clamping, so its start value must stay inside the 12..300 range that the BitWidth setter
        /// enforces.
        /// </summary>
        private double _bitWidth = 16.0;
        private PsioBaseUiModel _model;
        /// <summary>
        /// Height in pixels of one clock or data row, independent of zoom. Triangles are this tall
        /// with their tip at half height, and data boxes are centred on their line at this height.
        /// </summary>
        private const int OneBit = 16;
        /// <summary>
        /// Triangles span x = 40..46. Labels use 0..40, and the waveforms begin at BitStartX, just
        /// after the triangles.
        /// </summary>
        private const double LabelStartX = 40.0;
        private const double BitStartX = 48.0;
        /// <summary>
        /// This is also the font size of every label, so changing it changes the text size as well
        /// as the zoom limit.
        /// </summary>
        private const double MinBitWidth = 12.0;
        private const double MaxBitWidth = 300.0;

        /// <summary>
        /// Holds the labels and direction triangles, which do not depend on BitWidth. Only its
        /// Drawing is replayed in OnRender, so zooming reuses it and only model changes rebuild it.
        /// It is null until the first Loaded.
        /// </summary>
        private DrawingVisual staticVisual;


        public TimingDiagram() {
            SnapsToDevicePixels = true;
            UseLayoutRounding = true;

            DataContextChanged += OnDataContextChanged;

            //Draw vertical axis labels
            Loaded += delegate {
                DrawStaticVisual();
            };

            // Runs after the handler above, in registration order. If Loaded fires again when the
            // control is re-added to a tree, both are simply rebuilt.
            Loaded += delegate {
                UpdateDiagramSize();
            };
        }

        /** CHecks if the context changed and unregisters events if it is not null
         */
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e) {
            // Unsubscribing here stops the old model from triggering redraws of this diagram.
            PsioBaseUiModel model = e.OldValue as PsioBaseUiModel;
            if (model != null) {
                model.TimingDiagramChange -= OnStateChanged;
                // _model is cleared even when the new context is not a PsioBaseUiModel; OnRender
                // then draws nothing.
                _model = null;
            }

            model = e.NewValue as PsioBaseUiModel;
            if (model != null) {
                model.TimingDiagramChange += OnStateChanged;
                _model = model;
            }

            if (IsLoaded)
                OnStateChanged(this, EventArgs.Empty);
        }

        /** Updates the data diagram.
         */
        private void OnStateChanged(object sender, EventArgs e) {
            //We need to redraw static vis because the hearder will change
            DrawStaticVisual();

            // The size is updated before the redraw so the next render already uses the new
            // ActualWidth.
            UpdateDiagramSize();
            InvalidateVisual();
        }

        /**Uses a DrawingVisual to draw the static labels and triangles for the BitClock and Frame.
         * Everytime the BitClk or Frame changes, the visual should be updated and invalidated.
         * This prevents extra draw calls if the diagram is panning and zooming.
         */
        private void DrawStaticVisual() {
            staticVisual = new DrawingVisual();
            using (DrawingContext dc = staticVisual.RenderOpen()) {
                DrawTrianglesStatic(dc);
                DrawLabel(dc, "Frame", 2, 18);
                DrawLabel(dc, "Bitclk", 2, 0);
            }
        }

        /// <summary>
        /// Draw order decides overlap: clocks and data boxes first, then the translucent area of
        /// interest over the boxes, then text, with the static visual on top. The draw helpers read
        /// _model without checking and rely on the null check here.
        /// </summary>
        protected override void OnRender(DrawingContext dc) {
            if (_model == null) {
                return;
            }

            DrawBitClock(dc);
            DrawFrameClock(dc);
            DrawDataLine(dc);

            //Order matters for highlighting data under Area Of Interest
            DrawAreaOfInterest(dc);
            DrawDataLineLabels(dc);
            DrawDataLabels(dc);

            if (staticVisual != null)
                dc.DrawDrawing(staticVisual.Drawing);
        }

        /** This method updates the width of the diagram so that there is extra space after
         * the column for bit depth labels.
         */
        public void UpdateDiagramSize() {
            if (_model == null) {
                return;
            }

            int numDataLines = _model.NumChsPerDataLineSetting.Value;
            int wordWidth = _model.WordWidthSetting.Value;

            //the minimum reasonable width is the defined area for the labels and triangles
            //plus the width of the final seciton of data
            double minWidth = 80.0;
            // Room for one line's channels: channels per line × word width bits × pixels per bit,
            // plus 80 px for labels and triangles, never less than 800. Example: 2 channels of 32
            // bits at 16 px gives 1024 + 80 = 1104 px. 2 channels of 16 bits at 12 px gives 464,
            // so 800 is used.
            double maxDataWidth = numDataLines * wordWidth * BitWidth;

            double defaultMinWidth = 800.0;
            this.Width = Math.Max(minWidth + maxDataWidth, defaultMinWidth);
            InvalidateVisual();
        }

        //Check if Ins are rising edge data outside ins
        private bool AreInsRisingEdge() {
            if (_model.BitClockEdgeSyncInsSetting.Value == BitClockEdgeSync.RisingEdge)
                return true;
            return false;
        }

        //Check if Outs are rising edge data
        private bool AreOutsRisingEdge() {
            if (_model.BitClockEdgeSyncOutsSetting.Value == BitClockEdgeSync.RisingEdge)
                return true;
            return false;
        }

        /// <summary>
        /// Triangles point right for output and left for input. Each is 6 px wide and OneBit tall.
        /// </summary>
        private void DrawTrianglesStatic(DrawingContext dc) {
            if (_model == null) //null model
                return;

            double xCoord = LabelStartX;

            Pen armedPen = new Pen(Brushes.Black, 1.0);
            armedPen.Freeze();

            //Bit clock triangle first
            StreamGeometry streamGeometry = new StreamGeometry();
            using (StreamGeometryContext geometryContext = streamGeometry.Open()) {
                if (_model.BitClkAndFrameDir.Value == BitClockAndFrameDir.Output) {
                    geometryContext.BeginFigure(new Point(xCoord, 0), true, true);
                    geometryContext.LineTo(new Point(xCoord + 6, 8), true, false);
                    geometryContext.LineTo(new Point(xCoord, OneBit), true, false);
                }
                else {
                    geometryContext.BeginFigure(new Point(xCoord + 6, 0), true, true);
                    geometryContext.LineTo(new Point(xCoord, 8), true, false);
                    geometryContext.LineTo(new Point(xCoord + 6, OneBit), true, false);
                }
            }

            streamGeometry.Freeze();
            dc.DrawGeometry(Brushes.Black, armedPen, streamGeometry);

            //Frame triangle second.
            dc.PushTransform(new TranslateTransform(0, 22));
            dc.DrawGeometry(Brushes.Black, armedPen, streamGeometry);
            dc.Pop();

            //Draw the data lines
            int yOffsetTriangle = 52;
            for (int i = 0; i < _model.NumDataLinesSetting.Value; i++) {
                StreamGeometry streamGeometry2 = new StreamGeometry();
                using (StreamGeometryContext geometryContext = streamGeometry2.Open()) {
                    //the direction does not matter for IN or OUT
                    if (_model.type == typeof(PsioRxUiModel)) {
                        geometryContext.BeginFigure(new Point(xCoord + 6, yOffsetTriangle), true, true);
                        geometryContext.LineTo(new Point(xCoord, yOffsetTriangle + 8), true, false);
                        geometryContext.LineTo(new Point(xCoord + 6, yOffsetTriangle + OneBit), true, false);
                    }
                    else {
                        geometryContext.BeginFigure(new Point(xCoord, yOffsetTriangle), true, true);
                        geometryContext.LineTo(new Point(xCoord + 6, yOffsetTriangle + 8), true, false);
                        geometryContext.LineTo(new Point(xCoord, yOffsetTriangle + OneBit), true, false);
                    }
                }

                streamGeometry2.Freeze();
                dc.DrawGeometry(Brushes.Black, armedPen, streamGeometry2);
                yOffsetTriangle += 20;
            }
        }

        /**Draws a rectangle corresponding to the current area of interest bits but doesn't apply it. */
        private void DrawAreaOfInterest(DrawingContext dc) {
            //Mark the first as the area of interest
            double xPos = GetFirstDataBitX();
            // A height of 50 plus 20 per data line covers both clocks and every data box. The last
            // box ends at 48 + 20n, for example 88 for two lines against a rectangle height of 90.
            int numDataLines = _model.NumDataLinesSetting.Value;

            Rect rect = new Rect(xPos, 0, BitWidth, 50 + 20 * numDataLines);
            Pen dataPen = new Pen(Brushes.Blue, 1.0);
            dataPen.DashStyle = DashStyles.Dash;
            dataPen.Freeze();

            // Brushes.Blue is frozen, so it must be cloned before Opacity can be set.
            var transparentBrush = Brushes.Blue.Clone();
            transparentBrush.Opacity = 0.1;
            transparentBrush.Freeze();

            dc.DrawGeometry(transparentBrush, dataPen, new RectangleGeometry(rect, 2.0, 2.0));
        }


        /// <summary>
        /// Draws the data lines at y = 60, 80, ... and one box per channel, centred on its line and
        /// OneBit tall.
        /// </summary>
        private void DrawDataLine(DrawingContext dc) {
            int numDataLines = _model.NumDataLinesSetting.Value;
            int yOffset = 60; //First line offset

            Pen dataPen = new Pen(Brushes.Black, 1.0);
            dataPen.Freeze();

            for (int i = 0; i < numDataLines; i++) {
                dc.DrawLine(dataPen, new Point(BitStartX, yOffset), new Point(ActualWidth, yOffset));
                yOffset += 20;
            }


            //Draw rectangles for each data chunk
            int traceColorsDrawn = 0;
            yOffset = 60;
            for (int i = 0; i < numDataLines; i++) {
                int numChsPerDataLine = _model.NumChsPerDataLineSetting.Value;

                //keep track of width for each data chunk so we don't overlap
                double xPos = GetFirstDataBitX();

                for (int j = 0; j < numChsPerDataLine; j++) {
                    //Calculate width to draw
                    double rectWidth = _model.BitDepthSetting.Value * BitWidth;


                    //Create pen and brush combo for this chunk
                    System.Drawing.Color color = FenmeVio.State.Facade.OmManager.Instance.Statebase.TraceStyleList.GetColor(traceColorsDrawn);
                    Pen rectPen = new Pen(ColorToBrush(color), 1.0);
                    rectPen.Freeze();

                    // The fill, the outline and the label in DrawDataLabels all use trace colour
                    // index traceColorsDrawn, so they match per channel.
                    var gradientBrush = GetGradientBrush(traceColorsDrawn);
                    gradientBrush.Freeze();


                    if (_model.type == typeof(PsioRxUiModel)) {
                        //Midway point data in marker
                        dc.DrawLine(rectPen, new Point(xPos + BitWidth / 2.0, yOffset - OneBit / 2.0),
                            new Point(xPos + BitWidth / 2.0, yOffset + OneBit / 2.0));

                        // For receive models, a second box half a bit longer sits behind the main
                        // box and leaves a half-bit tail after it.
                        Rect rect1 = new Rect(xPos, yOffset - OneBit / 2.0, rectWidth + BitWidth / 2, OneBit);
                        //Render in background so the data marker does not overlay the box
                        dc.DrawGeometry(Brushes.White, null, new RectangleGeometry(rect1, 2.0, 2.0));

                        //Data rect for In
                        dc.DrawGeometry(gradientBrush, rectPen, new RectangleGeometry(rect1, 2.0, 2.0));
                    }

                    Rect rect = new Rect(xPos, yOffset - OneBit / 2.0, rectWidth, OneBit);
                    //Render in background so the data marker does not overlay the box
                    dc.DrawGeometry(Brushes.White, null, new RectangleGeometry(rect, 2.0, 2.0));

                    //Data rect
                    dc.DrawGeometry(gradientBrush, rectPen, new RectangleGeometry(rect, 2.0, 2.0));

                    if (_model.type == typeof(PsioRxUiModel)) {
                        double xPos1 = xPos + BitWidth / 2;

                        int yPos1 = yOffset - 9;
                        int yPos2 = yOffset + OneBit / 2;

                        double offsetX = 2.0;
                        double offsetY = 2.0;

                        // Draws a bracket at the middle of the first bit, from just above the box
                        // top to its bottom edge, with 2 px hooks at both ends. It is drawn after
                        // the boxes so it stays visible.
                        StreamGeometry sg = new StreamGeometry();
                        using (StreamGeometryContext ctx = sg.Open()) {
                            ctx.BeginFigure(new Point(xPos1, yPos1), false, false);

                            ctx.BezierTo(new Point(xPos1 + offsetX, yPos1),
                                new Point(xPos1 + offsetX, yPos1 + offsetY), new Point(xPos1, yPos1 + offsetY), true,
                                false);

                            ctx.LineTo(new Point(xPos1, yPos2 - offsetY)
                                , true, false);

                            ctx.BezierTo(new Point(xPos1 + offsetX, yPos2 - offsetY),
                                new Point(xPos1 + offsetX, yPos2), new Point(xPos1, yPos2), true, false);
                        }

                        dc.DrawGeometry(null, rectPen, sg);
                    }

                    xPos += _model.WordWidthSetting.Value * BitWidth;
                    traceColorsDrawn++;
                }

                yOffset += 20; //next line is 20px below
            }
        }


        private SolidColorBrush ColorToBrush(System.Drawing.Color drawingColor) {
            return new SolidColorBrush(
                System.Windows.Media.Color.FromArgb(drawingColor.A, drawingColor.R, drawingColor.G, drawingColor.B));
        }

        private System.Windows.Media.Color GetChannelColors(int i) {
            System.Drawing.Color color = FenmeVio.State.Facade.OmManager.Instance.Statebase.TraceStyleList.GetColor(i);
            return System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        /// <summary>
        /// A vertical fade from the channel colour at the bottom to white at the top, at half
        /// opacity. The caller freezes it.
        /// </summary>
        private GradientBrush GetGradientBrush(int i) {
            var color = GetChannelColors(i);

            return new LinearGradientBrush {
                StartPoint = new Point(0.5, 1),
                EndPoint = new Point(0.5, 0),
                Opacity = .5,
                GradientStops = new GradientStopCollection
                {
                    new GradientStop(System.Windows.Media.Colors.White, 1),
                    new GradientStop(color, 0)
                }
            };
        }

        /** Draws a clock. Each polygon should be a literal copy of each other unless there's a
         * bug in the math. This is the logic for drawing the clocks as polygons.
         */
        private void DrawFrameClock(DrawingContext dc) {
            if (_model == null) //null model
                return;

            // Low level of the frame clock. The pulse rises 8 px to y = 22, inside the frame row.
            int yOffset = 30;

            //Because Bit Clock is always in stereo mode, if its an input, frame/word is  output.
            bool bitClockInsRisingEdge = _model.BitClkAndFrameDir.Value == BitClockAndFrameDir.Input
                ? AreInsRisingEdge()
                : AreOutsRisingEdge();

            //The direction changes the shape of the drawn output.
            double currentPos = BitStartX + BitWidth;
            // The pulse starts one bit after BitStartX, or half a bit later when that edge is not
            // rising. Example at 16 px: 64 when rising, otherwise 72.
            if (!bitClockInsRisingEdge)
                currentPos += HalfBit;

            double widthToDraw = CalculateFrameWidth();

            Pen framePen = new Pen(Brushes.Black, 1.0);
            framePen.Freeze();

            StreamGeometry streamGeometry = new StreamGeometry();
            using (StreamGeometryContext geometryContext = streamGeometry.Open()) {
                geometryContext.BeginFigure(new Point(LabelStartX, yOffset), false, false);
                // Each edge ramps over 2 px. Example with 16 px bits, 50 % duty and a rising edge:
                // up from 64 to 66, high until 82, back down at 84.
                geometryContext.LineTo(new Point(currentPos, yOffset), true, false);

                //Low portion then up
                geometryContext.LineTo(new Point(currentPos + 2, yOffset - 8), true, false);

                geometryContext.LineTo(new Point(currentPos + 2 + widthToDraw, yOffset - 8), true, false);
                geometryContext.LineTo(new Point(currentPos + 2 + widthToDraw + 2, yOffset), true, false);

                //Continue to end
                geometryContext.LineTo(new Point(ActualWidth, yOffset), true, false);

                //AES3 is always rising edge data, so add a second point here.
                if (_model.BitClkAndFrameDir.Value == BitClockAndFrameDir.Input) {
                    // For the input direction, a second full waveform is drawn half a bit later
                    // and overlaps the first.
                    double secondPos = currentPos + HalfBit;

                    //New Copy of Original
                    //Figure for secondary
                    geometryContext.BeginFigure(new Point(LabelStartX, yOffset), false, false);

                    geometryContext.LineTo(new Point(secondPos, yOffset), true, false);

                    //Low portion then up
                    geometryContext.LineTo(new Point(secondPos + 2, yOffset - 8), true, false);

                    geometryContext.LineTo(new Point(secondPos + 2 + widthToDraw, yOffset - 8), true, false);
                    geometryContext.LineTo(new Point(secondPos + 2 + widthToDraw + 2, yOffset), true, false);

                    //Continue to end
                    geometryContext.LineTo(new Point(ActualWidth, yOffset), true, false);
                }
            }

            streamGeometry.Freeze();

            if (_model.FrameInvert.Value) {
                // Mirrors the waveform about the low level y = 30, so the pulse dips to 38 instead
                // of rising to 22.
                dc.PushTransform(new ScaleTransform(1.0, -1.0) { CenterY = yOffset });
                dc.DrawGeometry(null, framePen, streamGeometry);
                dc.Pop();
            }
            else {
                dc.DrawGeometry(null, framePen, streamGeometry);
            }
        }

        /**Draws text.
         */
        private static void DrawLabel(DrawingContext dc, string text, int x, int y) {
            // The text's top-left corner is at (x, y).
            FormattedText tbm = new FormattedText(
                text,
                CultureInfo.InvariantCulture,
                FlowDirection.LeftToRight,
                new Typeface("Segoe UI"),
                MinBitWidth,
                Brushes.Black,
                1.0);

            dc.DrawText(tbm, new Point(x, y));
        }

        /** Draws the data labels for each data line above the first Line.
         */
        private void DrawDataLabels(DrawingContext dc) {
            if (_model == null)
                return;

            int numDataLines = _model.NumDataLinesSetting.Value;
            int yOffset = 60;//First line offset

            //Draw labels
            int traceColorsDrawn = 0;

            for (int i = 0; i < numDataLines; i++) {
                //Needed to center
                double startOffset = 0.0;

                int numChsPerDataLine = _model.NumChsPerDataLineSetting.Value;

                //Calculate width to draw
                double chunkWidth = _model.BitDepthSetting.Value * BitWidth;
                for (int j = 0; j < numChsPerDataLine; j++) {
                    System.Drawing.Color color = FenmeVio.State.Facade.OmManager.Instance.Statebase.TraceStyleList.GetColor(traceColorsDrawn);
                    SolidColorBrush colorBrush = ColorToBrush(color);

                    double startXPos = GetFirstDataBitX() + startOffset;
                    double endXPos = startXPos + chunkWidth;

                    // Centre of the box, which spans BitDepth bits from this channel's first data
                    // bit.
                    double pixelMiddle = (startXPos + endXPos) * 0.5;

                    /** Chunk label Ch i
                     * This simply centers the label
                     */
                    FormattedText chText = new FormattedText(
                        $"Ch {traceColorsDrawn + 1}",
                        CultureInfo.InvariantCulture,
                        FlowDirection.LeftToRight,
                        new Typeface("Segoe UI"),
                        MinBitWidth,
                        colorBrush,
                        1.0);

                    dc.DrawText(chText, new Point(pixelMiddle - chText.Width * 0.5, yOffset - 8.0));

                    /**Draw LSB MSB
                     */
                    double msbTextPos = startXPos + BitWidth + 8.0;
                    double lsbTextPos = endXPos - 8.0 - 24.0;
                    // LSB-first order swaps the two positions.
                    if (!_model.IsMsbFirstSetting.Value) {
                        //Swap endianness
                        double tmp = lsbTextPos;
                        lsbTextPos = msbTextPos;
                        msbTextPos = tmp;
                    }

                    FormattedText msbText = new FormattedText(
                        "MSB",
                        CultureInfo.InvariantCulture,
                        FlowDirection.LeftToRight,
                        new Typeface("Segoe UI"),
                        MinBitWidth,
                        colorBrush,
                        1.0);

                    FormattedText lsbText = new FormattedText(
                        "LSB",
                        CultureInfo.InvariantCulture,
                        FlowDirection.LeftToRight,
                        new Typeface("Segoe UI"),
                        MinBitWidth,
                        colorBrush,
                        1.0);

                    dc.DrawText(msbText, new Point(msbTextPos, yOffset - 8.0));
                    dc.DrawText(lsbText, new Point(lsbTextPos, yOffset - 8.0));

                    //OFfset to next output container
                    startOffset += _model.WordWidthSetting.Value * BitWidth;
                    traceColorsDrawn++;
                }

                yOffset += 20;
            }
        }

        /**Takes consideration for mouse wheel and its relation to the ended start xpos
           + 1 bit width
         */
        private double GetFirstDataBitX() {
            // The first data bit is one bit after BitStartX. It moves half a bit when the input
            // edge is not rising (back for output direction, forward for input), then the frame
            // shift delays it. Example at 16 px with a rising edge and a one-bit shift: 48 + 16 +
            // 16 = 80.
            double xPos = BitStartX + BitWidth;

            //Push the start into the second half of the bit. This is also true for getting
            //rising edge data types.
            if (!AreInsRisingEdge())
            {
                if (_model.BitClkAndFrameDir.Value == BitClockAndFrameDir.Output)
                    xPos -= HalfBit;
                else
                    xPos += HalfBit;
            }

            if (_model.FrameShiftSetting.Value == FrameShift.OneBit) {
                xPos += BitWidth;
            }
            else if (_model.FrameShiftSetting.Value == FrameShift.UserDefined) {
                // A user-defined shift delays by FrameDelay bits; any other shift setting adds
                // nothing.
                xPos += _model.FrameDelay.Value * BitWidth;
            }

            return xPos;
        }

        /**Labels the two rows with data1, data2, etc.
         */
        private void DrawDataLineLabels(DrawingContext dc) {
            int numDataLines = _model.NumDataLinesSetting.Value;
            int yOffset = 60;

            for (int i = 0; i < numDataLines; i++) {
                FormattedText tbm = new FormattedText(
                    $"Data{i + 1}",
                    CultureInfo.InvariantCulture,
                    FlowDirection.LeftToRight,
                    new Typeface("Segoe UI"),
                    MinBitWidth,
                    Brushes.Black,
                    1.0);

                // Labels sit in the left margin, 10 px above their line so the text straddles it.
                dc.DrawText(tbm, new Point(2, yOffset - 10));

                yOffset += 20;
            }
        }

        private double CalculateFrameWidth() {
            if (_model.FrameDutyCycleSetting.Value == FrameDutyCycle.Width50Percent) {
                //bit width
                return BitWidth;
            }
            else if (_model.FrameDutyCycleSetting.Value == FrameDutyCycle.NumActiveDataBits) {
                // Half of one line's bits: channels × word width ÷ 2. The ushort cast drops the
                // fraction, so 3 channels of 25 bits give 37.5, drawn as 37 bits.
                double numDataBits = _model.NumChsPerDataLineSetting.Value * _model.WordWidthSetting.Value * 0.5;
                return (ushort) numDataBits * BitWidth;
            }
            else {
                // Any other duty cycle draws FrameDutyCycleNumBitsSetting bits.
                return _model.FrameDutyCycleNumBitsSetting.Value * BitWidth;
            }
        }

        /** Takes the current bit clock and draws it at the specified bit width.
         */
        private void DrawBitClock(DrawingContext dc) {
            //StreamGeometry faster than pathgeometry for direct rendering
            Pen bitclkPen = new Pen(Brushes.Black, 1.0);
            bitclkPen.Freeze();

            StreamGeometry streamGeometry = new StreamGeometry();
            using (StreamGeometryContext geometryContext = streamGeometry.Open()) {
                // One period: high for the first half bit, low for the second, and back high at
                // BitWidth so the next copy joins it without a gap.
                geometryContext.BeginFigure(new Point(0, 0), false, false);

                //High portion
                geometryContext.LineTo(new Point(HalfBit, 0), true, false);
                //Low portion up
                geometryContext.LineTo(new Point(HalfBit, 8), true, false);

                //Rstart and end at low state so it is repeatable
                geometryContext.LineTo(new Point(BitWidth, 8), true, false);
                geometryContext.LineTo(new Point(BitWidth, 0), true, false);
            }

            streamGeometry.Freeze();

            //Forward iterate to draw pattern
            GeometryDrawing gD = new GeometryDrawing(null, bitclkPen, streamGeometry);
            // Stamps one period every BitWidth from BitStartX to the right edge, about
            // (ActualWidth − 48) / BitWidth copies; MinBitWidth bounds that count. Nothing is
            // drawn while ActualWidth is still 0.
            for (double bitLocX = BitStartX; bitLocX < ActualWidth; bitLocX += BitWidth) {
                //doing this due to limitation in wpf drawing context about no drawing w/ 1 argument
                dc.PushTransform(new TranslateTransform(bitLocX, 0));
                dc.DrawDrawing(gD);
                dc.Pop();
            }
        }

        private double HalfBit {
            get { return BitWidth * 0.5; }
        }

        public double BitWidth {
            get => _bitWidth;
            set {
                // Clamped to 12..300 px, so 5 becomes 12 and 400 becomes 300. InvalidateVisual is
                // still needed when no model is set, because UpdateDiagramSize then returns early.
                _bitWidth = Math.Max(MinBitWidth, Math.Min(MaxBitWidth, value));
                UpdateDiagramSize();
                InvalidateVisual();
            }
        }

        protected override void OnMouseWheel(MouseWheelEventArgs e) {
            // The factors 1.1 and 0.9 are not inverses: 16 × 1.1 × 0.9 = 15.84, so zooming in and
            // back out drifts.
            double delta = e.Delta > 0 ? 1.1 : 0.9;
            BitWidth *= delta;
            // Handled, so ancestors such as a ScrollViewer do not also act on the wheel event.
            e.Handled = true;
        }
    }
}
