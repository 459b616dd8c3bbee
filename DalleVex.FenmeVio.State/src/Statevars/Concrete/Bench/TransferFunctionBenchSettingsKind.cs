using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The bench mode's transfer function: its settings with the results it keeps (a measurement keeps them in its context).</summary>
    public class TransferFunctionBenchSettingsKind : TransferFunctionSettingsKind
    {
        public TransferFunctionBenchSettingsKind(string name = "TransferFnSettings")
            : base(name)
        {
            ResultList = Add(new ResultsListKind());
        }

        public ResultsListKind ResultList { get; }
    }
}
