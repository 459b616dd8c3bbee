/*
 * Wraps an underlying input EQ object for COM clients. Every member reaches it through a cast to
 * API.IEqSettings, so the wrapped object must also implement that interface, or each call throws
 * InvalidCastException.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class InputEqSettings
	{
		internal IInputEqSettings Instance { get; private set; }
		internal InputEqSettings(IInputEqSettings instance)
		{
			Instance = instance;
		}
		#region Properties
		public string[] EqNames { get { return ((API.IEqSettings)Instance).EqNames; } }
		public string Eq { get { return ((API.IEqSettings)Instance).Eq; } set { ((API.IEqSettings)Instance).Eq = value; } }
		public double[] FrequencyValues { get { return ((API.IEqSettings)Instance).FrequencyValues; } }
		public double[] LevelValues { get { return ((API.IEqSettings)Instance).LevelValues; } }
		#endregion
		#region Methods
		/// <summary>
		/// This overload takes three flags. The four-flag overload below adds renameIfInverted and
		/// forwards all flags unchanged, in the same order.
		/// </summary>
		public void LoadEqFromFile(string fileName, bool invertData, bool replaceIfExists)
		{
			((API.IEqSettings)Instance).LoadEqFromFile(fileName, invertData, replaceIfExists);
		}
		public void LoadEqFromFile(string fileName, bool invertData, bool renameIfInverted, bool replaceIfExists)
		{
			((API.IEqSettings)Instance).LoadEqFromFile(fileName, invertData, renameIfInverted, replaceIfExists);
		}
		#endregion
	}
}
