using DalleVex.API;

namespace DalleVex.FenmeVio.UserModel.Generators
{
    /// <summary>
    /// The generator type the state keeps (SquarewaveGeneratorType) as the API's types of the
    /// sine generators: a dual sine is a split frequency, a variable phase sine a split phase, a
    /// waveform file a file; every other type is a sine (the IMD generator's: its tones).
    /// </summary>
    internal static class GeneratorTypeExtensions
    {
        public static GeneratorType ToSine(this SquarewaveGeneratorType type)
        {
            return type == SquarewaveGeneratorType.File ? GeneratorType.File : GeneratorType.Sine;
        }

        /// <summary>The IMD generator plays its tones or a waveform file.</summary>
        public static ImdGeneratorType ToImd(this SquarewaveGeneratorType type)
        {
            return type == SquarewaveGeneratorType.File ? ImdGeneratorType.File : ImdGeneratorType.Imd;
        }

        public static SplitSineGeneratorType ToSplitSine(this SquarewaveGeneratorType type)
        {
            switch (type)
            {
                case SquarewaveGeneratorType.SineDual:
                    return SplitSineGeneratorType.SplitFrequency;
                case SquarewaveGeneratorType.SineVarPhase:
                    return SplitSineGeneratorType.SplitPhase;
                default:
                    return SplitSineGeneratorType.Sine;
            }
        }

        public static SplitSineWithFileGeneratorType ToSplitSineWithFile(this SquarewaveGeneratorType type)
        {
            return type == SquarewaveGeneratorType.File ? SplitSineWithFileGeneratorType.File : (SplitSineWithFileGeneratorType)type.ToSplitSine();
        }
    }
}
