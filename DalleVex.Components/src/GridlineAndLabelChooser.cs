using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DalleVex.Core;

namespace DalleVex.Components
{
    /// <summary>
    /// Helper class for determining where gridlines and axis labels should be placed on the
    /// plotter axes and how dense they should be to prevent visual overlaps.
    /// </summary>
    public class GridlineAndLabelChooser
    {
        /// <summary>
        /// This method takes in an axis (whose endpoints are x1 and x2, in logical units) and determines where gridlines and labels
        /// should be placed. It assigns the location of gridlines and labels to the 'locs' array and whether or not each should be
        /// a full label rather than a gridline to the 'labelFlags' array.
        /// </summary>
        /// <param name="x1">one end of the axis, in logical units</param>
        /// <param name="x2">the other end of the axis, in logical units</param>
        /// <param name="numPixels">the size of the axis, in pixels</param>
        /// <param name="overlapTest">a function to test if two axis values would be too closely spaced to be legible</param>
        /// <param name="isLog">true if the plotter axis is supposed to be logarithmic rather than linear</param>
        /// <param name="locs">output parameter to be filled in with the locations of gridlines and labels</param>
        /// <param name="labelFlags">output parameter to be filled in with whether or not the corresponding item in locs should have actual text rendered or just a gridline</param>
        public static void AssignGridlinesAndLabels(double x1, double x2, int numPixels, OverlapTesterDelegate overlapTest, bool isLog, out PseudoBaseTenFloat[] locs, out bool[] labelFlags)
        {
            // A non-positive pixel size yields empty arrays and does not call the overlap test.
            if (numPixels <= 0)
            {
                locs = new PseudoBaseTenFloat[0];
                labelFlags = new bool[0];
                return;
            }

            if (isLog)
            {
                AssignLogGridlinesAndLabels(x1, x2, numPixels, overlapTest, out locs, out labelFlags);
            }
            else
            {
                AssignLinearGridlinesAndLabels(x1, x2, numPixels, overlapTest, out locs, out labelFlags);
            }
        }

        /// <summary>
        /// Computes the minimum number of pixels that should separate gridlines and labels on an axis.
        /// We always want a bit of padding between gridlines to avoid undue eye strain, and we want some
        /// padding on especially large axes just for clarity.
        /// </summary>
        /// <param name="axisSize">the size, in pixels, of an axis or plot</param>
        /// <returns>the minimal number of pixels separating grid spacings on the axis</returns>
        private static double MinimumSeparation(double axisSize) 
        {
            // The separation is at least 10 pixels, and one twentieth of the axis once the axis is
            // longer than 200 pixels. For example, 800 pixels gives 40.
            return Math.Max(10, axisSize / 20);
        }

