/*
 * Presents the sweep, pilot and offset level collections as one ILevels object. Sweep-level reads,
 * writes, units and the track-first flag forward to the generator channel collection. Offset calls
 * go through an OffsetGeneratorChannelCollection built over that same collection, so levels and
 * offsets are stored in one place. Pilot levels are only exposed as a collection and have no
 * forwarding members here.
 */
using System;
using DalleVex.API;

namespace DalleVex.FenmeVio.UserModel.Generators
{
	internal class Levels : MarshalByRefObject, ILevels, IDisposable
	{
		private PilotToneGeneratorChannelCollection _pilot;
		private GeneratorChannelCollection _generator;
		private OffsetGeneratorChannelCollection _offset;

		public Levels(GeneratorChannelCollection generator, PilotToneGeneratorChannelCollection pilot)
		{
			_generator = generator;
			_pilot = pilot;
			// The offset wrapper is the only object Levels creates itself, which is why Dispose
			// disposes it but only clears the other two references.
			_offset = new OffsetGeneratorChannelCollection(generator);
		}

		public IGeneratorChannelLevels Sweep => _generator;

		public IGeneratorChannelLevels Pilot => _pilot;

		public IGeneratorChannelLevels Offset => _offset;

		public bool TrackFirstChannel
		{
			get { return _generator.TrackFirstChannel; }
			set { _generator.TrackFirstChannel = value; }
		}

		/// <summary>
		/// Offsets are per output channel, so this count also covers the offset collection.
		/// </summary>
		public int Count => _generator.Count;

		public void SetValue(OutputChannelIndex ch, double level)
		{
			_generator.SetValue(ch, level);
		}

		public void SetValue(OutputChannelIndex ch, string level)
		{
			_generator.SetValue(ch, level);
		}

		public double GetValue(OutputChannelIndex ch, string unit)
		{
			return _generator.GetValue(ch, unit);
		}

		public double GetValue(OutputChannelIndex ch)
		{
			return _generator.GetValue(ch);
		}

		public string GetText(OutputChannelIndex ch, string unit)
		{
			return _generator.GetText(ch, unit);
		}

		public string GetText(OutputChannelIndex ch)
		{
			return _generator.GetText(ch);
		}

		public string Unit
		{
			get { return _generator.Unit; }
			set { _generator.Unit = value; }
		}

		public string[] UnitList => _generator.UnitList;

		/// <summary>
		/// The call reaches _offset, which in turn calls SetOffsetValue on the same generator
		/// collection, so writing through Offset or through this method has the same effect.
		/// </summary>
		public void SetOffsetValue(OutputChannelIndex ch, double offset)
		{
			_offset.SetValue(ch, offset);
		}

		public void SetOffsetValue(OutputChannelIndex ch, string offset)
		{
			_offset.SetValue(ch, offset);
		}

		public double GetOffsetValue(OutputChannelIndex ch, string unit)
		{
			return _offset.GetValue(ch, unit);
		}

		public double GetOffsetValue(OutputChannelIndex ch)
		{
			return _offset.GetValue(ch);
		}

		public string GetOffsetText(OutputChannelIndex ch, string unit)
		{
			return _offset.GetText(ch, unit);
		}

		public string GetOffsetText(OutputChannelIndex ch)
		{
			return _offset.GetText(ch);
		}

		public string OffsetUnit
		{
			get { return _offset.Unit; }
			set { _offset.Unit = value; }
		}

		public string[] OffsetUnitList => _offset.UnitList;

		/// <summary>
		/// _generator and _pilot belong to the generator and are only dereferenced. _offset is
		/// disposed, which itself just clears its reference.
		/// </summary>
		public void Dispose()
		{
			_generator = null;
			_pilot = null;
			_offset?.Dispose();
			_offset = null;
		}
	}
}
