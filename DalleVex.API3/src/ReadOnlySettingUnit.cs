/*
 * Wraps an internal IReadOnlySettingUnit for COM and forwards each of its nine properties to
 * Instance on every read, with nothing cached. Despite the read-only name, Unit has a setter that
 * writes straight through to the inner object; the other eight properties are get-only.
 */
using System.Runtime.InteropServices;
using DalleVex.API;
using DalleVex.API.Internal;

namespace DalleVex.API3
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class ReadOnlySettingUnit
	{
		internal IReadOnlySettingUnit Instance { get; }

		internal ReadOnlySettingUnit(IReadOnlySettingUnit instance)
		{
			this.Instance = instance;
		}

		public string TextWithoutUnit
		{
			get
			{
				return this.Instance.TextWithoutUnit;
			}
		}

		public string TextWithReferenceValue
		{
			get
			{
				return this.Instance.TextWithReferenceValue;
			}
		}

		public string Unit
		{
			get
			{
				return this.Instance.Unit;
			}
			set
			{
				// The value is passed on with no check against UnitList here.
				this.Instance.Unit = value;
			}
		}

		public string[] UnitList
		{
			get
			{
				return this.Instance.UnitList;
			}
		}

		public bool IsLogUnit
		{
			get
			{
				return this.Instance.IsLogUnit;
			}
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
