/*
 * Status-bit settings for a digital output: the application type, the raw status bytes as an
 * array, and separate consumer and professional sub-settings.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IDigitalOutputStatusBitsSettings 
	{
		StatusBitsApplication Application { get; set; }

		byte[] StatusBytes { get; set; }

		IConsumerStatusBitsSettings ConsumerSettings { get; }

		IProfessionalStatusBitsSettings ProfessionalSettings { get; }
	}
}
