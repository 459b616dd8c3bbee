using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Represents the settings used during either generator or monitor regulation.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class TargetChannelRegulationSettings
    {
        /// <summary>
        /// Every setting is read and written through this inner object.
        /// </summary>
        internal ITargetChannelRegulationSettings Instance { get; }

        internal TargetChannelRegulationSettings(ITargetChannelRegulationSettings instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Gets or sets the type of the regulation target.
        /// </summary>
        /// <value>
        /// The type of the target.
        /// </value>
        public RegulationTarget TargetType
        {
            get { return (RegulationTarget)Instance.TargetType; }
            set { Instance.TargetType = (DalleVex.API.RegulationTarget)value; }
        }

        /// <summary>
        /// Gets the desired target value.
        /// </summary>
        /// <value>
        /// The target value.
        /// </value>
        public DoubleSetting TargetValue
        {
            // TargetValue, StartValue and StopValue each return a fresh DoubleSetting that shares
            // the inner setting, so writes through it change regulation directly.
            get { return new DoubleSetting(Instance.TargetValue); }
        }

        /// <summary>
        /// Gets or sets the generator channel which will be adjusted to meet the target value.
        /// </summary>
        /// <value>
        /// The adjusted generator channel.
        /// </value>
        public RegulationSource AdjustSource
        {
            get { return (RegulationSource)Instance.AdjustSource; }
            set { Instance.AdjustSource = (DalleVex.API.RegulationSource)value; }
        }

        /// <summary>
        /// Gets the maximum value of the adjusted source.
        /// </summary>
        /// <value>
        /// The maximum value.
        /// </value>
        public DoubleSetting StartValue
        {
            // The name says start but the summary calls this the maximum; StopValue is the
            // minimum.
            get { return new DoubleSetting(Instance.StartValue); }
        }

        /// <summary>
        /// Gets the minimum value of the adjusted source.
        /// </summary>
        /// <value>
        /// The minimum value.
        /// </value>
        public DoubleSetting StopValue
        {
            get { return new DoubleSetting(Instance.StopValue); }
        }

        /// <summary>
        /// Gets or sets the target channel to achieve the target value.
        /// </summary>
        /// <value>
        /// The target channel.
        /// </value>
        public InputChannelIndex TargetChannel
        {
            get { return (InputChannelIndex)Instance.TargetChannel; }
            set { Instance.TargetChannel = (DalleVex.API.InputChannelIndex)value; }
        }

        /// <summary>
        /// Gets or sets the initial amplitude step size.
        /// </summary>
        /// <value>
        /// The initial steps.
        /// </value>
        public int InitialSteps
        {
            // Passed through unchecked; the initial amplitude step size is handed to the inner
            // object as given.
            get { return Instance.InitialSteps; }
            set { Instance.InitialSteps = value; }
        }

        /// <summary>
        /// Gets or sets the input configuration to use when regulating.
        /// </summary>
        /// <value>
        /// The input configuration used for regulation.
        /// </value>
        public TelviRixInputSelection RegulationInput
        {
            get { return (TelviRixInputSelection)Instance.RegulationInput; }
            set { Instance.RegulationInput = (DalleVex.API.TelviRixInputSelection)value; }
        }
    }
}