        /// <summary>
        /// This method takes in a linear axis (whose endpoints are x1 and x2, in logical units) and determines where gridlines and labels
        /// should be placed. It assigns the location of gridlines and labels to the 'locs' array and whether or not each should be
        /// a full label rather than a gridline to the 'labelFlags' array.
        /// </summary>
        /// <param name="x1">one end of the axis, in logical units</param>
        /// <param name="x2">the other end of the axis, in logical units</param>
        /// <param name="numPixels">the size of the axis, in pixels</param>
        /// <param name="overlapTest">a function to test if two axis values would be too closely spaced to be legible</param>
        /// <param name="locs">output parameter to be filled in with the locations of gridlines and labels</param>
        /// <param name="labelFlags">output parameter to be filled in with whether or not the corresponding item in locs should have actual text rendered or just a gridline</param>
        private static void AssignLinearGridlinesAndLabels(double x1, double x2, int numPixels, OverlapTesterDelegate overlapTest, out PseudoBaseTenFloat[] locs, out bool[] labelFlags)
        {
            // Axis has zero length. Just call it good.
            double dataDistance = x2 - x1;
            // The spacing search divides by this distance, so a zero-length axis returns a single
            // labelled point instead.
            if (dataDistance == 0)
            {
                locs = new PseudoBaseTenFloat[] { new PseudoBaseTenFloat(x1, 4) };
                labelFlags = new bool[] { true };
                return;
            }

            LinearGridSpacing spacing = ChooseLinearGridSpacing(dataDistance, numPixels);

            // Heuristic to check for overcrowded labelling schemes by checking for the smallest value of mantissa
            // that doesn't cause overlapping gridlines

            long potentialMantissa = spacing.Mantissa;
            bool spaceForLabels = false;
            // This walks the label spacings from fine to coarse and keeps the first one whose
            // labels do not overlap. It stops early once even labelling at that spacing would
            // leave fewer than two labels on the axis. Only the mantissa changes; every candidate
            // shares spacing.Exponent, so each label line is also a gridline.
            foreach (long labelSpacingMantissa in spacing.LabelSpacings)
            {
                if (!LinearOverlapTest(x1, x2, overlapTest, new PseudoBaseTenFloat(potentialMantissa, spacing.Exponent)))
                {
                    break;
                }
                else if (2 * labelSpacingMantissa * spacing.TenToTheExponent > dataDistance)
                {// Even if we place a label every gridline there still won't be space, so just give up and waste space.
                    spaceForLabels = true;
                    break;
                }
                else
                {
                    potentialMantissa = labelSpacingMantissa;
                }
            }

            // These values start out looking like doubles (e.g., 12.4) because mantissa and exponent are broken out separately
            long potentialI = (long)Math.Ceiling(x1 / spacing.Value) * spacing.Mantissa;
            long finalI = (long)Math.Floor(x2 / spacing.Value) * spacing.Mantissa;
            long arraySize = (finalI - potentialI) / spacing.Mantissa + 1;

            locs = new PseudoBaseTenFloat[arraySize];
            labelFlags = new bool[arraySize];
            // This is a simple integer log10
            long pow = 1;
            int numDigitsPow = 0;
            // This counts the trailing decimal zeros of potentialMantissa. For 50, pow ends at 10
            // and numDigitsPow at 1. It lets each label be stored with a reduced mantissa and a
            // raised exponent.
            while (potentialMantissa / pow % 10 == 0)
            {
                pow *= 10;
                numDigitsPow++;
            }

            int firstLabelIndex = -1;
            int lastLabelIndex = -1;
            // This loop generates the actual locations of the gridlines and labels
            for (int i = 0; i < arraySize; i++)
            {
                long val = potentialI + spacing.Mantissa * i;

                // We need to emit a label at this location
                if (val % potentialMantissa == 0)
                {
                    if (firstLabelIndex == -1)
                    {
                        firstLabelIndex = i;
                    }
                    lastLabelIndex = i;

                    labelFlags[i] = !spaceForLabels;
                    // This stores the same value in reduced form. For val = 100 at exponent -2
                    // with pow = 10, it becomes 10 x 10^-1, which is still 1.0.
                    locs[i] = new PseudoBaseTenFloat(val / pow, spacing.Exponent + numDigitsPow);
                }
                else
                {
                    locs[i] = new PseudoBaseTenFloat(val, spacing.Exponent);
                }
            }

            if (spaceForLabels)
            {
                // These indices are set inside the loop only when some gridline is a multiple of
                // potentialMantissa, so this relies on at least one such line existing.
                labelFlags[firstLabelIndex] = true;
                labelFlags[lastLabelIndex] = true;
            }
        }

        /// <summary>
        /// This method attempts spaces out linear gridlines and labels evenly along an axis.
        /// It uses the lowest possible level of gridlines that still leave sufficient spacing between
        /// the lines.
        /// </summary>
        /// <param name="axisSpan">the distance between the start and end of the axis, in axis units</param>
        /// <param name="axisSize">the size of the plot area, in pixels</param>
        /// <returns>a gridline spacing level</returns>
        private static LinearGridSpacing ChooseLinearGridSpacing(double axisSpan, double axisSize)
        {
            double unitsPerPixel = axisSpan / axisSize;

            // compute minimum separation in axis units between gridlines
            IEnumerable<LinearGridSpacing> potentialSpacings = ComputeCandidateSpacings(unitsPerPixel * MinimumSeparation(axisSize));
            using (IEnumerator<LinearGridSpacing> spacingEnumerator = potentialSpacings.GetEnumerator())
            {
                // find the smallest grid spacing that is less than half the size of the axis, so that we have at least two gridlines
                LinearGridSpacing spacing;
                // Candidates come from largest to smallest. This skips any candidate that would
                // fit fewer than two gridlines in the span. The enumeration is infinite, so
                // MoveNext never runs out.
                do
                {
                    spacingEnumerator.MoveNext();
                    spacing = spacingEnumerator.Current;
                } while (2 * spacing.Value > axisSpan);

                // find the smallest grid spacing that is less than the minimum size in axis units
                while (true)
                {
                    spacingEnumerator.MoveNext();
                    // This returns the last candidate that is still no smaller than the minimum
                    // separation in axis units. For a span of 100 over 400 pixels, the minimum is
                    // 0.25 * Max(10, 20) = 5 units. The candidates run 10, 5, 2.5 and so on, so
                    // the method returns 5.
                    if (spacingEnumerator.Current.Value < unitsPerPixel * MinimumSeparation(axisSize))
                    {
                        return spacing;
                    }
                    else
                    {
                        spacing = spacingEnumerator.Current;
                    }
                }
            }
        }


