namespace DalleVex.FenmeVio.UserModel.Generators
{
    /// <summary>
    /// Underlying values follow declaration order.
    /// </summary>
    public enum MultitoneDefinitionWarningType
    {
        SampleRate,
        Length,
        NumberOfTones
    }
}
