/*
 * Specializes the stepped-frequency generator for crosstalk sweeps. It hands crosstalk-specific
 * start and stop report labels to the base, turns off arbitrary waveforms, the waveform selector
 * and bit-exact output, and exposes the base's sweep parameters through
 * ICrosstalkFrequencySweepGenerator.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel.Generators
{
	public class CrosstalkFrequencySweepGenerator : SteppedFrequencyGeneratorBase, ICrosstalkFrequencySweepGenerator
	{
		internal CrosstalkFrequencySweepGenerator(SignalPathSetupContext setup, SquareGeneratorKind generator, SweepParamsBase generatorSweepParams)
			: base(setup, generator, generatorSweepParams, ReportLabel.CrosstalkFrequencySweepGeneratorStartTitle, ReportLabel.CrosstalkFrequencySweepGeneratorStopTitle)
		{
		}

		protected override bool HasArbWaveform => false;
		protected override bool IsWaveformSelectorActive => false;
		protected override bool IsBitExact => false;

		public IFrequencySweepParameters SweepParameters => InternalSweepParams;
	}
}
