/*
 * Gives the level meter and the frequency meter used for regulation on a given input, each
 * returned as an internal meter.
 */
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Results
{
    public interface IRegulationMeters
    {
        IInternalMeter LevelMeterForRegulation(int inputIndex);
        IInternalMeter FreqMeterForRegulation(int inputIndex);
    }
}
