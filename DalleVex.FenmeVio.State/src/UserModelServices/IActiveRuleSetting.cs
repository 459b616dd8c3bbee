namespace DalleVex.FenmeVio.UserModelServices
{
    /// <summary>
    /// Setting that a condition outside its own group can turn off.
    /// </summary>
    public interface IActiveRuleSetting
    {
        bool IsActiveByExternalCondition { get; }
    }
}
