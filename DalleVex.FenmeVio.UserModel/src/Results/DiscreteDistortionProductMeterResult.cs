/*
 * Exposes a discrete distortion product meter's harmonic selection and writes it into reports,
 * building on the shared meter result. The state is an "all harmonics" flag plus a
 * DiscreteHarmonicIndex bit mask, both held in the meter configuration stored in _meterConfig. The
 * AllHarmonics property and the enum-based accessors wrap their reads and writes in
 * InvokeServices.DoInvoke. CommitHarmonicSelection instead submits the flag and the mask together
 * as one batch of statebase changes. SerializeResultParameters reads the same two values to build
 * the Harmonics report entry.
 */
using System;
using System.Collections.Generic;

using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Properties;
using static DalleVex.FenmeVio.UserModel.Reports.ReportSection;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.UserModel.Results
{
    public class DiscreteDistortionProductMeterResult : MeterResult, IHarmonicSumMeter, IDistortionProductResult
    {
        /// <summary>
        /// Kept as the derived kind so its AllHarmonics and SelectedHarmonics values are reachable;
        /// the same object is also handed to the base constructor.
        /// </summary>
        private readonly DiscreteDistortionProductMeterKind _meterConfig;

        #region Construction
        
        internal DiscreteDistortionProductMeterResult(ResultParameters resultParameters, DiscreteDistortionProductMeterKind config)
            : base(resultParameters, config)
        {
            _meterConfig = config;
        }
        #endregion

        #region IHarmonicSumMeter Members
        public bool AllHarmonics
        {
            get
            {
                return InvokeServices.DoInvoke<bool>(delegate { return _meterConfig.AllHarmonics.Value; });
            }
            set
            {
                InvokeServices.DoInvoke<bool>(delegate { return _meterConfig.AllHarmonics.Value = value; });
            }
        }

        /// <summary>
        /// The lower bound matches the offset of 2 that the int overload of GetHarmonicSelected
        /// subtracts when indexing DiscreteHarmonics.
        /// </summary>
        public int MinHarmonicNumber => 2;

        public int MaxHarmonicNumber => 10;

        public bool GetHarmonicSelected(DiscreteHarmonicIndex harmonicIndex)
        {
            return InvokeServices.DoInvoke<bool>(delegate
            {
                // A set AllHarmonics flag overrides the mask, so every index reads as selected.
                // Otherwise all bits of harmonicIndex must be set, so a combined index is true
                // only when each of its harmonics is selected.
                return _meterConfig.AllHarmonics.Value || (_meterConfig.SelectedHarmonics.Value & harmonicIndex) == harmonicIndex;
            });
        }

        public void SetHarmonicSelected(DiscreteHarmonicIndex harmonicIndex, bool selected)
        {
            InvokeServices.DoInvoke(delegate
            {
                // Read-modify-write of the mask: selecting ORs the bits in, deselecting ANDs with
                // their complement, so other harmonics keep their bits; AllHarmonics is left
                // unchanged.
                DiscreteHarmonicIndex selectedHarmonics = _meterConfig.SelectedHarmonics.Value;

                if (selected)
                    selectedHarmonics |= harmonicIndex;
                else
                    selectedHarmonics &= ~harmonicIndex;

                _meterConfig.SelectedHarmonics.Value = selectedHarmonics;
            });
        }
        #endregion

        #region IHarmonicSumMeter2 Members
        public bool GetHarmonicSelected(int harmonicIndex)
        {
            DiscreteHarmonicIndex selectedHarmonics = _meterConfig.SelectedHarmonics.Value;
            // Harmonic number 2 maps to element 0, e.g. harmonic 5 uses element 3. Unlike the enum
            // overload, the AllHarmonics flag is not consulted here.
            DiscreteHarmonicIndex harmonicMask = DiscreteDistortionProductMeterKind.DiscreteHarmonics[harmonicIndex - 2];

            return (selectedHarmonics & harmonicMask) == harmonicMask;
        }

        public void CommitHarmonicSelection(bool allHarmonics, bool[] selectedHarmonics)
        {
            // The flag change and the mask change are passed to CommitMultipleChanges together in
            // one call.
            List<StatebaseChange> changes = new List<StatebaseChange>
            {
                new ScalarChange(_meterConfig.AllHarmonics, allHarmonics)
            };
            // When all harmonics are requested, the mask becomes GetAllHarmonics() and the
            // selectedHarmonics array is not read.
            if (allHarmonics)
                changes.Add(new ScalarChange(_meterConfig.SelectedHarmonics, DiscreteDistortionProductMeterKind.GetAllHarmonics()));
            else
            {
                DiscreteHarmonicIndex harmonics = DiscreteHarmonicIndex.NoHarmonics;
                // Element i maps to DiscreteHarmonics[i], so element 0 stands for the harmonic at
                // that same position. An empty array yields NoHarmonics.
                for (int i = 0; i < selectedHarmonics.Length; ++i)
                {
                    if (selectedHarmonics[i])
                        harmonics |= DiscreteDistortionProductMeterKind.DiscreteHarmonics[i];
                }
                changes.Add(new ScalarChange(_meterConfig.SelectedHarmonics, harmonics));
            }
            OmManager.Instance.CommitMultipleChanges(changes, false);
        }
        #endregion

        #region Public methods

        #region Report related

        public override bool HasDataProperties => true;

        /// <inheritdoc />
        public override DerivedResultProperties DerivedResultEditProperties => 
            new DerivedResultProperties(DerivedResultPropertyType.DiscreteHarmonicDistortion, this);

        public override void SerializeResultParameters(Result result)
        {
            if (AllHarmonics)
                result.AddParameter(ReportLabel.Harmonics, UserModelResources.HarmonicSumAll);
            else
            {
                DiscreteHarmonicIndex selectedHarmonics = _meterConfig.SelectedHarmonics.Value;

                List<bool> selectedHarmonicsList = new List<bool>();
                List<DiscreteHarmonicIndex> harmonics = new List<DiscreteHarmonicIndex>();
                // Builds two parallel lists in enum order, skipping NoHarmonics, so that position
                // i in the flag array and position i in the harmonics list name the same harmonic.
                foreach (DiscreteHarmonicIndex i in Enum.GetValues(typeof(DiscreteHarmonicIndex)))
                {
                    if (i != DiscreteHarmonicIndex.NoHarmonics)
                    {
                        harmonics.Add(i);
                        selectedHarmonicsList.Add((selectedHarmonics & i) == i);
                    }
                }
                // The formatter's callback receives a position in the flag array and turns the
                // harmonic at that position into its resource label.
                string indices = CoreUtils.FormatRangeString(selectedHarmonicsList.ToArray(), i => { return ResourceService.GetString(harmonics[i]); }, ":");
                result.AddParameter(ReportLabel.Harmonics, string.Format(UserModelResources.HarmonicSumSelected, indices));
            }
        }
        #endregion

        #endregion
    }
}