        /// <summary>
        /// This class simply holds a value that represents gridline spacing, but
        /// the value is never actually eager-evaluated for this class, and we want to keep the
        /// ingredients used to compute it, so we can properly place and label gridlines.
        /// </summary>
        private class LinearGridSpacing : PseudoBaseTenFloat
        { 
            public LinearGridSpacing(long mantissa, int exponent) : base(mantissa, exponent) { }

            /// <summary>
            /// This property contains an enumeration of the mantissas of potential gridline
            /// spacings that would all be aligned with the given spacing, and are generally
            /// nicer looking (i.e., are divisible by or divide our spacing evenly). Generally
            /// this corresponds to [2, 5, 10] x 10^k for some constant k that can be multiplied
            /// into every value in the constant, so -- e.g. for 20 == 2 x 10 -- the
            /// values in [2, 5, 10] are the ones to be multiplied by 10.
            /// </summary>
            public IEnumerable<long> LabelSpacings
            {
                // Each value yielded is a coarser mantissa at the same exponent that is a multiple
                // of the current Mantissa, so labels fall on existing gridlines. The sequence
                // never ends, so callers must stop enumerating it themselves.
                get
                {
                    long multiplier;
                    switch (Mantissa)
                    {
                        case 10:
                            yield return 20;
                            yield return 50;
                            multiplier = 10;
                            break;
                        case 20:
                            yield return 40;
                            yield return 100;
                            yield return 200;
                            yield return 500;
                            multiplier = 100;
                            break;
                        case 25:
                            yield return 50;
                            multiplier = 10;
                            break;
                        case 50:
                            multiplier = 10;
                            break;
                        // Mantissas other than 10, 20, 25 and 50 step through 2x, 5x and 10x of
                        // themselves. This branch never reaches the shared loop below.
                        default:
                            multiplier = Mantissa;

                            while (true)
                            {
                                yield return 2 * multiplier;
                                yield return 5 * multiplier;
                                multiplier *= 10;
                                yield return multiplier;
                            }
                    }

                    // After a first step, the named cases continue with 10, 20, 25 and 50 times a
                    // growing power of ten. For Mantissa 25, this gives 50, 100, 200, 250, 500 and
                    // so on.
                    while (true)
                    {
                        yield return 10 * multiplier;
                        yield return 20 * multiplier;
                        yield return 25 * multiplier;
                        yield return 50 * multiplier;
                        multiplier *= 10;
                    }

                }
            }
        }

        /// <summary>
        /// This method takes in a minimum gridline size and then produces an infinite, decreasing enumeration of
        /// candidate gridline spacings whose mantissas are 10, 50, 25 and 20 times a power of ten, starting at the
        /// smallest power of ten that is at least the given size. The corresponding LinearGridSpacing object can be
        /// asked for its LabelSpacings enumerable to get the label spacings that are aligned with it.
        /// </summary>
        /// <param name="minStartingPoint">the distance between two adjacent lines such that all lower levels will overlap</param>
        /// <returns>an infinite enumeration of decreasing candidate spacings</returns>
        private static IEnumerable<LinearGridSpacing> ComputeCandidateSpacings(double minStartingPoint)
        {
            // For a minimum of 5 units, startingExponent is 1, so the first candidate is 10 x 10^0
            // = 10. It is followed by 5, 2.5, 2, 1, 0.5 and so on.
            int startingExponent = (int)Math.Ceiling(Math.Log10(minStartingPoint));

            // A mantissa of 10 with one exponent less starts at the smallest power of ten that is at least the minimum
            int exponent = startingExponent - 1;

            while (true)
            {
                yield return new LinearGridSpacing(10, exponent);
                exponent--;
                yield return new LinearGridSpacing(50, exponent);
                yield return new LinearGridSpacing(25, exponent);
                yield return new LinearGridSpacing(20, exponent);
            }
        }

