using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.PpcLib;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The results that a measurement keeps in kinds of its own beyond those its type produces
    /// (a custom measurement's plug-in results), which a project reads back through it, and the
    /// results a run works out other than from levels of the acquisition.
    /// </summary>
    public abstract partial class MeasurementContextKind
    {
        /// <summary>A result of the measurement's own kind for <paramref name="resultType"/>, or null where the result list makes it.</summary>
        protected internal virtual ResultKindBase CreateOwnResult(MeasurementResultType resultType)
        {
            return null;
        }

        /// <summary>
        /// Stops a run of a measurement whose software option (PESQ, POLQA) the instrument is not
        /// licensed for: the measurement is then not valid, and names the option it needs.
        /// </summary>
        private void CheckRequiredOption()
        {
            string required = MeasurementRestrictionsManager.Instance.GetRequiredOption(ContextType, true, OmManager.Instance.HardwareInfo);
            ContextValidityFlags flags = string.IsNullOrEmpty(required)
                ? ValidFlags.Value & ~ContextValidityFlags.OptionNotInstalled
                : ValidFlags.Value | ContextValidityFlags.OptionNotInstalled;
            ChangeBatch.Commit(new ScalarChange(RequiredContextOption, required ?? string.Empty), new ScalarChange(ValidFlags, flags));
            if (!string.IsNullOrEmpty(required))
                throw ApiExtensions.MakeException(APError.FunctionRequiresAnOption);
        }

        /// <summary>
        /// The data a run gives a result that the measurement works out by itself (a plug-in's
        /// result, a TEDS table, a bitstream comparison), or null for a result computed from the
        /// levels of the acquisition.
        /// </summary>
        protected virtual Data ComputeOwnResult(ResultKindBase result, OmDataChannelCollection input, OmDataChannelCollectionList held, int index)
        {
            return null;
        }
    }
}
