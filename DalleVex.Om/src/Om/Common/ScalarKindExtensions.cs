namespace DalleVex.Om.Common
{
    public static class ScalarKindExtensions
    {
        /// <summary>Whether the kind is active under all of its rules.</summary>
        public static bool IsActive(this IScalarKind kind)
        {
            return kind.IsActive(ActiveRuleType.Normal);
        }
    }
}
