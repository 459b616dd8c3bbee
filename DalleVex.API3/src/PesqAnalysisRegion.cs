/*
 * Signal region to analyze: All at 0, ActiveSpeech at 1 or Silence at 2.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum PesqAnalysisRegion
	{
		All,
		ActiveSpeech,
		Silence
	}
}
