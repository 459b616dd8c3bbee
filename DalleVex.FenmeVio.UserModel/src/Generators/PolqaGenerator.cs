/*
 * Binds the shared PESQ/POLQA generator logic to the POLQA generator kind and exposes it through
 * both the plain and the averaging POLQA generator interfaces, so one class serves either role.
 */
using System.Reactive.Disposables;

using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Core;
using RPT = DalleVex.FenmeVio.Reports;
using AS = DalleVex.FenmeVio.State;
using DalleVex.Om.Common;


namespace DalleVex.FenmeVio.UserModel.Generators
{
    /// <summary>
    /// POLQA variant; all behavior comes from PesqPolqaGenerator, with PolqaSignalType as the
    /// signal-type enum.
    /// </summary>
    public class PolqaGenerator : PesqPolqaGenerator<PolqaSignalType>, IPolqaGenerator, IPolqaAverageGenerator
    {
        /// <summary>
        /// Forwards all four arguments unchanged to the base. The constructor is internal, so only
        /// code in this assembly can create instances.
        /// </summary>
        internal PolqaGenerator(SignalPathSetupContext setup, PolqaGeneratorKind gen, bool isAverage, IBoolKind_ReadOnly bitexactAvailable)
            : base(setup, gen, isAverage, bitexactAvailable)
        {
        }
    }
}
