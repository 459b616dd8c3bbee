/*
 * Gives COM clients indexed access to per-input EQ settings, by position or by channel index,
 * along with the collection's count and its TrackFirst flag.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class InputEqSettingsCollection
	{
		#region Internal
		internal API.IInputEqSettingsCollection Instance { get; private set; }
		internal InputEqSettingsCollection(API.IInputEqSettingsCollection instance)
		{
			Instance = instance;
		}
		#endregion
		#region Properties
		public int Count { get { return Instance.Count; } }
		/// <summary>
		/// Each read builds a new InputEqSettings wrapper, so two reads of the same index give
		/// different objects over the same item.
		/// </summary>
		public InputEqSettings this[int index] { get { return new InputEqSettings(Instance[index]); } }
		public InputEqSettings this[InputChannelIndex index] { get { return new InputEqSettings(Instance[(DalleVex.API.InputChannelIndex)index]); } }
		public bool TrackFirst { get { return Instance.TrackFirst; } set { Instance.TrackFirst = value; } }
		#endregion
	}
}
