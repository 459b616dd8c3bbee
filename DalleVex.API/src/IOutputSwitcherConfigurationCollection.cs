/*
 * Adds a settable name to the base output switcher configuration.
 */
namespace DalleVex.API
{
    public interface IOutputSwitcherConfigurationCollection : IOutputSwitcherConfigurationBaseCollection
    {
        string Name { get; set; }
    }
}
