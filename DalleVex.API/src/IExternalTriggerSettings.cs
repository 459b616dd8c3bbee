/*
 * External trigger settings: output trigger source and logic level, and input trigger threshold
 * and edge.
 */
using System;
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IExternalTriggerSettings 
	{
		TriggerSource OutputTriggerSource { get; set; }

		IDoubleSetting OutputTriggerLogicLevel { get; }

        /// <summary>
        /// Obsolete with error set, so any use fails to compile; the message points to
        /// InputTriggerThreshold.
        /// </summary>
        [Obsolete("This property is obsolete. Use InputTriggerThreshold instead.", true)]
	    [DalleVex.API.Attributes.ObsoleteInVersionAttribute( "4.2" )]
		IDoubleSetting InputTriggerLogicLevel { get; }

	    IDoubleSetting InputTriggerThreshold { get; }

		TriggerEdge InputTriggerEdge { get; set; }

	}
}
