using DalleVex.API;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Whether an input connector's signal can be equalized: not the demo input, nor the balanced S/PDIF input
    /// (it reads the bitstream itself); the setup's report leaves their EQ out too.</summary>
    public static class InputConnectorExts
    {
        public static bool AllowEq(this InputConnectorType connector)
        {
            return connector != InputConnectorType.Demo && connector != InputConnectorType.BalancedSpdif;
        }
    }

    /// <summary>Whether an output connector's signal can be equalized: any output that puts a signal out.</summary>
    public static class OutputConnectorExts
    {
        public static bool AllowEq(this OutputConnectorType connector)
        {
            return SignalPathSetupContext.OutputDomainOf(connector) != OutputDomain.None;
        }
    }
}
