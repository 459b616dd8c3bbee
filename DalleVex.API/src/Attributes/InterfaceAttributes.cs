using System;

namespace DalleVex.API.Attributes
{
	/// <summary>
	/// Marks an interface as removed from the API from a given version on.
	/// </summary>
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.Interface)]
	public sealed class InterfaceRemovedInVersionAttribute : Attribute
	{
		/// <summary>Version from which the interface is removed.</summary>
		public readonly string Version;

		/// <param name="version">Version from which the interface is removed.</param>
		public InterfaceRemovedInVersionAttribute(string version)
		{
			Version = version;
		}
	}

	/// <summary>
	/// Marks an interface that is only a base of other interfaces; no API object is exposed as it alone.
	/// </summary>
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.Interface)]
	public sealed class IsAbstractAttribute : Attribute
	{
	}

	/// <summary>
	/// Marks a generator interface whose object has an On/Off control.
	/// </summary>
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.Interface)]
	public sealed class HasOnOffControlAttribute : Attribute
	{
	}

	/// <summary>
	/// The name an API browser shows for an interface. Unlike
	/// System.ComponentModel.DisplayNameAttribute it may be put on an interface.
	/// </summary>
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.Interface)]
	public sealed class DisplayNameAttribute : Attribute
	{
		/// <summary>The name to show.</summary>
		public readonly string DisplayName;

		/// <param name="displayName">The name to show.</param>
		public DisplayNameAttribute(string displayName)
		{
			DisplayName = displayName;
		}
	}
}
