using System;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
    /// <summary>A setter is created for generator automation after the targets are specified.</summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ReferenceLevelsAutoGeneratorLevelSetter 
    {
        internal readonly IReferenceLevelsAutoGeneratorLevelSetter Instance;
        internal ReferenceLevelsAutoGeneratorLevelSetter(IReferenceLevelsAutoGeneratorLevelSetter instance) { Instance = instance; }
        /// <summary>Runs the setter SetGeneratorLevel.
        /// Returns a value indicating success or failure.</summary>
        public Boolean SetGeneratorLevel()
        {
            return Instance.SetGeneratorLevel();
        }
        /// <summary>Sets the type of output channel to set the level on when using level regulation.
        /// </summary>
        public RegulationTargetChannel TargetChannelType
        {
            get
            {
                return ((IRegulationSettings)Instance).TargetChannelType;
            }
            set
            {
                ((IRegulationSettings)Instance).TargetChannelType = value;
            }
        }
        /// <summary>Sets the type of target value - either level or distortion.
        /// </summary>
        public RegulationTargetValueType TargetValueType
        {
            get
            {
                return ((IRegulationSettings)Instance).TargetValueType;
            }
            set
            {
                ((IRegulationSettings)Instance).TargetValueType = value;
            }
        }
        /// <summary>Sets the target output type to be used for regulation.
        /// the target output type</summary>
        public RegulationTarget TargetType
        {
            get
            {
                return ((ITargetChannelRegulationSettings)Instance).TargetType;
            }
            set
            {
                ((ITargetChannelRegulationSettings)Instance).TargetType = value;
            }
        }
        /// <summary>Sets the target value to be used for regulation.
        /// The target value</summary>
        public DoubleSetting TargetValue
        {
            get
            {
                return new DoubleSetting(((ITargetChannelRegulationSettings)Instance).TargetValue);
            }
        }
        /// <summary>Sets the target output channel (Analog only) type to use for regulation.
        /// Indicates the selection.</summary>
        public RegulationSource AdjustSource
        {
            get
            {
                return ((ITargetChannelRegulationSettings)Instance).AdjustSource;
            }
            set
            {
                ((ITargetChannelRegulationSettings)Instance).AdjustSource = value;
            }
        }
        /// <summary>Sets the target output channel start value to use for regulation.
        /// the start value</summary>
        public DoubleSetting StartValue
        {
            get
            {
                return new DoubleSetting(((ITargetChannelRegulationSettings)Instance).StartValue);
            }
        }
        /// <summary>Sets the target output channel stop value to use for regulation.
        /// the stop value</summary>
        public DoubleSetting StopValue
        {
            get
            {
                return new DoubleSetting(((ITargetChannelRegulationSettings)Instance).StopValue);
            }
        }
        /// <summary>Sets which generator channel  is used for control.
        /// The input channel.</summary>
        public InputChannelIndex TargetChannel
        {
            get
            {
                return ((ITargetChannelRegulationSettings)Instance).TargetChannel;
            }
            set
            {
                ((ITargetChannelRegulationSettings)Instance).TargetChannel = value;
            }
        }
        /// <summary>Sets the number of initial steps used to determine search direction; Minimum is 1; Up to 30 / 100 stepped values can be used.
        /// The initial steps</summary>
        public Int32 InitialSteps
        {
            get
            {
                return ((ITargetChannelRegulationSettings)Instance).InitialSteps;
            }
            set
            {
                ((ITargetChannelRegulationSettings)Instance).InitialSteps = value;
            }
        }
        /// <summary>Specifies the analysis path to use for level regulation.
        /// The input port used for regulation.</summary>
        public TelviRixInputSelection RegulationInput
        {
            get
            {
                return ((ITargetChannelRegulationSettings)Instance).RegulationInput;
            }
            set
            {
                ((ITargetChannelRegulationSettings)Instance).RegulationInput = value;
            }
        }
    }
}
