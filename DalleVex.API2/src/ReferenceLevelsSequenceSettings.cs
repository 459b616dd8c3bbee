using System;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
    /// <summary>A grouping of properties that provide all of the acquisition settings for a base sweep measurement.</summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ReferenceLevelsSequenceSettings 
    {
        internal readonly IReferenceLevelsSequenceSettings Instance;
        internal ReferenceLevelsSequenceSettings(IReferenceLevelsSequenceSettings instance) { Instance = instance; }
        /// <summary>Sets a value that indicates whether the test system automatically sets the signal generator level using the SPL generator level, and signal level to generator level + analyzer level of separate meter measurement.
        /// the flag value</summary>
        public Boolean AutoSetGeneratorLevel
        {
            get
            {
                return Instance.AutoSetGeneratorLevel;
            }
            set
            {
                Instance.AutoSetGeneratorLevel = value;
            }
        }
        /// <summary>Gets a list of analog and digital signal path names. Output ports are specified first; Analog output channel names / signal paths
        /// v The unwrapped values</summary>
        public String[] SignalPaths
        {
            get
            {
                return Instance.SignalPaths;
            }
        }
        /// <summary>Copies the analysis references for the specified signal path to all default signal paths.
        /// v The name of the signal path to copy from</summary>
        public String CopyReferencesFromSignalPath
        {
            get
            {
                return Instance.CopyReferencesFromSignalPath;
            }
            set
            {
                Instance.CopyReferencesFromSignalPath = value;
            }
        }
    }
}
