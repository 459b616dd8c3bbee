/*
 * Digital input reference levels: two dBr references with offsets and two SPL references with
 * calibrator levels, each a unit-aware setting.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IDigitalInputReferences 
	{
		IDoubleSetting dBrA { get; }

		IDoubleSetting dBrAOffset { get; }

		IDoubleSetting dBrB { get; }

		IDoubleSetting dBrBOffset { get; }

		IDoubleSetting dBSpl1 { get; }

		IDoubleSetting dBSpl1CalibratorLevel { get; }

		IDoubleSetting dBSpl2 { get; }

		IDoubleSetting dBSpl2CalibratorLevel { get; }

		/// <summary>
		/// Takes the reference type to set and a plain integer channel, not an InputChannelIndex.
		/// </summary>
		void SetReferenceFromInput ( DbReferenceType dbReference, int channel );
		
	}
}
