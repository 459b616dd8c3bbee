using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Core;
using DalleVex.Om.Common;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// This class helps manage editing an ExternalSignalDefinition represented as a stepped frequency sweep.  
    /// </summary>
    internal class ExternalSweepPointsEditor : SweepPointsEditor
    {
        private readonly SteppedFrequencySweepDefinition _sweep;
        private readonly List<double> _sweepDurationForEditing;
        private readonly bool _createNew;
        public readonly DisconnectedDoubleSetting PilotToneFreqSetting;
        public readonly DisconnectedDoubleSetting PilotToneDurationSetting;
        public readonly DisconnectedBoolSetting UsingPilotToneSetting;
        private bool _usingPilotTone;
        private double _pilotToneFreq;
        private double _pilotToneDuration;

        /// <summary>Constructor.  Note if you call this constrctor ConfirmAndCommitChanges updates the existing Sweep Definition </summary>
        /// <param name="sweep">An Arbitrary Sweep</param>
        /// <param name="createNew">Indicates a new sweep is being created</param>
        public ExternalSweepPointsEditor(SteppedFrequencySweepDefinition sweep, bool createNew) : base(sweep)
        {
            _sweep = sweep;
            // The durations are copied so edits stay off the sweep until commit. This list must
            // stay row-for-row parallel with the base point list, so every override that adds,
            // removes or reorders base rows must do the same here.
            _sweepDurationForEditing = new List<double>(sweep.SweepPointDurations);
            _createNew = createNew;
            var refs = ((MeasurementContextKind)OmManager.Instance.ActiveSignalPath.SignalPathSetup).UnitReferences;

            _pilotToneFreq = sweep.PilotToneFrequency;
            PilotToneFreqSetting = new DisconnectedDoubleSetting(() => _pilotToneFreq, UpdatePilotToneFreq,
                () => _usingPilotTone, ValidatePilotToneFreq, Unit.Hz, Unit.Hz, refs, false);

            _pilotToneDuration = sweep.PilotToneDuration;
            PilotToneDurationSetting = new DisconnectedDoubleSetting(() => _pilotToneDuration, UpdatePilotToneDuration, 
                    () => _usingPilotTone, ValidatePilotToneDuration, Unit.Seconds, Unit.Seconds, refs, false);

            // The flag is set after the frequency and duration settings exist. Their active
            // predicates read it each time they are evaluated, not at construction.
            _usingPilotTone = sweep.IncludePilotTone;
            UsingPilotToneSetting = new DisconnectedBoolSetting(() => _usingPilotTone, UpdateUsingPilotTone, () => true,
                b => b);
        }

        private void UpdatePilotToneFreq(double freq)
        {
            _pilotToneFreq = freq;
            // The null check lets this callback run before the setting field is assigned in the
            // constructor.
            if (null != PilotToneFreqSetting)
                PilotToneFreqSetting.FireValueChanged();
        }

        private void UpdatePilotToneDuration(double duration)
        {
            _pilotToneDuration = duration;
            if (null != PilotToneDurationSetting)
                PilotToneDurationSetting.FireValueChanged();
        }

        private void UpdateUsingPilotTone(bool val)
        {
            _usingPilotTone = val;
            // A NaN frequency is reset to 997 Hz whether or not the pilot tone is being turned on.
            // A zero frequency is reset only when the tone is enabled.
            if ((_usingPilotTone && _pilotToneFreq == 0) || double.IsNaN(_pilotToneFreq))
                PilotToneFreqSetting.Value =  997;

            // A zero duration becomes 3 s only when the tone is enabled, so turning it off leaves
            // the stored duration as it is.
            if (_usingPilotTone && _pilotToneDuration == 0)
                PilotToneDurationSetting.Value = 3;

            UsingPilotToneSetting.FireValueChanged();
            PilotToneFreqSetting.OnActiveChanged();
            PilotToneDurationSetting.OnActiveChanged();
        }

        private static double ValidatePilotToneFreq(double proposedVal)
        {
            // Frequencies must be within 0.1 Hz to 1 MHz inclusive. The exception carries both
            // limits, formatted in Hz.
            if (proposedVal < 0.1 || proposedVal > 1E6)
            {
                throw ApiExtensions.MakeException(APError.InvalidArgument, null, new object[]
                {
                    ReferencedValues.Empty.GetString(0.1, Unit.Hz, Unit.Hz),
                    ReferencedValues.Empty.GetString(1E6, Unit.Hz, Unit.Hz)
                });
            }

            return proposedVal;
        }        
        
        private static double ValidatePilotToneDuration(double proposedVal)
        {
            // Durations must be within 0.1 s to 10 s inclusive.
            if (proposedVal < 0.1 || proposedVal > 10)
            {
                throw ApiExtensions.MakeException(APError.InvalidArgument, null, new object[]
                {
                    ReferencedValues.Empty.GetString(0.1, Unit.Seconds, Unit.Seconds),
                    ReferencedValues.Empty.GetString(10, Unit.Seconds, Unit.Seconds)
                });
            }

            return proposedVal;
        }


        /// <summary>True if this point definition can be edited</summary>
        public override bool CanEdit
        {
            get
            {
                return _sweep.CanEdit;
            }
        }

        /// <summary>Gets the column count of the editable table.</summary>
        public override int ColumnCount => 2;

        /// <summary>Gets the value as a string for the given cell.</summary>
        /// <param name="row">The row index.</param>
        /// <param name="col">The column index.</param>
        /// <returns>The cell value as a string.</returns>
        public override string GetCellValue(int row, int col)
        {
            // Column 0 is the frequency handled by the base class, and column 1 is the duration. A
            // NaN duration shows as an empty cell.
            return col == 0 ? base.GetCellValue(row, col) : double.IsNaN(_sweepDurationForEditing[row]) ? "" : ReferencedValues.Empty.GetStringWithoutUnit(_sweepDurationForEditing[row], Unit.Seconds, Unit.Seconds);
        }

        /// <summary>Inserts new blank point(s).</summary>
        /// <param name="insertBefore">True to insert a new point before <paramref name="index" />, or false to 
        /// insert after the given index.  If <paramref name="index" /> is negative insert at the end of the list.</param>
        /// <param name="index">The index where points are inserted. If <paramref name="index" /> 
        /// is negative insert the new points at the end of the list.</param>
        /// <returns>The index of the first inserted point.</returns>
        public override int InsertPoint(bool insertBefore, int index)
        {
            var newIndex = base.InsertPoint(insertBefore, index);
            // A negative index appends, matching the base insert. New rows start with a duration
            // of 1 s.
            if (index < 0)
                _sweepDurationForEditing.Add(1);
            else
                _sweepDurationForEditing.Insert(newIndex, 1);

            return newIndex;
        }

        /// <summary>Deletes the given range of rows from the editable table.</summary>
        /// <param name="row">The row index.</param>
        /// <param name="rowCount">The number of rows.</param>
        public override void RemoveRange(int row, int rowCount)
        {
            base.RemoveRange(row, rowCount);
            _sweepDurationForEditing.RemoveRange(row, rowCount);
        }
        
        /// <summary>Clears all points from the list.</summary>
        public override void Clear()
        {
            base.Clear();
            _sweepDurationForEditing.Clear();
        }
        

        /// <summary>Reverses the sweep points,  Duration Points are also reversed.</summary>
        public override void Reverse()
        {
            base.Reverse();
            _sweepDurationForEditing.Reverse();
        }

        /// <summary>Imports data.   This version expects a stepped frequency ImportDataResult, if this not then all durations are set to 1</summary>
        public override void Import(ImportDataResult importDataResult, int ch)
        {
            base.Import(importDataResult, ch);

            // Only the chosen channel's data set is used. Its Y values hold the per-point
            // durations for a stepped import.
            var data = importDataResult.Data.ToArray()[ch];
            _sweepDurationForEditing.Clear();

            if (importDataResult.ResultType == ImportResultType.SteppedFrequencySweep)
            {
                // A positive pilot tone in the file switches the tone on and takes its frequency
                // and duration. Otherwise the tone is switched off and reset to the 997 Hz, 3 s
                // defaults.
                if (importDataResult.sweepPilotTone > 0)
                {
                    UsingPilotToneSetting.Value = true;
                    PilotToneFreqSetting.Value = importDataResult.sweepPilotTone;
                    PilotToneDurationSetting.Value = importDataResult.sweepPilotToneDuration;
                }
                else
                {
                    UsingPilotToneSetting.Value = false;
                    PilotToneFreqSetting.Value = 997;
                    PilotToneDurationSetting.Value = 3;
                }

                _sweepDurationForEditing.AddRange(data.YValues);
            }
            else
                _sweepDurationForEditing.AddRange(CoreUtils.ToArray(1.0, data.Length));
        }

        public SteppedFrequencySweepDefinition GetEditedSweepDefinition()
        {
            // This builds a separate definition from the pending edits and leaves _sweep
            // untouched, so exporting does not commit anything.
            return SteppedFrequencySweepDefinition.MakeDefinition(_sweep.Name, GetFinalSweepPoints(), GetFinalDurations(), UsingPilotToneSetting.Value,
                PilotToneFreqSetting.Value, PilotToneDurationSetting.Value, _sweep.UnitRefs);
        }
        
        /// <summary>Exports this signal point editor to the specified file name.</summary>
        /// <param name="fileName">The file name.</param>
        /// <param name="reportProgress">A progress reporter.</param>
        public override void Export(string fileName, MeasurementProgressEventHandler reportProgress)
        {
            var edittedSweep = GetEditedSweepDefinition();
            edittedSweep.Export(fileName);
        }

        /// <summary>Attempts to edit the given cell value and returns true if the cell value was successfully set. Throws
        /// an <see cref="T:DalleVex.API.APException" /> if the cell value is invalid.</summary>
        /// <param name="row">The row index.</param>
        /// <param name="column">The column index.</param>
        /// <param name="proposedValue">The proposed value.</param>
        /// <returns>True if the value was modified, false otherwise.</returns>
        public override bool TryEditCellValue(int row, int column, string proposedValue)
        {
            if (column == 0)
                return base.TryEditCellValue(row, column, proposedValue);

            Unit typeOut;
            double oldVal = _sweepDurationForEditing[row].ConvertTo(Unit.Seconds, Unit.Seconds);
            var newVal = ReferencedValues.Empty.GetDouble(proposedValue, Unit.Seconds, oldVal, out typeOut);
            // Input given in any unit other than seconds, or unparsable to a number, is rejected
            // rather than stored.
            if (typeOut != Unit.Seconds || double.IsNaN(newVal)) 
                throw ApiExtensions.MakeException(APError.InconvertibleStringToDouble);
            // Returning false for an unchanged value lets the caller skip marking the table as
            // modified.
            if (newVal != oldVal)
            {
                _sweepDurationForEditing[row] = newVal.ConvertTo(Unit.Seconds, Unit.Seconds);
                return true;
            }
            return false;
        }

        /// <summary>Gets the final sweep durations, note these may differ from what is stored in the definition iff changes have been made but not committed yet.</summary>
        /// <returns>The final sweep durations.</returns>
        private double[] GetFinalDurations()
        {
            var finalList = new List<double>(_sweepDurationForEditing);
            foreach (var row in EmptyRows)
                finalList.RemoveAt(row);

            return finalList.ToArray();
        }

        /// <summary>Sorts the points accordingly</summary>
        public override void Sort()
        {
            // Pairs are built from the final lists, which skip empty rows, so durations of blank
            // rows are dropped here. The durations are reordered before base.Sort so both lists
            // can end up in the same order. For example, frequencies 1000, 100 with durations 2, 5
            // sorted ascending give durations 5, 2.
            var sweepPoints = GetFinalSweepPoints();
            var durations = GetFinalDurations();
            var ascending = SortAscending(sweepPoints);

            var pairList = new List<Pair<double, double>>();
            for (var i = 0; i < sweepPoints.Length; i++)
                pairList.Add(new Pair<double, double>(sweepPoints[i], durations[i]));

            pairList.Sort(new Comparer(ascending));
            _sweepDurationForEditing.Clear();
            foreach (var p in pairList)
                _sweepDurationForEditing.Add(p.Second);            

            base.Sort();
        }

        public override bool HavePointsChanged()
        {
            if(base.HavePointsChanged())
                return true;

            if (HavePointsChanged(GetFinalDurations(), _sweep.SweepPointDurations))
                return true;

            // The frequency is compared even when the pilot tone is off. The duration counts as a
            // change only while the tone is on.
            if(UsingPilotToneSetting.Value != _sweep.IncludePilotTone || PilotToneFreqSetting.Value != _sweep.PilotToneFrequency)
                return true;

            if(UsingPilotToneSetting.Value && PilotToneDurationSetting.Value != _sweep.PilotToneDuration)
                return true;

            return false;
        }

        private class Comparer : IComparer<Pair<double, double>>
        {
            private readonly bool ascending;

            public Comparer(bool ascending)
            {
                this.ascending = ascending;
            }

            public int Compare(Pair<double, double> x, Pair<double, double> y)
            {
                if (x.First == y.First)
                    return 0;

                // Ascending puts the smaller frequency first; descending puts the larger first.
                // Equal frequencies compare as 0.
                return x.First < y.First ? ascending ? -1 : 1 : ascending ? 1 : -1;
            }
        }


        /// <summary>
        /// Confirm and commit changes if appropriate
        /// </summary>
        public override bool ConfirmAndCommitChanges(IWin32Window parentWindow, string sweepName)
        {
            // Renaming alone is enough to require confirmation and a commit, even when no points
            // changed. A new sweep always asks.
            if (_createNew || HavePointsChanged() || string.Compare(sweepName, _sweep.Name) != 0)
            {
                var title = _createNew ? Resources.SaveSweepTitle : Resources.ConfirmOverwriteSweepPointsTitle;
                var msg = _createNew
                    ? Resources.ConfirmSaveNewSweep
                    : Resources.ConfirmOverwriteSweepPoints;
                if (MessageBox.Show(parentWindow, msg, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question)
                    != DialogResult.OK)
                    return false;

                CommitChanges(sweepName);
            }

            // Returns true both when nothing needed saving and when the user confirmed and the
            // changes were committed. Returns false only when the user cancels.
            return true;
        }
        /// <summary>
        /// Confirm canceling changes
        /// </summary>
        public override bool ConfirmCancelChanges(IWin32Window parentWindow)
        {
            if (_createNew || HavePointsChanged())
            {
                var msg = _createNew
                    ? Resources.ConfirmCancelNewSweep
                    : Resources.ConfirmCancelSweepPoints;
                
                if (MessageBox.Show(msg, Resources.ButtonCancel, MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                    DialogResult.No)
                    return true;
            }

            return false;
        }

        protected override void CommitChanges(string sweepName)
        {
            // The base points are committed first, then the table is replaced with points,
            // durations and pilot tone settings. The name is set last, just before the sweep is
            // saved.
            base.CommitChanges(sweepName);
            // Update the sweep information with the durations and pilot tone
            _sweep.UpdateTable(GetFinalSweepPoints(), GetFinalDurations(), UsingPilotToneSetting.Value,
                PilotToneFreqSetting.Value, PilotToneDurationSetting.Value);
            _sweep.SetName(sweepName);
            
            _sweep.Save();
        }
    }
}
