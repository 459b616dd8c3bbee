/*
 * Extends IAuxControl with a hex setting, an indexer of enum settings, and a lookup of a setting's
 * index.
 */
namespace DalleVex.FenmeVio.UserModel
{
    using API;
    using DalleVex.API;
    using DalleVex.FenmeVio.UserModelServices;

    public interface IInternalAuxControl : IAuxControl
    {
        IIntSetting HexSetting { get; }
        new IEnumSetting<AuxControlState> this[int index] { get; }
        int IndexOf(ISetting setting);
    }
}
