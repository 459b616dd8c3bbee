/*
 * Gives COM clients read-only access to an internal IReadOnlySetting: the class has no setters,
 * and each of its four properties forwards to Instance on every read, so values are never cached.
 */
using System.Runtime.InteropServices;
using DalleVex.API;
using DalleVex.API.Internal;

namespace DalleVex.API3
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class ReadOnlySetting
	{
		internal IReadOnlySetting Instance { get; }

		internal ReadOnlySetting(IReadOnlySetting instance)
		{
			this.Instance = instance;
		}

		public string Text
		{
			get
			{
				return this.Instance.Text;
			}
		}

		public string[] Values
		{
			get
			{
				return this.Instance.Values;
			}
		}

		public bool Active
		{
			get
			{
				return this.Instance.Active;
			}
		}

		public bool IsEnabled
		{
			get
			{
				return this.Instance.IsEnabled;
			}
		}
	}
}
