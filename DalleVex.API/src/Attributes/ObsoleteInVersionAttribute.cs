using System;

namespace DalleVex.API.Attributes
{
	/// <summary>
	/// Marks an item as obsolete from a given version
	/// </summary>
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	public sealed class ObsoleteInVersionAttribute : Attribute
	{
		/// <summary>
		/// Version where it was marked as obsolete
		/// </summary>
		public readonly string Version;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="version">Version where it was marked as obsolete</param>
		public ObsoleteInVersionAttribute(string version)
		{
			// Kept as free text; nothing here parses or compares it.
			Version = version;
		}
	}
}
