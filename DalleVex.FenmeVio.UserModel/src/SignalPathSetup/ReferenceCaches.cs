/*
 * Groups the reference settings as double settings: the input side holds two dBr references, each
 * with an offset, and two SPL references, each with a calibrator level; the output side holds one
 * dBrG reference.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Core.Services;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
    public interface IInputReferences
    {
        IDoubleSetting dBrA { get; }
        IDoubleSetting dBrAOffset { get; }
        IDoubleSetting dBrB { get; }
        IDoubleSetting dBrBOffset { get; }
        IDoubleSetting dBSpl1 { get; }
        IDoubleSetting dBSpl1CalibratorLevel { get; }
        IDoubleSetting dBSpl2 { get; }
        IDoubleSetting dBSpl2CalibratorLevel { get; }
    }

    public interface IOutputRefs
    {
        IDoubleSetting dBrG { get; }
    }
}
