namespace DalleVex.Om.Common
{
    /// <summary>
    /// Names the rule a kind is asked about in <see cref="IScalarKind.IsActive"/>. A kind owner
    /// gives a kind one condition per rule it uses; Normal (the default) and Combined ask for all of
    /// them at once, and a rule with no condition of its own counts as active.
    /// </summary>
    public enum ActiveRuleType
    {
        Normal = 0,
        Combined,
        AllOf,
        Any,
        NormalActive,
        StateActive,
        Enabled,
        Allowed,
        Visible,
        Hide,
        HideDisable,
        Read,
        Edit,
        Data,
        Direct,
        Public,
        Report,
        Custom,
        Digital,
        Generator,
        TimeOut,
        RuleA,
        NotExcluded,
        OrInactiveNonDefault,
        UserInteraction,
        UserEnableDisable,
        UseSelectedApplication,
        IsActiveByExternalCondition,
        AnalyzeParameters,
        ActiveWhenMedium,
        UiIsActive,
        WouldBeActive,
    }
}
