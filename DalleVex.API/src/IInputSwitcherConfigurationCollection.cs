/*
 * Extends the base switcher configuration collection with a Name that can be read and written.
 */
namespace DalleVex.API
{
	public interface IInputSwitcherConfigurationCollection : IInputSwitcherConfigurationBaseCollection
	{
	    string Name {
	        get;
	        set;
	    }

	}
}
