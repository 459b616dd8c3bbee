/*
 * Adapts the offset half of a GeneratorChannelCollection to IGeneratorChannelLevels, so code
 * written for level collections can read and write per-channel offsets. Each level-style call maps
 * to its offset counterpart on the wrapped collection, including the unit and unit list.
 */
using System;
using DalleVex.API;

namespace DalleVex.FenmeVio.UserModel.Generators
{
	internal class OffsetGeneratorChannelCollection : MarshalByRefObject, IGeneratorChannelLevels, IDisposable
	{
		private GeneratorChannelCollection _channels;

		public OffsetGeneratorChannelCollection(GeneratorChannelCollection channels)
		{
			_channels = channels;
		}

		/// <summary>
		/// Offsets exist per output channel, so the count is the wrapped collection's channel
		/// count.
		/// </summary>
		public int Count => _channels.Count;

		public void SetValue(OutputChannelIndex ch, double level)
		{
			_channels.SetOffsetValue(ch, level);
		}

		public void SetValue(OutputChannelIndex ch, string level)
		{
			_channels.SetOffsetValue(ch, level);
		}

		public double GetValue(OutputChannelIndex ch, string unit)
		{
			return _channels.GetOffsetValue(ch, unit);
		}

		public double GetValue(OutputChannelIndex ch)
		{
			return _channels.GetOffsetValue(ch);
		}

		public string GetText(OutputChannelIndex ch, string unit)
		{
			return _channels.GetOffsetText(ch, unit);
		}

		public string GetText(OutputChannelIndex ch)
		{
			return _channels.GetOffsetText(ch);
		}

		public string Unit
		{
			get { return _channels.OffsetUnit; }
			set { _channels.OffsetUnit = value; }
		}

		public string[] UnitList => _channels.OffsetUnitList;

		/// <summary>
		/// Only the reference is cleared. The wrapped collection is shared and not disposed here.
		/// </summary>
		public void Dispose()
		{
			_channels = null;
		}
	}
}
