using DalleVex.API;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The state of a measurement's start, analyze and generate commands as its window shows
    /// them: whether each can be used now (active) and at all with the signal path (available),
    /// whether it runs, and the warning on analyzing.
    /// </summary>
    public interface ICommandSettings
    {
        IBoolKind_ReadOnly StartActive { get; }

        IBoolKind_ReadOnly StartAvailable { get; }

        IBoolKind_ReadOnly IsStarting { get; }

        IBoolKind_ReadOnly AnalyzeActive { get; }

        IBoolKind_ReadOnly AnalyzeAvailable { get; }

        IBoolKind_ReadOnly IsAnalyzing { get; }

        IEnumKind_ReadOnly<APWarning> AnalyzeWarning { get; }

        IBoolKind_ReadOnly GenerateActive { get; }

        IBoolKind_ReadOnly GenerateAvailable { get; }

        IBoolKind_ReadOnly IsGenerating { get; }
    }
}
