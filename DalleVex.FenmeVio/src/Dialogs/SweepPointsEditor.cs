/*
 * Keeps an editable copy of a sweep's point list for a grid-style editor, and writes it back to
 * the ISweepPoints only on commit. Rows are doubles, and NaN marks an inserted row not yet filled
 * in. Counts, order checks, sorting, export, change detection and commit all work on the list with
 * those NaN rows filtered out. Cell text is formatted and parsed through UnitServices in the
 * sweep's FromToDisplayUnit. ConfirmAndCommitChanges and ConfirmCancelChanges prompt the user only
 * when the filtered, ordered points differ from the sweep's stored ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Data;
using AS = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using Prop = DalleVex.FenmeVio.Properties;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Dialogs
{
    //=================================================================================================
    internal class SweepPointsEditor {
        /// <summary>
        /// Source of the original points, units and unit references, and the target that
        /// CommitChanges writes to.
        /// </summary>
        private readonly ISweepPoints _sweep;
        /// <summary>
        /// Working copy made in the constructor, so edits leave _sweep untouched until commit; it
        /// may hold NaN rows that stand for empty cells.
        /// </summary>
        private readonly List<double> _sweepPointsForEditing;

        //-------------------------------------------------------------------------------------------------
        public SweepPointsEditor(ISweepPoints sweep) {
            _sweep = sweep;
            _sweepPointsForEditing = new List<double>(sweep.SweepPoints);
        }

        //-------------------------------------------------------------------------------------------------
        public virtual bool CanEdit {
            get {
                return true;
            }
        }

        //-------------------------------------------------------------------------------------------------
        public int NumEditPoints {
            get {
                return _sweepPointsForEditing.Count;
            }
        }

        //-------------------------------------------------------------------------------------------------
        public int NumRealPoints {
            get {
                // Counts only filled rows: for [1, NaN, 3], NumEditPoints is 3 and this is 2.
                return GetFinalEditingPoints(_sweepPointsForEditing).Length;
            }
        }

        //-------------------------------------------------------------------------------------------------
        public virtual int ColumnCount {
            get {
                return 1;
            }
        }

        //-------------------------------------------------------------------------------------------------
        public virtual string GetCellValue(int row, int col) {
            // An empty (NaN) row shows as blank text; any other row is formatted by UnitServices
            // with FromToDisplayUnit given as both units.
            return double.IsNaN(_sweepPointsForEditing[row]) ? "" :
                    UnitServices.GetStringWithoutUnit(_sweep.UnitReferences, _sweepPointsForEditing[row], _sweep.FromToDisplayUnit, _sweep.FromToDisplayUnit);
        }

        //-------------------------------------------------------------------------------------------------
        public bool ArePointsInOrder {
            get {
                // Checks order on the filtered points, so empty rows never make the list count as
                // out of order.
                return NumUtil.IsArrayInOrder(GetFinalEditingPoints(_sweepPointsForEditing), true);
            }
        }

        //-------------------------------------------------------------------------------------------------
        public virtual int InsertPoint(bool insertBefore, int index) {
            // Returns the row index of the new empty cell. With [a, b, c], inserting before 1
            // gives [a, NaN, b, c] and returns 1, and inserting after 1 gives [a, b, NaN, c] and
            // returns 2.
            int stringIndex;

            if (insertBefore) {
                _sweepPointsForEditing.Insert(index, double.NaN);
                stringIndex = index;
            }
            else {
                // With insert-after, a negative index appends at the end instead of inserting.
                if (index < 0) {
                    _sweepPointsForEditing.Add(double.NaN);
                    // Returns the index of the new last row; for three points the new row is at
                    // index 3 and 3 is returned.
                    stringIndex = _sweepPointsForEditing.Count - 1;
                }
                else {
                    _sweepPointsForEditing.Insert(index + 1, double.NaN);
                    stringIndex = index + 1;
                }
            }
            return stringIndex;
        }

        //-------------------------------------------------------------------------------------------------
        public virtual void RemoveRange(int row, int rowCount) {
            // List.RemoveRange throws if row and rowCount do not lie within the list.
            _sweepPointsForEditing.RemoveRange(row, rowCount);
        }

        //-------------------------------------------------------------------------------------------------
        public virtual void Clear() {
            _sweepPointsForEditing.Clear();
        }

        //-------------------------------------------------------------------------------------------------
        public virtual void Reverse() {
            // Empty NaN rows are reversed along with the filled ones and keep their placeholder
            // role.
            _sweepPointsForEditing.Reverse();
        }

        //-------------------------------------------------------------------------------------------------
        public virtual bool TryEditCellValue(int row, int column, string proposedValue) {
            // The current cell value in the display unit, handed to the parser together with the
            // typed text.
            double originalValue = UnitServices.ConvertTo(_sweep.UnitReferences, _sweepPointsForEditing[row], _sweep.FromToDisplayUnit, _sweep.FromToDisplayUnit);
            Unit guessedUnit = _sweep.FromToDisplayUnit;

            // guessedUnit starts as the display unit and is passed by ref, so GetDouble can report
            // a different unit found in the text.
            double proposedValueInUnits = UnitServices.GetDouble(_sweep.UnitReferences, proposedValue, _sweep.FromToDisplayUnit, originalValue, ref guessedUnit);
            // Text whose unit differs from the display unit is refused with a RangeExceeded
            // exception instead of being converted.
            if (guessedUnit != _sweep.FromToDisplayUnit) {
                throw ApiExtensions.MakeException(APError.RangeExceeded);
            }
            // Returns true only when the number differs, so retyping the same value reports no
            // edit and leaves the row as it was.
            if (proposedValueInUnits != originalValue) {
                _sweepPointsForEditing[row] = UnitServices.ConvertTo(_sweep.UnitReferences, proposedValueInUnits, 
                    _sweep.FromToDisplayUnit, _sweep.FromToDisplayUnit);
                return true;
            }
            return false;
        }

        //-------------------------------------------------------------------------------------------------
        public virtual void Sort() {
            // Empty rows are dropped before sorting, so after Sort the list holds only real
            // points; for [5, NaN, 1, 3] it holds three values.
            var points = new List<double>(GetFinalEditingPoints(_sweepPointsForEditing));
            _sweepPointsForEditing.Clear();
            _sweepPointsForEditing.AddRange(SortPoints(points));
        }

        //-------------------------------------------------------------------------------------------------
        // Are the started/ended in ascending order?
        protected static bool SortAscending(IEnumerable<double> pointsToBeSorted) {
            double first, last;
            NumUtil.GetFirstAndLastValues(pointsToBeSorted, false, out first, out last);
            return (first < last);
        }

        //-------------------------------------------------------------------------------------------------
        private class Comparer : IComparer<double>
        {
            /// <summary>
            /// True sorts small to large; false reverses every comparison.
            /// </summary>
            private readonly bool ascending;
            public Comparer(bool ascending) {
                this.ascending = ascending;
            }
            public int Compare(double x, double y) {
                // Equal values compare as 0; both callers of SortPoints filter out NaN first, so
                // this comparer never receives NaN.
                if (x == y) {
                    return 0;
                }
                if (x < y) {
                    return ascending ? -1 : 1;
                }
                // With ascending false, Compare(1, 3) returns 1, so 3 is placed before 1.
                return ascending ? 1 : -1;
            }
        }

        //-------------------------------------------------------------------------------------------------
        private static double[] SortPoints(List<double> pointsToBeSorted) {
            // The direction comes from the values NumUtil reports as first and last. If those are
            // 5 and 3, the order is descending, for example [5, 3, 1]. Equal first and last values
            // also give descending, because first < last is false.
            var comparer = new Comparer(SortAscending(pointsToBeSorted));
            // List.Sort reorders the list in place, which HavePointsChanged relies on when it
            // ignores the returned array.
            pointsToBeSorted.Sort(comparer);
            return pointsToBeSorted.ToArray();
        }

        //-------------------------------------------------------------------------------------------------
        protected IEnumerable<int> EmptyRows {
            get {
                // Walks from the end, so indices come out highest first; removing rows in that
                // order leaves the indices still to be removed unchanged.
                for (int i = _sweepPointsForEditing.Count - 1; i >= 0; --i) {
                    if (double.IsNaN(_sweepPointsForEditing[i])) {
                        yield return i;
                    }
                }
            }
        }

        //-------------------------------------------------------------------------------------------------
        public virtual bool HavePointsChanged() {
            var points = new List<double>(GetFinalEditingPoints(_sweepPointsForEditing));
            // The filtered copy is sorted by the same rule CommitChanges uses, so the comparison
            // is against what would actually be stored.
            if (!ArePointsInOrder) {
                SortPoints(points);
            }
            // For example, stored [1, 2, 3] and edited [1, NaN, 3, 2] give [1, 3, 2]. If the
            // reported first and last values are 1 and 2, that sorts to [1, 2, 3] and counts as
            // unchanged.
            return HavePointsChanged(points.ToArray(), _sweep.SweepPoints);
        }

        //-------------------------------------------------------------------------------------------------
        protected static bool HavePointsChanged(double[] finalPoints, double[] origPoints) {
            // A null original list counts as changed only when at least one real point exists;
            // null with no points falls through, the loop runs zero times and the result is false.
            if (origPoints == null && finalPoints.Length != 0) {
                return true;
            }
            if (origPoints != null && origPoints.Length != finalPoints.Length) {
                return true;
            }
            // Values are compared exactly, with no tolerance, so any tiny difference from unit
            // conversion counts as a change.
            for (int i = 0; i < finalPoints.Length; ++i) {
                if (finalPoints[i] != origPoints[i]) {
                    return true;
                }
            }
            return false;
        }

        //-------------------------------------------------------------------------------------------------
        protected double[] GetFinalSweepPoints() {
            return GetFinalEditingPoints(_sweepPointsForEditing);
        }

        //-------------------------------------------------------------------------------------------------
        private static double[] GetFinalEditingPoints(IEnumerable<double> points) {
            // NaN marks an empty row; this filter is how every count, check, export and commit
            // ignores placeholders.
            return points.Where(d => !double.IsNaN(d)).ToArray();
        }

        //-------------------------------------------------------------------------------------------------
        public virtual void Import(ImportDataResult importDataResult, int ch) {
            _sweepPointsForEditing.Clear();
            // Replaces all rows, empty ones included, with the X values of the data set at
            // position ch; a ch outside the data throws.
            _sweepPointsForEditing.AddRange(importDataResult.Data.ToArray()[ch].XValues);
        }

        //-------------------------------------------------------------------------------------------------
        public virtual void Export(string fileName, MeasurementProgressEventHandler reportProgress) {
            // Exports only filled rows, in their current order, without sorting first.
            DataExportHelper.ExportSweepPoints(GetFinalEditingPoints(_sweepPointsForEditing), _sweep.FromToDisplayUnit, _sweep.FixedAxisUnit,
                _sweep.UnitReferences, fileName, reportProgress);
        }

        //-------------------------------------------------------------------------------------------------
        public virtual bool ConfirmAndCommitChanges(IWin32Window parentWindow, string sweepName) {
            // Returns true when nothing changed, with no prompt, or when the user agreed and the
            // points were written. It returns false only when the user declined, leaving _sweep
            // unchanged.
            if (HavePointsChanged()) {
                if (MessageBox.Show(parentWindow, Prop.Resources.ConfirmOverwriteSweepPoints,
                    Prop.Resources.ConfirmOverwriteSweepPointsTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
                    return false;
                }
                CommitChanges(sweepName);
            }
            return true;
        }

        //-------------------------------------------------------------------------------------------------
        public virtual bool ConfirmCancelChanges(IWin32Window parentWindow) {
            // Returns true only when the points changed and the user answers No; when nothing
            // changed or the user answers Yes, it returns false.
            if (HavePointsChanged()) {
                if (MessageBox.Show(parentWindow, Prop.Resources.ConfirmCancelSweepPoints,
                    Prop.Resources.ButtonCancel, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
                    return true;
                }
            }
            return false;
        }

        //-------------------------------------------------------------------------------------------------
        // called when OK is clicked, but only if the numbers have changed
        protected virtual void CommitChanges(string sweepName) {
            // When out of order, Sort rewrites the working list sorted and without empty rows;
            // otherwise the list keeps its NaN rows, which GetFinalSweepPoints drops.
            if(!ArePointsInOrder) {
                Sort();
            }
            // Runs after Sort when needed, so the stored list is ordered; NaN placeholders are
            // always left out.
            _sweep.SweepPoints = GetFinalSweepPoints();
        }

    }
}
