namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathSetupContext
    {
        /// <summary>The bench mode's transfer function settings and results.</summary>
        public TransferFunctionBenchSettingsKind TransferFunctionSettings { get; } = new TransferFunctionBenchSettingsKind();

        /// <summary>The bench mode transfer function's stimulus.</summary>
        public TransferFunctionGeneratorKind TransferFunctionGenerator { get; } = new TransferFunctionGeneratorKind("TransferFnGenerator");

        /// <summary>Whether and where the bench mode's transfer function records what it acquires.</summary>
        public SaveFileSettingsKind TransferFunctionRecordSettings { get; } = new SaveFileSettingsKind("TransferFnRecordFileSettings");

        /// <summary>A run of the setup plays the path's generator; the bench transfer function's run plays its stimulus.</summary>
        protected override GeneratorKind RunGenerator
        {
            get { return BenchRunSettings == TransferFunctionSettings ? TransferFunctionGenerator : Generator; }
        }
    }
}
