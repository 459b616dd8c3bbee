using System;

namespace DalleVex.API
{
    /// <summary>
    /// Base interface for regulation settings
    /// </summary>
       public interface IRegulationSettings : ITargetChannelRegulationSettings
    {

        /// <summary>
        /// The minimum value
        /// </summary>
        [Obsolete("This property is obsolete. Use StartValue and StopValue instead.")]
        [DalleVex.API.Attributes.ObsoleteInVersion("4.4")]
        IDoubleSetting SourceMinValue { get; }
        /// <summary>
        /// The maximum value
        /// </summary>
        [Obsolete("This property is obsolete. Use StartValue and StopValue instead.")]
        [DalleVex.API.Attributes.ObsoleteInVersion("4.4")]
        IDoubleSetting SourceMaxValue { get; }

        /// <summary>
        /// The default level to use for the target group
        /// </summary>
        RegulationTargetChannel TargetChannelType { get; set; }

        /// <summary>
        /// The physical quantity to regulate.  Example, Level or THD+N
        /// </summary>
        RegulationTargetValueType TargetValueType { get; set; }

    }
}
