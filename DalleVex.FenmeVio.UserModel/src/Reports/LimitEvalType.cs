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
        UserFailed,
        // Pass of a check that has no fail outcome (a fail is reported as None).
        Pass,
        // Verdict of a yes/no answer.
        BoolPass,
        BoolFail,
        // Verdict of the instrument's own limit checks of a sequence result.
        MachinePassed,
        MachineFailed
    }
}
