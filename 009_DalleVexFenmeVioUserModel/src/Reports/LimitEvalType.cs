namespace DalleVex.FenmeVio.UserModel.Reports
{
    /// <summary>
    /// Underlying values follow member order, so None is the default value.
    /// </summary>
    public enum LimitEvalType
    {
        None,
        Passed,
        Failed,
        UserPassed,
        UserFailed
    }
}
