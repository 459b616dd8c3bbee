namespace DalleVex.API
{
	/// <summary>
	/// Intermodulation distortion test type.
	/// </summary>
	public enum IMDType
	{
		/// <summary>
		/// Numeric values are set explicitly, so reordering members does not change them.
		/// </summary>
		SMPTE = 0,
		DFD = 1,
		CCIF = 2,
		MOD = 3,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		ANSI = 4,
		Ccif = CCIF,
		CCIF_Diff = 5,
		CcifDfd = CCIF,
		CcifDiff = 7,
		CcifModDist = 8,
		Dfd = DFD,
		DfdDist = 9,
		DinDfd = DFD,
		FastFourierTransforms = 11,
		ITU = 12,
		Mod = MOD,
		Mod2 = 13,
		ModulationDistortion = MOD,
		PolynomialFit = 15,
		RealBroadBand = 16,
		Smpte = SMPTE,
		SmpteDin = SMPTE,
		TwoTone = 18,
	}
}
