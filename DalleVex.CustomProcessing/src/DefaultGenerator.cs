namespace DalleVex.CustomProcessing
{
    /// <summary>
    /// This class is used to place an TelviRix CustomGenerator placeholder into a library
    /// if another library is expected to provide the generator.
    /// </summary>
    internal class DefaultGenerator : TelviRixCustomGenerator
    {
        /// <summary>
        /// The placeholder accepts any property values without checking them.
        /// </summary>
        public override void ValidatePropertyValues(IAPxComputeState state)
        {
        }
    }
}
