/*
 * Exports the sequence results of every measurement in a project into one spreadsheet document,
 * together with a summary sheet and a sheet of user inputs. DoExport walks the signal paths twice:
 * the first pass counts sequence results to size the progress scale. The second pass has each
 * result fill its own sheets and add to the shared summary sheet, and collects each measurement's
 * checked input steps through UserInputSummary. The input and summary sheets go after all result
 * sheets, and each is added only when it has content. A CancelException ends the export without
 * writing or rethrowing.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Core;
using DalleVex.Core.Services;
using System.Collections.Generic;
using DalleVex.FenmeVio.UserModel.Properties;
using static DalleVex.Core.Services.FakeSpreadsheet;
using System.Diagnostics.CodeAnalysis;
using DalleVex.FenmeVio.Properties;


namespace DalleVex.FenmeVio.Reports
{
    static class SequenceDataExport
    {
        /// <summary>
        /// The append flag is passed straight to the spreadsheet writer, and updateStatus receives
        /// percentages from 0 to 100 with a message.
        /// </summary>
        public static void DoExport(ProjectFile project, bool append, MeasurementProgressEventHandler updateStatus, string fileName)
        {
            try
            {
                using (var doc = new FakeSpreadsheet())
                {
                    // This first pass only counts results, so the second pass can report progress
                    // as a fraction of the total.
                    int measurementCount = 0;
                    foreach (SignalPathProxy sigPath in project.SignalPaths)
                    {
                        foreach (var mci in sigPath.MeasurementContextItems)
                        {
                            var m = (BaseMeasurement)mci.GetMeasurement(false);
                            if (m != null && m.HasSequenceResults)
                            {
                                measurementCount += m.SequenceResults.Count;
                            }
                        }
                    }
                    // One extra step is reserved for the final file write. With 3 results the
                    // total is 4, so the results report 25, 50 and 75, and the write reports 100.
                    measurementCount += 1;

                    var userInputs = new List<UserInputSummary>();

                    var mainSheet = new SheetView(UserModelResources.SummaryTitle)
                    {
                        RowCount = 0,
                        ColumnCount = 3,
                        DefaultStyle = { CellType = DataExportHelper2.TextCellType },
                        Tag = ExportSheetType.Summary
                    };

                    int progressCount = 0;
                    foreach (SignalPathProxy sigPath in project.SignalPaths)
                    {
                        foreach (var mci in sigPath.MeasurementContextItems)
                        {
                            var m = (BaseMeasurement)mci.GetMeasurement(false);
                            if (m != null && m.HasSequenceResults)
                            {
                                foreach (SequenceResult seqResult in m.SequenceResults)
                                {
                                    var resultName = string.Format("{0}.{1}.{2}", sigPath.Name, m.Name, seqResult.Name);
                                    progressCount++; 
                                    // The float division keeps the fraction before it is scaled
                                    // and truncated to an int; integer division would give 0 until
                                    // the last item.
                                    updateStatus((int)((progressCount / (float)measurementCount) * 100), string.Format(Core.ResourceService.GetString(ResourceString.ExportingItem), resultName));
                                    // One result may yield several sheets, and it gets the same
                                    // status callback for its own progress messages.
                                    var sheetViews = seqResult.PopulateExportSheet(updateStatus);
                                    doc.Sheets.AddRange(sheetViews);
                                    // All results write into the single mainSheet, whose RowCount
                                    // starts at 0 and is checked later.
                                    seqResult.AddMeasurementSummary(mainSheet);

                                }
                                // Collection runs once per measurement, after all of its results
                                // have been added.
                                GCUtil.Collect("SequenceDataExport");

                                var userIn = new UserInputSummary(m, sigPath.Name);
                                // Measurements with no checked input steps add nothing to the
                                // input sheet.
                                if (userIn.InputLabels.Count > 0)
                                {
                                    userInputs.Add(userIn);
                                }
                            }
                        }
                    }

                    if (userInputs.Count > 0)
                    {
                        // The columns hold, in order, the signal path and measurement name, the
                        // step label and the step value.
                        var userInputSheet = new SheetView(Properties.Resources.ReportInputSheetName) { ColumnCount = 3, Tag = ExportSheetType.UserInputs };
                        userInputSheet.Columns[0].CellType = new TextCellType();
                        userInputSheet.Columns[1].CellType = new TextCellType();
                        userInputSheet.Columns[2].CellType = new TextCellType();
                        int row = 0;
                        foreach (var summary in userInputs)
                        {
                            // InputLabels and InputValues are filled in pairs, so the same index
                            // gives a matching label and value.
                            for (int iter = 0; iter < summary.InputLabels.Count; iter++)
                            {
                                userInputSheet.Cells[row, 0].Text = summary.Name;
                                userInputSheet.Cells[row, 1].Text = summary.InputLabels[iter];
                                userInputSheet.Cells[row, 2].Text = summary.InputValues[iter];
                                row++;
                            }
                        }
                        doc.Sheets.Add(userInputSheet);
                    }

                    // Only results that wrote summary rows make this sheet appear, and it comes
                    // after the user input sheet.
                    if (mainSheet.RowCount > 0)
                    {
                        doc.Sheets.Add(mainSheet);
                    }

                    progressCount++;

                    double progress = (progressCount / (float)measurementCount) * 100;
                    // The percentage is computed once and captured, so every report from the
                    // writer shows this fixed value with its own message, ignoring the writer's
                    // own progress value.
                    DataExportHelper.ExportSpreadsheet(doc, fileName, false, append, (p, s) => { updateStatus?.Invoke(progress, s); }, false, false, null);

                }
            }
            catch (DalleVex.Om.Common.CancelException)
            {
            }
        }

        /// <summary>
        /// Gathers the label and value of each checked input step in a measurement's sequence,
        /// named after its signal path and measurement.
        /// </summary>
        private class UserInputSummary
        {
            public readonly string Name;
            public readonly List<string> InputLabels = new List<string>();
            public readonly List<string> InputValues = new List<string>();

            public UserInputSummary(BaseMeasurement measurement, string sigPathName)
            {
                // DoExport passes only measurements with sequence results, so this branch is taken
                // there; otherwise Name stays null and both lists stay empty.
                if (measurement.ContextRecord.ContextType == MeasurementType.Sweep || measurement.HasSequenceResults)
                {
                    foreach (var step in measurement.ContextRecord.SequenceSteps.Items)
                    {
                        if (step is InputStepKind inputStep)
                        {
                            if (step.Checked.Value)
                            {
                                var name = step.Name.Value;

                                // A step with an empty name is labelled with the resource text for
                                // the input step type.
                                if (name.Length == 0)
                                {
                                    name = Core.ResourceService.GetString(SequenceStepType.Input);
                                }
                                InputLabels.Add(name);
                                InputValues.Add(inputStep.Input.Value);
                            }
                        }
                    }

                    this.Name = string.Format("{0}.{1}", sigPathName, measurement.Name);
                }
            }
        }
    }
}
