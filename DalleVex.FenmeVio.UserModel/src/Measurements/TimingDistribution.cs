/*
 * A named group of timing settings: cycles and time are read-write double settings and the
 * crossover frequency is read-only. All three wrap statevars and share one unit-reference source.
 * The interface properties Cycles, Time and CrossOverFreq return the same wrapper objects as the
 * concrete properties, and Dispose releases all three.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using static DalleVex.Common.InvokeServices;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class TimingDistribution : MarshalByRefObject, ITimingDistribution
    {
        public TimingDistribution(string name, IDoubleKind_ReadWrite cycles, IDoubleKind_ReadOnly xfreq, IDoubleKind_ReadWrite time, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
        {
            Name = name;
            CycleSetting = new DoubleSetting(cycles, unitRefs);
            TimeSetting = new DoubleSetting(time, unitRefs);
            CrossFreqSetting = new DoubleReadOnlySetting(xfreq, unitRefs);
        }

        #region ITimingDistribution Members
        public string Name { get; private set; }
        public DoubleSetting CycleSetting { get; }
        public DoubleSetting TimeSetting { get; }
        public DoubleReadOnlySetting CrossFreqSetting { get; }
        #endregion

        #region IDisposable Members
        public void Dispose()
        {
            // The properties are get-only, so they still hold their disposed wrappers after this
            // call.
            CycleSetting?.Dispose();
            TimeSetting?.Dispose();
            CrossFreqSetting?.Dispose();
        }
        #endregion

        #region ITimingDistribution Members

        public IDoubleSetting Cycles { get { return CycleSetting; } }

        public IDoubleSetting Time { get { return TimeSetting; } }

        public IDoubleReadOnlySetting CrossOverFreq { get { return CrossFreqSetting; } }

        #endregion
    }
}
