/*
 * Exposes generator level offsets to COM clients, and on the same object the per-channel levels as
 * well. Offset members forward to the held IGeneratorLevels. The channel-level members reach that
 * same instance through a fresh cast on every call. Channel indexes are cast by number to their
 * DalleVex.API enum, and no result is cached.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3 {
	/// <summary>
	/// Wraps IGeneratorLevels but also exposes the channel-level members by casting the same
	/// instance to IGeneratorChannelLevels.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class GeneratorLevels {
		/// <summary>
		/// Held for the wrapper's whole lifetime, and its runtime type decides whether the
		/// channel-level members further down can work.
		/// </summary>
		internal IGeneratorLevels Instance { get; }
		internal GeneratorLevels(IGeneratorLevels instance) => Instance = instance;

		public bool TrackFirstChannel { get => Instance.TrackFirstChannel; set => Instance.TrackFirstChannel = value; }
		public string OffsetUnit { get => Instance.OffsetUnit; set => Instance.OffsetUnit = value; }
		public string[] OffsetUnitList => Instance.OffsetUnitList;
		/// <summary>
		/// Both SetOffsetValue overloads hand the double or string on unchanged, so any parsing or
		/// range handling of an offset takes place in the instance, not here.
		/// </summary>
		public void SetOffsetValue(OutputChannelIndex ch, double offset) => Instance.SetOffsetValue((DalleVex.API.OutputChannelIndex)ch, offset);
		public void SetOffsetValue(OutputChannelIndex ch, string offset) => Instance.SetOffsetValue((DalleVex.API.OutputChannelIndex)ch, offset);
		public double GetOffsetValue(OutputChannelIndex ch, string unit) => Instance.GetOffsetValue((DalleVex.API.OutputChannelIndex)ch, unit);
		/// <summary>
		/// With no unit argument, the unit of the returned offset is left to the instance.
		/// </summary>
		public double GetOffsetValue(OutputChannelIndex ch) => Instance.GetOffsetValue((DalleVex.API.OutputChannelIndex)ch);
		public string GetOffsetText(OutputChannelIndex ch, string unit) => Instance.GetOffsetText((DalleVex.API.OutputChannelIndex)ch, unit);
		public string GetOffsetText(OutputChannelIndex ch) => Instance.GetOffsetText((DalleVex.API.OutputChannelIndex)ch);
		/// <summary>
		/// These casts assume the wrapped object also implements IGeneratorChannelLevels; if it
		/// does not, each call throws InvalidCastException.
		/// </summary>
		public int Count => ((IGeneratorChannelLevels)Instance).Count;
		/// <summary>
		/// This Unit is a member of the channel-level interface and is different from OffsetUnit
		/// above. Both are read from and written to the instance on each access.
		/// </summary>
		public string Unit { get => ((IGeneratorChannelLevels)Instance).Unit; set => ((IGeneratorChannelLevels)Instance).Unit = value; }
		public string[] UnitList => ((IGeneratorChannelLevels)Instance).UnitList;
		/// <summary>
		/// SetValue and GetValue act on the same object as SetOffsetValue and GetOffsetValue, only
		/// through its IGeneratorChannelLevels view.
		/// </summary>
		public void SetValue(OutputChannelIndex ch, double level) => ((IGeneratorChannelLevels)Instance).SetValue((DalleVex.API.OutputChannelIndex)ch, level);
		public void SetValue(OutputChannelIndex ch, string level) => ((IGeneratorChannelLevels)Instance).SetValue((DalleVex.API.OutputChannelIndex)ch, level);
		public double GetValue(OutputChannelIndex ch, string unit) => ((IGeneratorChannelLevels)Instance).GetValue((DalleVex.API.OutputChannelIndex)ch, unit);
		public double GetValue(OutputChannelIndex ch) => ((IGeneratorChannelLevels)Instance).GetValue((DalleVex.API.OutputChannelIndex)ch);
		public string GetText(OutputChannelIndex ch, string unit) => ((IGeneratorChannelLevels)Instance).GetText((DalleVex.API.OutputChannelIndex)ch, unit);
		public string GetText(OutputChannelIndex ch) => ((IGeneratorChannelLevels)Instance).GetText((DalleVex.API.OutputChannelIndex)ch);
	}
}
