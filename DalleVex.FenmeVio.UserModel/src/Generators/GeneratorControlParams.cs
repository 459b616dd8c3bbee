/*
 * Collects the settings that a generator's controls work with. The constructor keeps the given
 * generator. Only when that generator is a BaseSineGenerator whose SineDual is a
 * SplitFrequencyGenerator does it also take the dual-sine amplitude ratio and split settings;
 * otherwise Generator, DualSineAmplRatio and DualSineSplit stay null. The remaining fields are
 * public and writable, and other code fills them in, as JitterSweepGenerator does for Jitter and
 * JitterSweep.
 */
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Core;
using DalleVex.Om.Common;
using System.Diagnostics.Contracts;
using DalleVex.FenmeVio.Reports;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;



namespace DalleVex.FenmeVio.UserModel.Generators
{
	public class GeneratorControlParams
	{
		public readonly IBaseArbGenerator ArbGenerator;
		public readonly BaseSineGenerator Generator;
		public BurstWfmGenerator BurstGen;
		public OutputChannelSetting SourceChannelSetting;
		public IDoubleSetting LevelRatio;
		public IDoubleSetting DualSineAmplRatio;
		public IBoolSetting DualSineSplit;
		public ImdGeneratorSettings ImdSettings;
		public DalleVex.FenmeVio.UserModel.SignalPathSetup.JitterSettings Jitter;
		public BasicSweepParameters JitterSweep;

		public GeneratorControlParams(IBaseArbGenerator gen)
		{
			ArbGenerator = gen;
			if (gen is BaseSineGenerator)
			{
				Generator = (BaseSineGenerator)ArbGenerator;
				if (Generator.SineDual is SplitFrequencyGenerator)
				{
					SplitFrequencyGenerator splitGen = (SplitFrequencyGenerator)Generator.SineDual;
					DualSineAmplRatio = splitGen.AmplRatioSetting;
					DualSineSplit = splitGen.SplitSetting;
				}
			}
		}

		/// <summary>
		/// Reads through the generator passed to the constructor, so a null generator makes this
		/// getter throw NullReferenceException.
		/// </summary>
		public SignalPathSetupContext SetupContext => ArbGenerator.SetupContext;
	}
}