        /// <summary>
        /// This helper method takes in a linear axis and a grid spacing, and uses a an overlapTest method to determine whether
        /// the given spacing induces overlapping lines on the chart.
        /// </summary>
        /// <param name="x1">the start of the axis (in axis units)</param>
        /// <param name="x2">the end of the axis (in axis units)</param>
        /// <param name="tester">the overlap test function</param>
        /// <param name="spacing">the grid spacing, x2 - x1 is assumed to be greater than this parameter</param>
        /// <returns>true if the gridlines (which will appear at evenly spaced intervals starting from the axis origin) would overlap</returns>
        private static bool LinearOverlapTest(double x1, double x2, OverlapTesterDelegate tester, PseudoBaseTenFloat spacing)
        {
            long potentialI = (long)Math.Ceiling(x1 / spacing.Value) * spacing.Mantissa;
            long finalI = (long)Math.Floor(x2 / spacing.Value) * spacing.Mantissa;

            // Only adjacent pairs are tested. The test stops at the first overlapping pair, and a
            // span holding fewer than two lines reports no overlap.
            for (long i = potentialI; i < finalI; i += spacing.Mantissa)
            {
                PseudoBaseTenFloat v1 = new PseudoBaseTenFloat(i, spacing.Exponent);
                PseudoBaseTenFloat v2 = new PseudoBaseTenFloat(i + spacing.Mantissa, spacing.Exponent);

                if (tester(v1, v2))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// This method takes in a logarithmic axis (whose endpoints are x1 and x2, in logical units) and determines where gridlines and labels
        /// should be placed. It assigns the location of gridlines and labels to the 'locs' array and whether or not each should be
        /// a full label rather than a gridline to the 'labelFlags' array.
        /// </summary>
        /// <param name="x1">one end of the axis, in logical units</param>
        /// <param name="x2">the other end of the axis, in logical units</param>
        /// <param name="numPixels">the size of the axis, in pixels</param>
        /// <param name="overlapTest">a function to test if two axis values would be too closely spaced to be legible</param>
        /// <param name="locs">output parameter to be filled in with the locations of gridlines and labels</param>
        /// <param name="labelFlags">output parameter to be filled in with whether or not the corresponding item in locs should have actual text rendered or just a gridline</param>
        private static void AssignLogGridlinesAndLabels(double x1, double x2, int numPixels, OverlapTesterDelegate overlapTest, out PseudoBaseTenFloat[] locs, out bool[] labelFlags)
        {
            // The log of values along the log axis
            double logStep = Math.Log10(x2) - Math.Log10(x1);

            // Compute starting log axis mark, log axis labels, etc.
            if (logStep < Math.Log10(0x7))
            {// Log axis is small enough that it will be about linear, so just assign as a linear axis
                AssignLinearGridlinesAndLabels(x1, x2, numPixels, overlapTest, out locs, out labelFlags);
                return;
            }

            double logUnitsPerPixel = logStep / numPixels;

            // Find potential gridline spacing candidates
            if (logUnitsPerPixel > Math.Log10(0xA) - Math.Log10(0x9)
                && logStep >= 2)
            { // Do log-level gridline selection.

                int levelsPerGrid;
                // Every third decade is used when the minimum separation covers more than one
                // decade of log distance and the span reaches six decades.
                if (logUnitsPerPixel * MinimumSeparation(numPixels) > 1 && logStep >= 6)
                {
                    levelsPerGrid = 3;
                }
                else
                {
                    levelsPerGrid = 1;
                }
                int startingLevel = (int)Math.Ceiling(Math.Log10(x1) / levelsPerGrid);
                // This is a count of lines, not a level. For x1 = 1, x2 = 1e6 and one level per
                // grid, it is 6 - 0 + 1 = 7 lines, at 10^0 through 10^6.
                int endingLevel = (int)Math.Floor(Math.Log10(x2) / levelsPerGrid) - startingLevel + 1;
                locs = new PseudoBaseTenFloat[endingLevel];

                // Set the gridlines to appear at powers of 10 (or powers of another, appropriate number)
                for (int i = 0; i < endingLevel; i++)
                {
                    locs[i] = new PseudoBaseTenFloat(1, (startingLevel + i) * levelsPerGrid);
                }
            }
            else
            {// Do ornate gridline selection.

                List<PseudoBaseTenFloat> potentialLocs = new List<PseudoBaseTenFloat>();
                // Each decade contributes j x 10^i for j from 1 to 9. Values outside [x1, x2] are
                // dropped.
                int startingLevel = (int)Math.Floor(Math.Log10(x1));
                int endingLevel = (int)Math.Floor(Math.Log10(x2) + 1);
                for (int i = startingLevel; i < endingLevel; i++)
                {
                    for (int j = 1; j < 10; j++)
                    {
                        PseudoBaseTenFloat loc = new PseudoBaseTenFloat(j, i);
                        if (loc.Value >= x1 && loc.Value <= x2)
                        {
                            potentialLocs.Add(loc);
                        }
                    }
                }

                locs = potentialLocs.ToArray();
            }

            // Find gridline/label assignment that minimizes overlapping tests; look for least detailed labelling scheme
            // that does not create overlaps using locs

            bool labelScheme = false;
            LogLabelingGranularity granularity;
            // Schemes are tried from the most labels to the fewest, and the first one without
            // overlaps wins. If every scheme overlaps, granularity ends past the last enum value
            // and labelScheme stays false.
            for (granularity = LogLabelingGranularity.Label123456789; granularity <= LogLabelingGranularity.LabelEveryThirdDecade; granularity++)
            {// Moving here into an enum might be odd looking, but it's nicer to look at and is also a more natural
             // way to compare potential labelling schemes
                int numAdded = 0;
                bool overlaps = false;
                // This placeholder is never compared. The overlap test only runs from the second
                // drawn label onward.
                PseudoBaseTenFloat prevLoc = PseudoBaseTenFloat.Zero;
                for (int j = 0; j < locs.Length; j++)
                {
                    if (WouldLogLabelBeDrawn(locs[j], granularity))
                    {
                        PseudoBaseTenFloat potentialLoc = locs[j];
                        numAdded++;

                        // See if it'd be your first time looking at a label you can draw
                        // you can't do an overlap test with prevLoc uninitialized
                        if (numAdded > 1 && overlapTest(prevLoc, potentialLoc))
                        {
                            overlaps = true;
                            break;
                        }

                        prevLoc = potentialLoc;
                    }
                }

                if (overlaps)
                {
                    continue;
                }

                // A scheme that fits without overlaps but labels fewer than two lines still falls
                // back to labelling the ends.
                labelScheme = numAdded >= 2;
                break;
            }

            // Build the labels
            labelFlags = new bool[locs.Length];
            if (labelScheme)
            {
                for (int j = 0; j < locs.Length; j++)
                {
                    labelFlags[j] = WouldLogLabelBeDrawn(locs[j], granularity);
                }
            }
            else
            {// Couldn't find a good label scheme, so let's just lazily annotate the first and last intervals!
                // The fallback expects locs to hold at least one entry. The first and last lines
                // are always labelled.
                labelFlags[0] = true;
                labelFlags[locs.Length - 1] = true;
            }
        }

        /// <summary>
        /// This method takes a location value and determines if it would appear at a tick mark that deserves a label according to the given granularity.
        /// </summary>
        /// <param name="loc">the location to examine</param>
        /// <param name="granularity">how granular you want to be in choosing whether this tick mark is a full annotation</param>
        private static bool WouldLogLabelBeDrawn(PseudoBaseTenFloat loc, LogLabelingGranularity granularity)
        {
            long locMantissa = loc.Mantissa;
            long locExponent = loc.Exponent;

            // The mantissa is reduced to a single digit so that 20 x 10^-1 is judged as 2 x 10^0.
            // A mantissa of 10 or more with a nonzero last digit is never labelled.
            while (locMantissa >= 10)
            {
                if (locMantissa % 10 != 0)
                {
                    return false;
                }
                locMantissa /= 10;
                locExponent++;
            }

            switch (granularity)
            {
                case LogLabelingGranularity.Label123456789:
                    return true;
                case LogLabelingGranularity.Label1234568:
                    return locMantissa != 7 && locMantissa != 9;
                case LogLabelingGranularity.Label1235:
                    return locMantissa < 4 || locMantissa == 5;
                case LogLabelingGranularity.Label125:
                    return locMantissa < 3 || locMantissa == 5;
                case LogLabelingGranularity.LabelAllDecades:
                    return locMantissa == 1;
                case LogLabelingGranularity.LabelEveryThirdDecade:
                    // The reduced exponent must be a multiple of 3, so only 10^0, 10^3, 10^-3 and
                    // so on are labelled.
                    return locMantissa == 1 && locExponent % 3 == 0;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Used for choosing between various log labelling schemes. The names correspond to the mantissa
        /// values of values for which labels are drawn, so e.g. Label1234568 means that values that end in
        /// 0, 1, 2, 3, 4, 5, 6, and 8 are drawn in their entirety, while values that end in 7 or 9 are just gridlines.
        /// </summary>
        private enum LogLabelingGranularity
        {
            /// <summary>
            /// The order matters. The chooser steps through these values with ++ from the densest
            /// scheme to the sparsest.
            /// </summary>
            Label123456789,
            Label1234568,
            Label1235,
            Label125,
            LabelAllDecades,
            LabelEveryThirdDecade
        }

        /// <summary>
        /// The basic function signature for a function that determines if two axis values will overlap if
        /// x1 is the first value and x2 is the second value. This could be customized by an application to
        /// account for font size when deciding where to put gridlines and labels.
        /// </summary>
        public delegate bool OverlapTesterDelegate(PseudoBaseTenFloat x1, PseudoBaseTenFloat x2);

    }
}
