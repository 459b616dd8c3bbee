/*
 * Gives per-channel access to a step's generator amplitude and offset settings held in an
 * AmplKind. Channels are addressed by OutputChannelIndex cast to int and checked against a count
 * fixed at construction before indexing the Amplitude or Offset lists. Values can be set as
 * doubles or parsed from text with units, read raw or in a named unit, or formatted as text, with
 * separate display units for amplitude and offset.
 */
using System;
using System.Collections.ObjectModel;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Core;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel
{
	internal class StepGeneratorLevels : MarshalByRefObject, IGeneratorLevels
	{
		private readonly AmplKind _ampl;
		/// <summary>
		/// Passed to every unit parse, conversion and formatting call alongside each setting's own
		/// unit.
		/// </summary>
		private readonly ReferencedValues _unitRefs;
		public StepGeneratorLevels(AmplKind ampl, ReferencedValues unitRefs, int count)
		{
			_ampl = ampl;
			_unitRefs = unitRefs;
			// Count comes from the caller, not from the Amplitude or Offset lists, and bounds
			// every channel index used here.
			Count = count;
		}

		public bool TrackFirstChannel
		{
			get => InvokeServices.DoInvoke(() => _ampl.TrackFirst.Value);
			set => InvokeServices.DoInvoke(() => _ampl.TrackFirst.Value = value);
		}


		public int Count { get; }


		public void SetValue(OutputChannelIndex ch, double level)
		{
			InvokeServices.DoInvoke(() =>
			{
				UserModelUtils.CheckRange((int)ch, Count);
				_ampl.Amplitude[(int)ch].Value = level;
			});
		}
		public void SetValue(OutputChannelIndex ch, string level)
		{
			InvokeServices.DoInvoke(() =>
			{
				UserModelUtils.CheckRange((int)ch, Count);
				var ampl = _ampl.Amplitude[(int)ch];
				// Text is parsed against the setting's display unit, with the unit family of its
				// stored unit as the allowed choices; the empty callback passed in does nothing.
				var compatibleUnits = new ReadOnlyCollection<Unit>(UnitServices.GetUnitFamily(ampl.Unit));
				DoubleSetting.ParseDoubleText(level, ampl, _unitRefs, ampl.DisplayUnit.Value, ampl.Unit, compatibleUnits, false, () => { }, false);
			});
		}
		public double GetValue(OutputChannelIndex ch, string unit)
		{
			return InvokeServices.DoInvoke(() =>
			{
				UserModelUtils.CheckRange((int)ch, Count);
				var ampl = _ampl.Amplitude[(int)ch];
				// Converts the stored value from the setting's own unit into the named unit; the
				// overload without a unit returns the stored value unconverted.
				return DoubleSetting.GetValueInUnit(ampl.Value, unit, ampl.Unit, _unitRefs);
			});
		}
		public double GetValue(OutputChannelIndex ch)
		{
			return InvokeServices.DoInvoke(() =>
			{
				UserModelUtils.CheckRange((int)ch, Count);
				return _ampl.Amplitude[(int)ch].Value;
			});
		}
		private string GetText(Om.Common.IDoubleKind_ReadWrite l, string unit = null) => InvokeServices.DoInvoke(() =>
																						{
																							// With no unit given, text uses the setting's
																							// current display unit; otherwise the string must
																							// match a unit exactly, resolved relative to the
																							// setting's stored unit.
																							var dispUnit = unit != null ? UnitServices.GetUnitFromStringExact(unit, l.Unit) : l.DisplayUnit.Value;
																							return DoubleSetting.GetText(l.Value, l.Unit, dispUnit, _unitRefs);
																						});
		public string GetText(OutputChannelIndex ch, string unit)
		{
			// The range check runs here, before the private helper, which does the formatting
			// inside DoInvoke.
			UserModelUtils.CheckRange((int)ch, Count);
			return GetText(_ampl.Amplitude[(int)ch], unit);
		}
		public string GetText(OutputChannelIndex ch)
		{
			UserModelUtils.CheckRange((int)ch, Count);
			return GetText(_ampl.Amplitude[(int)ch]);
		}
		public string Unit
		{
			get => InvokeServices.DoInvoke(() => UnitServices.GetUnitString(_ampl.DisplayUnit.Value));
			set => InvokeServices.DoInvoke(() =>
			{
				// The new unit string is resolved relative to the current display unit, and the
				// display unit is assigned only after that resolution returns.
				Unit u = UnitServices.GetUnitFromStringExact(value, _ampl.DisplayUnit.Value);
				_ampl.DisplayUnit.Value = u;
			});
		}
		/// <summary>
		/// Lists the names of the units in the same family as the current amplitude display unit.
		/// </summary>
		public string[] UnitList => InvokeServices.DoInvoke(() => UnitServices.GetUnitFamilyStrings(_ampl.DisplayUnit.Value));
		public void SetOffsetValue(OutputChannelIndex ch, double offset)
		{
			InvokeServices.DoInvoke(() =>
			{
				UserModelUtils.CheckRange((int)ch, Count);
				_ampl.Offset[(int)ch].Value = offset;
			});
		}
		public void SetOffsetValue(OutputChannelIndex ch, string offset)
		{
			InvokeServices.DoInvoke(() =>
			{
				UserModelUtils.CheckRange((int)ch, Count);
				var offst = _ampl.Offset[(int)ch];
				var compatibleUnits = new ReadOnlyCollection<Unit>(UnitServices.GetUnitFamily(offst.Unit));
				DoubleSetting.ParseDoubleText(offset, offst, _unitRefs, offst.DisplayUnit.Value, offst.Unit, compatibleUnits, false, () => { }, false);
			});
		}
		public double GetOffsetValue(OutputChannelIndex ch, string unit)
		{
			return InvokeServices.DoInvoke(() =>
			{
				UserModelUtils.CheckRange((int)ch, Count);
				var offset = _ampl.Offset[(int)ch];
				return DoubleSetting.GetValueInUnit(offset.Value, unit, offset.Unit, _unitRefs);
			});
		}
		public double GetOffsetValue(OutputChannelIndex ch)
		{
			return InvokeServices.DoInvoke(() =>
			{
				UserModelUtils.CheckRange((int)ch, Count);
				return _ampl.Offset[(int)ch].Value;
			});
		}

		public string GetOffsetText(OutputChannelIndex ch, string unit)
		{
			UserModelUtils.CheckRange((int)ch, Count);
			return GetText(_ampl.Offset[(int)ch], unit);
		}

		public string GetOffsetText(OutputChannelIndex ch)
		{
			UserModelUtils.CheckRange((int)ch, Count);
			return GetText(_ampl.Offset[(int)ch]);
		}

		/// <summary>
		/// Offsets keep their own display unit, so changing Unit does not affect how offsets are
		/// shown.
		/// </summary>
		public string OffsetUnit
		{
			get => InvokeServices.DoInvoke(() => UnitServices.GetUnitString(_ampl.OffsetDisplayUnit.Value));
			set => InvokeServices.DoInvoke(() =>
			{
				Unit u = UnitServices.GetUnitFromStringExact(value, _ampl.OffsetDisplayUnit.Value);
				_ampl.OffsetDisplayUnit.Value = u;
			});
		}
		public string[] OffsetUnitList => InvokeServices.DoInvoke(() => UnitServices.GetUnitFamilyStrings(_ampl.OffsetDisplayUnit.Value));
	}
}
