/*
 * Holds helper types nested in BenchMode. SettlingParametersEx presents one time-domain settling
 * parameter set as API properties; each property is backed by a setting object wrapped around a
 * state variable and disposed with it. MeterSettlingConfig keeps an ordered list of distinct input
 * and meter-type pairs, using MeterSettlingKey for value equality. GetSettledMeterReadings reads
 * that list back by index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel.BenchMode
{
    public partial class BenchMode
    {
        /// <summary>
        /// Each property forwards to the Value of a setting object built from the matching
        /// TimeDomainSettlingParamsKind variable. The double settings also receive the unit
        /// references passed to the constructor.
        /// </summary>
        public class SettlingParametersEx : MarshalByRefObject, ISettlingParametersEx, IDisposable
        {
            public EnumSetting<SettlingAlgorithmEx> AlgorithmSetting { get; private set; }
            public DoubleSetting SettlingTimeSetting { get; private set; }
            public DoubleSetting DelayTimeSetting { get; private set; }
            public DoubleSetting DelayCyclesSetting { get; private set; }
            public DoubleSetting ToleranceSetting { get; private set; }
            public DoubleSetting FloorSetting { get; private set; }
            public IntSetting PointsSetting { get; private set; }
            public DoubleSetting CyclesSetting { get; private set; }


            internal SettlingParametersEx(TimeDomainSettlingParamsKind settling, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
            {
                // MeterType is read from the settling variables once, here at construction.
                MeterType = settling.MeterType;
                AlgorithmSetting = new EnumSetting<SettlingAlgorithmEx>(settling.SettlingType);
                SettlingTimeSetting = new DoubleSetting(settling.SettlingTime, unitRefs);
                DelayTimeSetting = new DoubleSetting(settling.DelayTime, unitRefs);
                DelayCyclesSetting = new DoubleSetting(settling.DelayCycles, unitRefs);
                ToleranceSetting = new DoubleSetting(settling.Tolerance, unitRefs);
                FloorSetting = new DoubleSetting(settling.Floor, unitRefs);
                PointsSetting = new IntSetting(settling.Points);
                CyclesSetting = new DoubleSetting(settling.SettlingCycles, unitRefs);
            }

            #region ISettlingParametersEx implementation

            public SettlingMeterType MeterType { get; private set; }
            public SettlingAlgorithmEx Algorithm
            {
                get => AlgorithmSetting.Value;
                set => AlgorithmSetting.Value = value;
            }
            public double SettlingTime
            {
                get => SettlingTimeSetting.Value;
                set => SettlingTimeSetting.Value = value;
            }
            public double DelayTime
            {
                get => DelayTimeSetting.Value;
                set => DelayTimeSetting.Value = value;
            }
            public double DelayCycles
            {
                get => DelayCyclesSetting.Value;
                set => DelayCyclesSetting.Value = value;
            }
            public double Tolerance
            {
                get => ToleranceSetting.Value;
                set => ToleranceSetting.Value = value;
            }
            public double Floor
            {
                get => FloorSetting.Value;
                set => FloorSetting.Value = value;
            }
            /// <summary>
            /// Reads and writes the floor setting's unit as text.
            /// </summary>
            public string FloorUnit
            {
                get => FloorSetting.UnitText;
                set => FloorSetting.UnitText = value;
            }
            /// <summary>
            /// Builds a new array on each read, turning each unit in the floor setting's list into
            /// its display string with UnitServices.GetUnitString.
            /// </summary>
            public string[] FloorUnits => FloorSetting.UnitList.Select(UnitServices.GetUnitString).ToArray();
            public int Points
            {
                get => PointsSetting.Value;
                set => PointsSetting.Value = value;
            }
            public double SettlingCycles
            {
                get => CyclesSetting.Value;
                set => CyclesSetting.Value = value;
            }
            #endregion

            #region IDisposable support

            /// <summary>
            /// Disposes the eight settings and nulls them; every property reads through one of
            /// these settings, so none can be used after Dispose.
            /// </summary>
            public void Dispose()
            {
                AlgorithmSetting.Dispose();
                AlgorithmSetting = null;
                SettlingTimeSetting.Dispose();
                SettlingTimeSetting = null;
                DelayTimeSetting.Dispose();
                DelayTimeSetting = null;
                DelayCyclesSetting.Dispose();
                DelayCyclesSetting = null;
                ToleranceSetting.Dispose();
                ToleranceSetting = null;
                FloorSetting.Dispose();
                FloorSetting = null;
                PointsSetting.Dispose();
                PointsSetting = null;
                CyclesSetting.Dispose();
                CyclesSetting = null;
            }
            #endregion IDisposable support
        } // end of public class SettlingParametersEx : MarshalByRefObject, ISettlingParametersEx

        /// <summary>
        /// Value key for one input and meter-type pair, used by the Contains checks on
        /// MeterSettlingConfig's list.
        /// </summary>
        class MeterSettlingKey
        {
            public TelviRixInputSelection Input { get; }
            public SettlingMeterType MeterType { get; }

            public MeterSettlingKey(TelviRixInputSelection input, SettlingMeterType meterType)
            {
                Input = input;
                MeterType = meterType;
            }


            /// <summary>
            /// The as cast selects the typed overload below, so null or a non-key object arrives
            /// there as null and compares unequal.
            /// </summary>
            public override bool Equals(object obj)
            {
                // ReSharper disable once TailRecursiveCall
                return Equals(obj as MeterSettlingKey);
            }

            private bool Equals(MeterSettlingKey other)
            {
                if (other == null)
                    return false;
                // The two-argument Equals here is the static object.Equals, which compares
                // MeterType by value and allows nulls.
                return Input == other.Input && Equals(MeterType, other.MeterType);
            }

            public override int GetHashCode()
            {
                // Multiplication binds tighter than XOR, so this is (input * 397) ^ meter hash.
                // For an input whose integer value is 1 and a meter hash of 5, the result is 397 ^
                // 5 = 392. Equal keys give equal hashes, since both parts come from the compared
                // values.
                return ((int)Input) * 397 ^ MeterType.GetHashCode();

            }
        }

        /// <summary>
        /// Ordered list of distinct keys. The same index i in GetInput and GetMeterType refers to
        /// one entry, and entries keep the order in which they were first added.
        /// </summary>
        class MeterSettlingConfig : MarshalByRefObject, IMeterSettlingConfiguration
        {
            readonly System.Collections.Generic.List<MeterSettlingKey> _settlingInfo = new System.Collections.Generic.List<MeterSettlingKey>();

            public void Add(TelviRixInputSelection input, SettlingMeterType meterType)
            {
                // create key object.
                InvokeServices.DoInvoke(() =>
                {
                    var mi = new MeterSettlingKey(input, meterType);
                    // Duplicates are skipped using the key's value equality. Add(input1, X),
                    // Add(input1, X), Add(input2, X) leaves Count at 2, with input1/X at index 0.
                    if (!_settlingInfo.Contains(mi)) _settlingInfo.Add(mi);
                });
            }

            public bool Contains(TelviRixInputSelection input, SettlingMeterType meterType)
            {
                // Searches the list in order with a new key, relying on MeterSettlingKey.Equals.
                return InvokeServices.DoInvoke(() => _settlingInfo.Contains(new MeterSettlingKey(input, meterType)));
            }

            public int Count => InvokeServices.DoInvoke(() => _settlingInfo.Count);

            public TelviRixInputSelection GetInput(int index)
            {
                return InvokeServices.DoInvoke(() =>
                {
                    // The index is checked against the current count by UserModelUtils.CheckRange
                    // before the list is read.
                    UserModelUtils.CheckRange(index, _settlingInfo.Count);
                    return _settlingInfo[index].Input;
                });
            }

            public SettlingMeterType GetMeterType(int index)
            {
                return InvokeServices.DoInvoke(() =>
                {
                    // The same check as in GetInput, so both accessors accept the same index
                    // range.
                    UserModelUtils.CheckRange(index, _settlingInfo.Count);
                    return _settlingInfo[index].MeterType;
                });
            }
        }
    } // end of public class BenchMode
} // end of namespace DalleVex.FenmeVio.UserModel.BenchMode
