/*
 * Binds the shared PESQ/POLQA generator logic to the PESQ generator kind and exposes it through
 * both the plain and the averaging PESQ generator interfaces, so one class serves either role.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Reports;
using static DalleVex.Common.InvokeServices;
using R = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using RPT = DalleVex.FenmeVio.Reports;
using DalleVex.Core;
using AS = DalleVex.FenmeVio.State;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Generators
{
    /// <summary>
    /// PESQ variant; all behavior comes from PesqPolqaGenerator, with PesqSignalType as the
    /// signal-type enum.
    /// </summary>
    public class PesqGenerator : PesqPolqaGenerator<PesqSignalType>, IPesqGenerator, IPesqAverageGenerator
    {
        /// <summary>
        /// Passes every argument unchanged to the base constructor. isAverage and bitexactAvailable
        /// are handled there, not here.
        /// </summary>
        internal PesqGenerator(SignalPathSetupContext setup, PesqGeneratorKind gen, bool isAverage, IBoolKind_ReadOnly bitexactAvailable)
            : base(setup, gen, isAverage, bitexactAvailable)
        {
        }
    }
}
