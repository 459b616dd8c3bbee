/*
 * Lets callers switch a generator on or off with two parameterless calls.
 */
namespace DalleVex.FenmeVio.UserModel.Generators
{
    public interface IGeneratorOnOff
    {
        void TurnGeneratorOn();
        void TurnGeneratorOff();
    }
}
