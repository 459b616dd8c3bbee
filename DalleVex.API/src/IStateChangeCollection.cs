/*
 * Declares an enumerable collection interface with one method to add a state change and one to
 * commit changes.
 */
using System.Collections.Generic;

namespace DalleVex.API
{
	/// <summary>
	/// EditorBrowsableState.Never hides this interface from IntelliSense completion lists in
	/// editors, though code can still use it.
	/// </summary>
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	public interface IStateChangeCollection : System.Collections.IEnumerable
	{
		void AddChange(IStateChange change);
		void CommitChanges();
	}
}
