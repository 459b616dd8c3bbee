using System.Linq;

namespace DalleVex.API
{
    /// <summary>
    /// Provides access to apply a calibration of the input references to the generator settings during a sequence
    /// </summary>
    public interface IReferenceLevelsSequenceSettings
    {
        /// <summary>
        /// Gets or sets whether to automatically calibrate the generator based on the input reference (true) or to absolutely copy the generator settings based on the signal path/state selected by the <see cref="CopyReferencesFromSignalPath">signal path.</see>
        /// </summary>
        bool AutoSetGeneratorLevel { get; set; }
        /// <summary>
        /// Gets the list of <see cref="IDalleVexFenmevio.SignalPaths">Signal Paths</see> that can be used for setting the input references when a <see cref="ISignalPathToggleStep"/> is used in the sequence
        /// </summary>
        string[] SignalPaths { get; }
        /// <summary>
        /// Gets the name of the signal path to copy the reference settings from the specified signal path
        /// and state.  At runtime, this inputsignal path and state will be applied to the FenmeVio analyzer and then for this 
        /// specified signal path's reference values copied automatically to the installed reference values in 
        /// this <see cref="IReferenceLevelsMeasurement">measurement.</see>     
        /// </summary>
        string CopyReferencesFromSignalPath { get; set; }
    }
}
