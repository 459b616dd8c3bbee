namespace DalleVex.FenmeVio.UserModel.Generators
{
    /// <summary>
    /// Underlying values follow declaration order.
    /// </summary>
    public enum MultitoneDefinitionWarningType
    {
        SampleRate,
        Length,
        NumberOfTones,
        // The names the multitone editor reads the same warnings under.
        GeneratorLength = Length,
        ToneConfiguration = NumberOfTones,
    }
}
