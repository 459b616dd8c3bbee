namespace DalleVex.FenmeVio.UserModel.Reports
{
    #region Using directives

    using System;
    using System.Linq;


    using DalleVex.API;
    using DalleVex.FenmeVio.Reports;
    using DalleVex.FenmeVio.UserModel.Results;
    using DalleVex.Core;

    #endregion

    public static class MeasurementReportHelper
    {
        #region Private methods

        /// <summary>
        ///     Gets an array of strings to be used for the labels of data points in report charts. The labels will be the X-value converted
        ///     into the specified X-Unit.
        /// </summary>
        /// <param name="sequenceResult">The ChannelSequenceResult to get the X-Values from.</param>
        /// <param name="ch">The channel index.</param>
        /// <param name="xUnit">The X unit of the result.</param>
        /// <returns>An array of strings with the X-values converted into the appropriate units.</returns>
        private static string[] GetFreqLabels(ISequenceResult sequenceResult, int ch, Unit xUnit)
        {
            // The labels are formatted without unit text and with the "S4" format, in the same
            // unit as the data.
            double[] xVals = sequenceResult.GetXValues(ch);
            string[] freqLabels = new string[xVals.Length];
            for (int index = 0; index < xVals.Length; ++index)
                freqLabels[index] = Core.UnitServices.GetStringWithoutUnit(ReferencedValues.Empty, xVals[index], xUnit, xUnit, "S4");

            return freqLabels;
        }
        #endregion

        /// <param name="resultID">The unique identifier of the result that the value comes from</param>
        /// <param name="resultName">The name of the result that the value comes from</param>
        /// <param name="resultType">The type of result that the value comes from</param>
        /// <param name="fieldName">The name of the property that corresponds to the value</param>
        /// <param name="fieldNameIndex">The index of element of the property that corresponds to the value</param>
        /// <param name="section">The ReportSection that the result should be added to.</param>
        /// <param name="limitEval">The result the value has against the specified limit</param>
        /// <param name="timestamp">The timestamp of the value (optional)</param>
        /// <param name="headerLabels">The header labels.</param>
        public static ReportSection.Result SerializeDistortionProductReportSummary(ISequenceResult sequenceResult, long resultID, string resultName, MeasurementResultType resultType, string fieldName, int fieldNameIndex, ReportSection section, LimitEvalType limitEval, string timestamp, string[] headerLabels)
        {
            // The length is taken from the first channel whose X values are not all NaN. The last
            // channel is used as a fallback even if it is all NaN, so the length stays 0 only when
            // there are no channels.
            int nLengthToUse = 0;
            Unit xUnit = UnitServices.GetUnitFromStringExact(sequenceResult.XUnit, Unit.F, throwException: true);
            for (int i = 0; i < sequenceResult.ChannelCount && nLengthToUse == 0; i++)
            {
                double[] xVals = sequenceResult.GetXValues(i);
                if (!xVals.IsAllNan() || i == sequenceResult.ChannelCount - 1)
                {
                    nLengthToUse = xVals.Length;
                    break;
                }
            }

            // Only user verdicts carry into the table. Machine pass/fail results are reported as
            // None.
            if (limitEval != LimitEvalType.UserPassed && limitEval != LimitEvalType.UserFailed)
            {
                limitEval = LimitEvalType.None;
            }
            // The blank row has one cell per header. It is placed between channels to separate
            // their blocks.
            string[] emptyRow = Enumerable.Repeat(string.Empty, headerLabels.Length).ToArray();
            ReportSection.DistortionProductResult result = new ReportSection.DistortionProductResult(resultID, resultName, resultType, fieldName, fieldNameIndex, headerLabels, limitEval, timestamp);
            if (resultType == MeasurementResultType.DistortionProductRatioMeter || resultType == MeasurementResultType.DimDistortionProductRatio)
            {
                Unit yUnit = UnitServices.GetUnitFromStringExact(sequenceResult.YUnit, Unit.Ratio, throwException: true);
                for (int i = 0; i < sequenceResult.ChannelCount; i++)
                {
                    if (i > 0)
                        result.AddRow(ReportLabel.DistortionProductResult, "DataRow", " ", emptyRow);

                    string[] freqLabels = GetFreqLabels(sequenceResult, i, xUnit );
                    result.AddRow(ReportLabel.DistortionProductResult, "DataRow", " ", freqLabels);

                    // The label for each channel is offset from DistortionProductResults, so
                    // channel 2 uses DistortionProductResults + 2.
                    ReportLabel resultId = ReportLabel.DistortionProductResults + i;
                    double[] yVals = sequenceResult.GetYValues(i);
                    string[] sVals = new string[yVals.Length];
                    for (int k = 0; k < yVals.Length; ++k)
                        sVals[k] = Core.UnitServices.GetStringWithoutUnit(ReferencedValues.Empty, yVals[k], yUnit, yUnit, 2);
                    result.AddDistortionProductReading(resultId, sequenceResult.ChannelNames[i], sVals);
                }
            }
            else
            {
                string yUnit = sequenceResult.YUnit;
                for (int i = 0; i < sequenceResult.ChannelCount; i++)
                {
                    if (i > 0)
                        result.AddRow(ReportLabel.DistortionProductResult, "DataRow", " ", emptyRow);

                    string[] freqLabels = GetFreqLabels(sequenceResult, i, xUnit);
                    result.AddRow(ReportLabel.DistortionProductResult, "DataRow", " ", freqLabels);

                    ReportLabel resultId = ReportLabel.DistortionProductResults + i;
                    string[] sVals = sequenceResult.GetYText(i);
                    for (int k = 0; k < sVals.Length; k++)
                    {
                        // Other result types reuse the result's own text with every occurrence of
                        // the Y unit string removed. This modifies the array returned by GetYText.
                        sVals[k] = sVals[k].Replace(yUnit, "");
                    }
                    result.AddDistortionProductReading(resultId, sequenceResult.ChannelNames[i], sVals);
                }
            }
            section.AddResult(result);
            return result;
        }
        /// <summary>
        /// Adds a measurement result to the report section
        /// </summary>
        /// <param name="measurementResult">Measurement result.</param>
        /// <param name="sequenceResult">The sequenceResult corresponding to the result</param>
        /// <param name="section">Section.</param>
        public static void SerializeMeasurementResult(ResultBase measurementResult, SequenceResult sequenceResult, ReportSection section)
        {
            LimitEvalType limitEval = LimitEvalType.None;
            // A null result, or one with an error message, stays at None. A user verdict takes
            // precedence over the machine result.
            if (sequenceResult is { HasErrorMessage: false })
            {
                if (sequenceResult.UserActive)
                {
                    limitEval = sequenceResult.UserPassed ? LimitEvalType.UserPassed : LimitEvalType.UserFailed;
                }
                else
                {
                    limitEval = sequenceResult.PassedResult ? LimitEvalType.MachinePassed : LimitEvalType.MachineFailed;
                }
            }
            ReportSection.Result result = measurementResult.SerializeReportSummary(section, sequenceResult, limitEval);
            // Parameters are added only when a summary result was actually created.
            if (result != null)
                measurementResult.SerializeResultParameters(result);
        }
    }
}
