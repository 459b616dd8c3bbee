using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// The EQ dialogs that the signal path setup view models open: editing an EQ table, choosing an
    /// output or jitter EQ (including the "create new" and "load from file" entries), and the EQ of an
    /// input. The program's signal path setup editor implements it.
    /// </summary>
    public interface IEqEditor
    {
        void EditEq(IoEqSettings settings);

        void SelectEq(IoEqSettings settings, string eq);

        void ShowInputEq(int inputIndex);
    }
}
