/*
 * Exposes a distortion-product result whose user-editable parameters are created as settings in
 * the constructor and registered for both the UI and the report. These parameters are the harmonic
 * selection type and the harmonic number, plus the calculation mode and the normalize flag when
 * the kind can be normalized. The harmonic selection for H2 through H20 lives in the result kind's
 * AllHarmonics flag and SelectedHarmonics array. Single values go through InvokeServices.DoInvoke,
 * while CommitHarmonicSelection sends both in one OmManager commit. Report output replaces the
 * selection-type parameter with a harmonic summary when the selection is user-chosen, and Dispose
 * releases every setting.
 */
using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.UserModel.Results;

public class HarmonicLevelRatioResult : AppendedGraphResult, INormalizedHarmonicRatioXYGraph, INormalizedDistortionRatioXYGraph, IXYGraph, IXYGraphWithLimits, IBaseXYGraph, IXYGraphSettings, IGraph, ISequenceResultGraph, IDockableWindowBase, IXYGraphExport, IXYGraphDataImport, IHarmonicXYGraph, IDistortionProductResult
{
	/// <summary>
	/// Stays null, like _calcSetting, when the kind cannot be normalized; the explicit interface
	/// properties then read false or FundamentalRatio and ignore writes.
	/// </summary>
	private BoolSetting _normalizeSetting;

	private EnumSetting<DistortionRatioCalculation> _calcSetting;

	public EnumSetting<DistortionProductSelection> TypeSetting { get; private set; }

	public IntSetting HarmonicNumberSetting { get; private set; }

	public DistortionProductResultKind DistProdKind { get; private set; }

	bool INormalizedDistortionRatioXYGraph.Normalized
	{
		get
		{
			return _normalizeSetting?.Value ?? false;
		}
		set
		{
			if (_normalizeSetting != null)
			{
				_normalizeSetting.Value = value;
			}
		}
	}

	DistortionRatioCalculation INormalizedDistortionRatioXYGraph.Calculation
	{
		get
		{
			return _calcSetting?.Value ?? DistortionRatioCalculation.FundamentalRatio;
		}
		set
		{
			if (_calcSetting != null)
			{
				_calcSetting.Value = value;
			}
		}
	}

	/// <summary>
	/// Each setting starts from the matching value on config, so the UI and report parameters begin
	/// in step with the kind.
	/// </summary>
	internal HarmonicLevelRatioResult(ResultParameters resultParameters, DistortionProductResultKind config)
		: base(resultParameters, config)
	{
		DistProdKind = config;
		if (config.CanBeNormalized)
		{
			_calcSetting = new EnumSetting<DistortionRatioCalculation>(config.Calculation);
			AddParameter(ReportLabel.ParameterNameCalculation, _calcSetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);
			_normalizeSetting = new BoolSetting(config.Normalize);
			AddParameter(ReportLabel.ParameterNameNormalize, _normalizeSetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);
		}
		TypeSetting = new EnumSetting<DistortionProductSelection>(config.HarmonicSelectionType);
		AddParameter(ReportLabel.ParameterNameHarmonicNumberType, TypeSetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);
		HarmonicNumberSetting = new IntSetting(config.HarmonicNumber);
		AddParameter(ReportLabel.ParameterNameHarmonicNumber, HarmonicNumberSetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);
	}

	public bool AllHarmonics
	{
		get
		{
			return InvokeServices.DoInvoke(() => DistProdKind.AllHarmonics.Value);
		}
		set
		{
			InvokeServices.DoInvoke(() => DistProdKind.AllHarmonics.Value = value);
		}
	}

	/// <summary>
	/// Harmonics 2 to 20 give 19 slots; SelectedHarmonics index 0 is H2, so the harmonic number
	/// minus 2 is the array index.
	/// </summary>
	public int MinHarmonicNumber => 2;

	public int MaxHarmonicNumber => 20;

	public int HarmonicNumber
	{
		get
		{
			return HarmonicNumberSetting.Value;
		}
		set
		{
			HarmonicNumberSetting.Value = value;
		}
	}

	public DistortionProductSelection HarmonicSelectionType
	{
		get
		{
			return TypeSetting.Value;
		}
		set
		{
			TypeSetting.Value = value;
		}
	}

	public bool GetHarmonicSelected(int harmonicIndex)
	{
		return InvokeServices.DoInvoke(delegate
		{
			UserModelUtils.CheckRange(harmonicIndex, 2, 20);
			// The range check runs first, so for example harmonicIndex 5 reads element 3 and 21
			// never reaches the array.
			return DistProdKind.SelectedHarmonics.Value[harmonicIndex - 2];
		});
	}

	/// <summary>
	/// Both changes go into one CommitMultipleChanges call; when allHarmonics is true,
	/// selectedHarmonics is ignored.
	/// </summary>
	public void CommitHarmonicSelection(bool allHarmonics, bool[] selectedHarmonics)
	{
		List<StatebaseChange> list = new List<StatebaseChange>
		{
			new ScalarChange(DistProdKind.AllHarmonics, allHarmonics)
		};
		if (allHarmonics)
		{
			// 20 - 2 + 1 = 19 true entries, one per harmonic.
			list.Add(new ScalarChange(DistProdKind.SelectedHarmonics, CoreUtils.ToArray(true, MaxHarmonicNumber - MinHarmonicNumber + 1)));
		}
		else
		{
			list.Add(new ScalarChange(DistProdKind.SelectedHarmonics, selectedHarmonics));
		}
		OmManager.Instance.CommitMultipleChanges(list, false);
	}

	public void SetHarmonicSelected(int harmonicIndex, bool selected)
	{
		InvokeServices.DoInvoke(delegate
		{
			UserModelUtils.CheckRange(harmonicIndex, 2, 20);
			// Works on a copy and assigns it back, so the change goes through the Value setter
			// instead of editing the stored array in place.
			bool[] selectedHarmonics = (bool[])DistProdKind.SelectedHarmonics.Value.Clone();
			selectedHarmonics[harmonicIndex - 2] = selected;
			DistProdKind.SelectedHarmonics.Value = selectedHarmonics;
		});
	}

	public override void SerializeResultParameters(ReportSection.Result result)
	{
		if (TypeSetting.Value == DistortionProductSelection.UserSelected)
		{
			if (AllHarmonics)
			{
				result.AddParameter(ReportLabel.ParameterNameHarmonicNumberType, UserModelResources.HarmonicSumAll);
				// Returning here skips both the harmonic list and the base parameters.
				return;
			}
			// Element i is labelled H(i+2), so element 0 becomes H2.
			string value = CoreUtils.FormatRangeString(DistProdKind.SelectedHarmonics.Value, (int i) => $"H{i + 2}", ":");
			result.AddParameter(ReportLabel.ParameterNameHarmonicNumberType, string.Format(UserModelResources.HarmonicSumSelected, value));
		}
		else
		{
			base.SerializeResultParameters(result);
		}
	}

	protected override void Dispose(bool disposing)
	{
		HarmonicNumberSetting?.Dispose();
		HarmonicNumberSetting = null;
		TypeSetting?.Dispose();
		TypeSetting = null;
		_normalizeSetting?.Dispose();
		_normalizeSetting = null;
		_calcSetting?.Dispose();
		_calcSetting = null;
		DistProdKind = null;
		base.Dispose(disposing);
	}
}
