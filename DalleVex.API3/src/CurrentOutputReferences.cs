using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	/// <summary>
	/// A collection of current output reference related <see cref="DoubleSetting">settings</see>.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class CurrentOutputReferences
	{
		/// <summary>
		/// The wrapped reference-settings object. It is set once and read by every member.
		/// </summary>
		internal DalleVex.API.ICurrentOutputReferences Instance { get; }

		/// <summary>
		/// Internal, so COM clients only get this class through other API objects. The instance is
		/// not null-checked.
		/// </summary>
		internal CurrentOutputReferences(DalleVex.API.ICurrentOutputReferences instance)
		{
			Instance = instance;
		}

		/// <summary>
		/// The reference level to use when scaling dBr output levels for current outputs.
		/// </summary>
		public DoubleSetting dBrG
		{
			// Builds a new DoubleSetting wrapper on every read. There is no setter; the level is
			// changed through the returned setting.
			get => new DoubleSetting(Instance.dBrG);
		}
	}
}
