using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using TelviRixStateBase = DalleVex.FenmeVio.State.Statebase;
using SettlingParametersEx = DalleVex.FenmeVio.UserModel.BenchMode.BenchMode.SettlingParametersEx;

namespace DalleVex.FenmeVio.UserModel.BenchMode;


/// <summary>
/// Represents an instance of an ISettledResultCollection object.
/// </summary>
internal class SettledResultCollection : MarshalByRefObject, ISettledResultCollection, IEnumerable
{
	private readonly List<ISettledResult> _results;

	/// <summary>
	/// Constructor.
	/// </summary>
	public SettledResultCollection(IEnumerable<ISettledResult> results)
	{
		// Copies the incoming sequence, so later changes to the caller's enumerable do not change
		// this collection.
		_results = new List<ISettledResult>(results);
	}

	/// <summary>
	/// Returns an enumerator over the results.
	/// </summary>
	public IEnumerator GetEnumerator()
	{
		return _results.GetEnumerator();
	}

	/// <summary>
	/// Gets the number of results in the collection.
	/// </summary>
	public int Count => _results.Count;

    ISettledResult ISettledResultCollection.this[int index]
    {
        get
        {
            // Gives an API range error for indexes outside 0..Count-1 instead of the List
            // exception.
            UserModelUtils.CheckRange(index, Count);
            return _results[index];
        }
    }

    ISettledResult ISettledResultCollection.this[SettlingMeterType index]
    {
        get
        {
            // When several results share a meter type, the first one in construction order is
            // returned.
            foreach (ISettledResult result in _results)
                if (result.MeterType == index)
                    return result;
            // Thrown when no result has the requested meter type, including when the collection is
            // empty.
            throw ApiExtensions.MakeException(APError.ELEMENT_DOES_NOT_EXIST);
        }
    }
}

internal class SettledResult : MarshalByRefObject, ISettledResult
{
	/// <summary>
	/// Holds one entry per channel, parallel to _values. A channel counts as timed out only when
	/// its state equals SettlerTimeout.
	/// </summary>
	private readonly SettlerState[] _state;
	private readonly double[] _values;
	private readonly Unit _baseUnit;
	private readonly IReferencedValues _unitRefs;

	/// <summary>
	/// Constructor.
	/// </summary>
	/// <param name="inputIndex">one-based index of the TelviRixInputSelection</param>
	/// <param name="meterType">settlingMeterType for the result</param>
	/// <param name="state">per channel state, some of which may be timed out</param>
	/// <param name="values">per channel values</param>
	public SettledResult(int inputIndex, SettlingMeterType meterType, SettlerState[] state, double[] values, Unit baseUnit, IReferencedValues unitRefs)
	{
		// The one-based inputIndex is cast straight to the enum, so TelviRixInputSelection values are
		// taken to line up with the one-based numbering.
		Input = (TelviRixInputSelection)inputIndex;
		MeterType = meterType;
		_state = state;
		_values = values;
		_baseUnit = baseUnit;
		_unitRefs = unitRefs;
	}

	/// <summary>
	/// Gets the input selection for the result.
	/// </summary>
	public TelviRixInputSelection Input{get;}

	/// <summary>
	/// Gets the settling meter type for the result.
	/// </summary>
	public SettlingMeterType MeterType{get;}

	/// <summary>
	/// Gets whether the settler has timed out on any channel.
	/// </summary>
	public bool AnyTimedOut => _state.Any((SettlerState state) => state == SettlerState.SettlerTimeout);

	/// <summary>
	/// Gets whether the settler has timed out on a specific channel.
	/// </summary>
	public bool TimedOutOnChannel(int ch)
	{
		// ch is zero-based and bounded by the per-channel state array, not by the values array.
		UserModelUtils.CheckRange(ch,_state.Length);

		return (_state[ch] == SettlerState.SettlerTimeout);
	}

	/// <summary>
	/// Gets the values for this result.
	/// </summary>
	/// <param name="unit">the unit the values will be returned in</param>
	public double[] GetValues(string unit)
	{
		// A null or empty unit returns values in the base unit. Any other string must match a unit
		// exactly, with the base unit as context, and a reciprocal unit is read as negative.
		var nativeUnit = string.IsNullOrEmpty(unit) ? _baseUnit : UnitServices.GetUnitFromStringExact(unit, _baseUnit, true);

		// The conversion uses the unit references captured at construction, so relative units
		// convert against those references.
		return UnitServices.ConvertTo(_unitRefs, _values, _baseUnit, nativeUnit);
	}
}

internal class EmptySettledResult : MarshalByRefObject, ISettledResult
{
    private readonly double[] _values;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="inputIndex">one-based index of the TelviRixInputSelection</param>
    /// <param name="meterType">settlingMeterType for the result</param>
    /// <param name="numChs">number of channels</param>
    public EmptySettledResult(int inputIndex, SettlingMeterType meterType, int numChs)
	{
		Input = (TelviRixInputSelection)inputIndex;
		MeterType = meterType;
		// Every channel reads NaN. This is an array of numChs NaNs, so numChs = 2 gives [NaN,
		// NaN].
		_values = CoreUtils.ToArray(double.NaN, numChs);
	}

	/// <summary>
	/// Gets the input selection for the result.
	/// </summary>
	public TelviRixInputSelection Input{get;}

	/// <summary>
	/// Gets the settling meter type for the result.
	/// </summary>
	public SettlingMeterType MeterType{get;}

	/// <summary>
	/// Gets whether the settler has timed out on any channel.
	/// </summary>
    public bool AnyTimedOut => false;

	/// <summary>
	/// Gets whether the settler has timed out on a specific channel.
	/// </summary>
	public bool TimedOutOnChannel(int ch)
	{
		// No settler ran, so no channel can report a timeout, and ch is not range-checked.
		return false;
	}

	/// <summary>
	/// Gets the values for this result.
	/// </summary>
	/// <param name="unit">the unit the values will be returned in</param>
	public double[] GetValues(string unit)
	{
		// The same array instance is returned on every call and the unit argument is ignored,
		// since NaN is the same in any unit. Callers that write to it change what later callers
		// see.
		return _values;
	}
}


/// <summary>
/// Represents the settings of a BenchTest SteppedSweep.
/// </summary>
public class SteppedSweepSettings : BenchModeMeasurementBase, ISteppedSweep
{
	#region private members
	private readonly Func<bool> _isRunning;

	private readonly Func<bool> _isAnalyzingFiles;
	private TelviRixStateBase.Statevars.Concrete.SteppedSweepSettingsKind _sweep;
	private NestedSweepSettings _nestedSweepSettings;
	private readonly SignalPathSetupMeasurement _setup;
	private TelviRixStateBase.Statevars.Concrete.SignalPathSetupContext _setupContext;
	#endregion

	/// <summary>
	/// Gets the settings for the Source setting.
	/// </summary>
	public EnumSetting<SweepSourceParameterType> SourceSetting {get; private set;}

	/// <summary>
	/// Gets the source sweep parameters setting.
	/// </summary>
	public BasicSweepParameters SourceParams {get; private set;}

	/// <summary>
	/// Gets the pre-sweep delay setting.
	/// </summary>
	public DoubleSetting PreSweepDelaySetting {get; private set;}

	/// <summary>
	/// Gets the reading rate setting.
	/// </summary>
	public EnumSetting<SweepReadingRate> ReadingRateSetting {get; private set;}

	/// <summary>
	/// Gets the regulate each step setting.
	/// </summary>
	public BoolSetting RegulateEachStepSetting {get; private set;}

	/// <summary>
	/// Gets the internal Regulation Settings object.
	/// </summary>
	[BenchmodeShared]
	public RegulationSettings RegulationSettingsInternal {get; private set;}

	/// <summary>
	/// Gets the nested settings within this setting.
	/// </summary>
	public override NestedSweepSettings NestedSweepSettings => _nestedSweepSettings;

	/// <summary>
	/// Gets whether or not this measurement can do general measurements.
	/// </summary>
	public override bool AllowStartAndAnalyze => true;

	/// <summary>
	/// Gets the generator signal setting object for the frequency sweep.
	/// </summary>
	public SteppedFrequencySweepSignalSettings FrequencySweepSignalSettings { get; private set;}

	/// <summary>
	/// Gets the setting for the channel of interest used when tracking for the frequency sweep.
	/// </summary>
	[BenchmodeShared]
	public InputChannelSetting ChannelOfInterestSetting {get; private set;}

	/// <summary>
	/// Gets the setting for the the external input used when tracking for the frequency sweep.
	/// </summary>
	[BenchmodeShared]
	public InputSelectionIntSetting ExternalSweepInputSetting {get; private set;}

	internal SteppedSweepSettings(SignalPathSetupMeasurement setup, TelviRixStateBase.Statevars.Concrete.SteppedSweepSettingsKind sweep, Action activateMeasurement, Action<bool> startMeasurement,
		Action startGenerator, Func<bool> isRunning, Func<bool> isAnalyzingFiles) : base(activateMeasurement, startMeasurement, startGenerator, BenchTestFunction.SteppedSweepFunction)
	{
		_isRunning = isRunning;
		_isAnalyzingFiles = isAnalyzingFiles;

		_sweep = sweep;
		// Source changes, generator type changes and connector changes all go to the same handler,
		// because each one can change which sweep sources are valid. Dispose must detach each of
		// these handlers.
		_sweep.Source.ValueChanged += OnSourceChanged;

		_setup = setup;
		// The context is cached because Dispose needs the same instance to unsubscribe from, and
		// it nulls this field afterwards.
		_setupContext = setup.ContextRecord;

		_setupContext.Generator.GeneratorType.ValueChanged += OnSourceChanged;
		_setupContext.InputConnectorChanged += OnSourceChanged;
		_setupContext.OutputConnectorChanged += OnSourceChanged;

		var unitRefsStore = setup.ContextRecord.UnitReferences;

		SourceSetting = new EnumSetting<SweepSourceParameterType>(sweep.Source, sweep.IsSweepSourceValid);

		SourceParams = new BasicSweepParameters(sweep.SourceSweepParams,unitRefsStore,
			GetSweepParamsUnit, ReportLabel.SteppedSweepSourceStartValue, ReportLabel.SteppedSweepSourceStopValue);

		_nestedSweepSettings = new NestedSweepSettings(sweep.NestedSweepSettings, unitRefsStore);

		PreSweepDelaySetting = new DoubleSetting(sweep.PreSweepDelay, unitRefsStore);

		// Passes null as the validity source, so every reading rate is treated as selectable.
		ReadingRateSetting = new EnumSetting<SweepReadingRate>(sweep.ReadingRate, null);

		FrequencySweepSignalSettings = new SteppedFrequencySweepSignalSettings(sweep.FrequencySweepSignalSettings, unitRefsStore);

		ExternalSweepInputSetting = new InputSelectionIntSetting(sweep.ExternalModeInputIndex, _setupContext);

		// The channel of interest is tied to the external input index, so its valid channels
		// follow whichever input is selected. It defaults to the left channel.
		ChannelOfInterestSetting = new InputChannelSetting(sweep.ExternalModeChannelOfInterest, _setupContext.GetInputVars, sweep.ExternalModeInputIndex, SpecialInputChannel.LeftChannel);

		RegulateEachStepSetting = new BoolSetting(sweep.RegulateEachStep);

		RegulationSettingsInternal = new RegulationSettings(sweep.RegulationSettings, setup.ContextRecord);
	}

	private Unit GetSweepParamsUnit()
	{
		// Read on each call, so start and stop values follow the display unit currently selected
		// rather than the one at construction.
		return _sweep.SourceSweepParams.FromToDisplayUnit.Value;
	}

	/// <summary>
	/// Gets or sets the source sweep parameter type for the sweep.
	/// </summary>
	public SweepSourceParameterType Source
	{
		get => SourceSetting.Value;
		set => SourceSetting.Value = value;
	}

	/// <summary>
	/// Gets an event that fires when the Source parameter type changes.
	/// </summary>
	public event EventHandler SourceChanged
	{
		// Handlers attach straight to the state variable, so they are not removed by Dispose.
		// Subscribers must detach their own handlers.
		add => _sweep.Source.ValueChanged += value;
		remove => _sweep.Source.ValueChanged -= value;
	}

	private void OnSourceChanged(object sender, EventArgs e)
	{
		OnInnerSweepParamChanged();
	}
	/// <summary>
	/// Gets the result collection for the sweep. Throws an exception if the setup has not been started.
	/// </summary>
	public ResultCollection SweepResultCollection
	{
		get
		{
			// Looks up the collection through the setup's context each time, not the cached
			// _sweep, so it stays reachable from the setup.
			return _setup.FindResultCollection(_setup.ContextRecord.SteppedSweepSettings.ResultList);
		}
	}

	/// <summary>
	/// Gets the result collection for the measurement.
	/// </summary>
	public override ResultCollection Results
	{
		get
		{
			return SweepResultCollection;
		}
	}
	/// <summary>
	/// Gets the inner sweep parameter setting. For a stepped sweep this will return the SourceSetting. This
	/// is used for the NestedSweepSettings.
	/// </summary>
	public override IEnumSetting InnerSweepParam => SourceSetting;

	/// <summary>
	/// Gets the list of valid SweepSource parameters.
	/// </summary>
	public SweepSourceParameterType[] Sources => InvokeServices.DoInvoke(()=>{return _sweep.ValidSources;});

	/// <summary>
	/// Gets the SourceParameters object.
	/// </summary>
	public IStartStopSweepParameters SourceParameters => SourceParams;

	/// <summary>
	/// Gets the NestedSweep object.
	/// </summary>
	public INestedSweepSettings NestedSweep => NestedSweepSettings;

	/// <summary>
	/// Gets or sets the pre-sweep delay parameter.
	/// </summary>
	public double PreSweepDelay
	{
		get => PreSweepDelaySetting.Value;
		set => PreSweepDelaySetting.Value = value;
	}

	/// <summary>
	/// Gets whether the measurement has been started or not. This will be true while the measurement
	/// is running, before the analysis is completed.
	/// </summary>
	public override bool IsStarted => InvokeServices.DoInvoke(() =>
	{
		return _isRunning();
	});

	/// <summary>
	/// Gets whether the measurement is still analyzing and therefore in an incomplete state.
	/// </summary>
	public override bool IsAnalyzing => InvokeServices.DoInvoke(() =>
	{
		return _isAnalyzingFiles();
	});

	/// <summary>
	/// Gets whether or not this measurement can be converted automatically to an output file playback measurement: setting
	/// inputs to File and analysis mode to FastFileAnalysis.
	/// </summary>
	public override bool IsValidForFileInput => true;

	/// <summary>
	/// Gets or sets the currently selected generator signal sweep for the frequency sweep.
	/// Throws an exception if the type of generator signal is not set to the SteppedFrequencySweep generator type.
	/// </summary>
	public string FrequencySweepSignal
	{
		get => FrequencySweepSignalSettings.SelectedSignal;
		set => FrequencySweepSignalSettings.SelectedSignal = value;
	}

	/// <summary>
	/// Gets the list of all sweep signal names stored in the settings object.
	/// </summary>
	public string[] FrequencySweepSignalNames => FrequencySweepSignalSettings.SignalNames;

	/// <summary>
	/// Gets the sweep signal object holding all the parameter settings and data points for the
	/// selected sweep signal. Throws an exception if the type of generator signal is not set to the
	/// SteppedFrequencySweep generator type.
	/// </summary>
	public ISteppedFrequencySweepDefinition FrequencySweepSignalDefinition => FrequencySweepSignalSettings.SweepSignalDefinition;

	/// <summary>
	/// Gets the set point definition for the sweep signal, internally represented in the display value.
	/// </summary>
	public SteppedFrequencySweepDefinition InternalSweepSignalDefinition => FrequencySweepSignalSettings.SweepSignalDefinition;

	/// <summary>
	/// Loads a stepped frequency sweep file into the settings object. Throws an exception if the file does not exist
	/// or the file name exists and replaceIfExists is set to false.
	/// </summary>
	/// <param name="fileName">the stepped sweep signal file to load</param>
	/// <param name="replaceIfExists">true if the new file should replace an existing signal with the same name</param>
	public void LoadFrequencySweepSignalFile(string fileName, bool replaceIfExists)
	{
		InvokeServices.DoInvoke(() =>
		{
			FrequencySweepSignalSettings.LoadSignalFile(fileName, replaceIfExists, true);
		});
	}

	/// <summary>
	/// Gets or sets the channel of interest to use when the setup is in external input mode. This is used
	/// when tracking a reference signal instead of using the internal generator signal for the frequency sweep.
	/// </summary>
	public TrackInputChannelIndex FrequencySweepTrackChannel
	{
		// The raw int from the setting is cast to the enum, so the two numberings must agree.
		get => (TrackInputChannelIndex)ChannelOfInterestSetting.Value;
		set => ChannelOfInterestSetting.Value = (int)value;
	}

	/// <summary>
	/// Gets or sets the external input to use when the setup is in external input mode. This is used when
	/// tracking a reference signal instead of using the internal generator signal for the frequency sweep.
	/// </summary>
	public TelviRixInputSelection FrequencySweepInput
	{
		get => ExternalSweepInputSetting.InputValue;
		set => ExternalSweepInputSetting.InputValue = value;
	}

	/// <summary>
	/// Gets or sets the ReadingRate setting. If Automatic is set, the frequency reference input will be used for rate locking; otherwise the
	/// generator will be used for rate locking.
	/// </summary>
	public SweepReadingRate ReadingRate
	{
		get => ReadingRateSetting.Value;
		set => ReadingRateSetting.Value = value;
	}

	/// <summary>
	/// Gets or sets the RegulateEachStep setting.
	/// </summary>
	public bool RegulateEachStep
	{
		get => RegulateEachStepSetting.Value;
		set => RegulateEachStepSetting.Value = value;
	}


	/// <summary>
	/// Gets the benchModeRegulationSettings object.
	/// </summary>
	public IRegulationSettings Regulation
	{
		get { return RegulationSettingsInternal;}
	}

	protected override void Dispose(bool disposing)
	{
		base.Dispose(disposing);

		// Handlers are removed before the references are nulled. The null checks keep a second
		// Dispose from failing on this part, but the setting Dispose calls below would then hit
		// null and throw.
		if (_sweep != null)
		{
			_sweep.Source.ValueChanged -= OnSourceChanged;
			_sweep = null;
		}
		if (_setupContext != null)
		{
			_setupContext.Generator.GeneratorType.ValueChanged -= OnSourceChanged;
			_setupContext.InputConnectorChanged -= OnSourceChanged;
			_setupContext.OutputConnectorChanged -= OnSourceChanged;
			_setupContext = null;
		}

		SourceSetting.Dispose();
		SourceSetting = null;

		SourceParams.Dispose();
		SourceParams = null;

		_nestedSweepSettings.Dispose();
		_nestedSweepSettings = null;

		PreSweepDelaySetting.Dispose();
		PreSweepDelaySetting = null;

		// This setting is released without a Dispose call, unlike the other settings.
		FrequencySweepSignalSettings = null;

		ExternalSweepInputSetting.Dispose();
		ExternalSweepInputSetting = null;

		ChannelOfInterestSetting.Dispose();
		ChannelOfInterestSetting = null;

		ReadingRateSetting.Dispose();
		ReadingRateSetting = null;

		RegulateEachStepSetting.Dispose();
		RegulateEachStepSetting = null;

		RegulationSettingsInternal.Dispose();
		RegulationSettingsInternal = null;
	}

	/// <summary>
	/// Gets the Level XYGraph.
	/// </summary>
	public IXYGraph Level => (IXYGraph)GetResult(MeasurementResultType.LevelVsFrequency);

	/// <summary>
	/// Gets the Gain XYGraph.
	/// </summary>
	public IXYGraph Gain => (IXYGraph)GetResult(MeasurementResultType.GainVsFrequency);

	/// <summary>
	/// Gets the Phase XYGraph.
	/// </summary>
	public IXYGraph Phase => (IXYGraph)GetResult(MeasurementResultType.PhaseVsFrequency);

	/// <summary>
	/// Gets the RelativeLevel XYGraph.
	/// </summary>
	public IRelativeLevelXYGraph RelativeLevel => (IRelativeLevelXYGraph)GetResult(MeasurementResultType.RelativeLevelVsFrequency);

	/// <summary>
	/// Gets the ThdNLevel XYGraph.
	/// </summary>
	public IXYGraph ThdNLevel => (IXYGraph)GetResult(MeasurementResultType.ThdNLevelVsFrequency);

	/// <summary>
	/// Gets the ThdNRatio XYGraph.
	/// </summary>
	public IXYGraph ThdNRatio => (IXYGraph)GetResult(MeasurementResultType.ThdNRatioVsFrequency);

	/// <summary>
	/// Gets the Linearity XYGraph.
	/// </summary>
	public ILinearityXYGraph Linearity => (ILinearityXYGraph)GetResult(MeasurementResultType.Linearity);

	/// <summary>
	/// Gets the Deviation XYGraph.
	/// </summary>
	public IDeviationMeterWithSmoothingGraph Deviation => (IDeviationMeterWithSmoothingGraph)GetResult(MeasurementResultType.DeviationMeter);

	/// <summary>
	/// Gets the AverageJitterLevel XYGraph.
	/// </summary>
	public IXYGraph AverageJitterLevel => (IXYGraph)GetResult(MeasurementResultType.AverageJitterLevelVsFrequency);

	/// <summary>
	/// Gets the Sinad XYGraph.
	/// </summary>
	public IXYGraph Sinad => (IXYGraph)GetResult(MeasurementResultType.SinadRatioVsFrequency);

	/// <summary>
	/// Gets the SinadVsMeasuredLevel XYGraph.
	/// </summary>
	public IXYGraph SinadVsMeasuredLevel => (IXYGraph)GetResult(MeasurementResultType.SinadRatioVsMeasuredLevel);

	/// <summary>
	/// Gets the ErrorRate XYGraph.
	/// </summary>
	public IXYGraph ErrorRate => (IXYGraph)GetResult(MeasurementResultType.ErrorRateVsFrequency);

	/// <summary>
	/// Gets the BandpassLevel XYGraph.
	/// </summary>
	public IXYGraph BandpassLevel => (IXYGraph)GetResult(MeasurementResultType.BandpassLevelVsFrequency);

	/// <summary>
	/// Gets the CrestFactor XYGraph.
	/// </summary>
	public IXYGraph CrestFactor => (IXYGraph)GetResult(MeasurementResultType.CrestFactorVsFrequency);

	/// <summary>
	/// Gets the Frequency XYGraph.
	/// </summary>
	public IXYGraph Frequency => (IXYGraph)GetResult(MeasurementResultType.FrequencyVsFrequency);

	/// <summary>
	/// Gets the PeakLevel XYGraph.
	/// </summary>
	public IXYGraph PeakLevel => (IXYGraph)GetResult(MeasurementResultType.PeakLevelVsFrequency);

	/// <summary>
	/// Gets the ThdnRatioVsMeasuredLevel XYGraph.
	/// </summary>
	public IXYGraph ThdnRatioVsMeasuredLevel => (IXYGraph)GetResult(MeasurementResultType.ThdNRatioVsMeasuredLevel);

	/// <summary>
	/// Gets the ThdnLevelVsMeasuredLevel XYGraph.
	/// </summary>
	public IXYGraph ThdnLevelVsMeasuredLevel => (IXYGraph)GetResult(MeasurementResultType.ThdNLevelVsMeasuredLevel);

	/// <summary>
	/// Gets the ImdRatio XYGraph.
	/// </summary>
	public IXYGraph ImdRatio => (IXYGraph)GetResult(MeasurementResultType.ImdRatioVsFrequency);

	/// <summary>
	/// Gets the RmsLevelRatio XYGraph.
	/// </summary>
	public IXYGraph RmsLevelRatio => (IXYGraph)GetResult(MeasurementResultType.LevelRatioVsFrequency);

	/// <summary>
	/// Gets the DigitalInterfaceLevel XYGraph.
	/// </summary>
	public IXYGraph DigitalInterfaceLevel => (IXYGraph)GetResult(MeasurementResultType.DigitalInterfaceLevelVsFrequency);

	/// <summary>
	/// Gets the DcLevel XYGraph.
	/// </summary>
	public IXYGraph DcLevel => (IXYGraph)GetResult(MeasurementResultType.DcLevelVsFrequency);

	/// <summary>
	/// Gets the ResistanceDcx XYGraph.
	/// </summary>
	public IXYGraph ResistanceDcx => (IXYGraph)GetResult(MeasurementResultType.DcxOhmsVsFrequency);

	/// <summary>
	/// Gets the DcLevelDcx XYGraph.
	/// </summary>
	public IXYGraph DcLevelDcx => (IXYGraph)GetResult(MeasurementResultType.DcxVoltsVsFrequency);

	/// <summary>
	/// Gets the InputSampleRate XYGraph.
	/// </summary>
	public IXYGraph InputSampleRate => (IXYGraph)GetResult(MeasurementResultType.InputSampleRateVsFrequency);

	/// <summary>
	/// Gets the CrestFactorVsMeasuredLevel XYGraph.
	/// </summary>
	public IXYGraph CrestFactorVsMeasuredLevel => (IXYGraph)GetResult(MeasurementResultType.CrestFactorVsMeasuredLevel);
}

/// <summary>
/// Represents an ISettlingParametersEx channel collection, i.e. settings for the time-domain settling meters.
/// </summary>
public class BenchTestSettlingParametersExChannelCollection : MarshalByRefObject, ISettlingParametersExChannelCollection, IDisposable
{
	#region private members
	private readonly List<SettlingParametersEx> _settlingParameters;
	private readonly TimeDomainSettlingParamsChannelCollectionKind _settlingParamsChannelCollection;
	#endregion

	internal BenchTestSettlingParametersExChannelCollection(TimeDomainSettlingParamsChannelCollectionKind settlingParamsChannelCollection, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
	{
		_settlingParamsChannelCollection = settlingParamsChannelCollection;
		_settlingParameters = new List<SettlingParametersEx>();
		// One SettlingParametersEx is built per channel present at construction time. Count reads
		// ChannelCount live, while this list is never rebuilt, so indexers that range-check
		// against Count can pass an index this list does not hold.
		for (int i=0; i<settlingParamsChannelCollection.Length; i++)
			_settlingParameters.Add(new SettlingParametersEx(settlingParamsChannelCollection[i], unitRefs));
	}

	/// <summary>
	/// Gets the input selection that the collection corresponds to.
	/// </summary>
	public TelviRixInputSelection Input => _settlingParamsChannelCollection.InputIndex.ToInputSelection();

	/// <summary>
	/// Gets whether the settings have changed since the last check.
	/// </summary>
	public bool HasChanged => InvokeServices.DoInvoke(() =>
	{
		return _settlingParamsChannelCollection.HasChanged;
	});

	/// <summary>
	/// Gets an event that fires when a setting has changed.
	/// </summary>
	public event EventHandler SettingChanged
    {
		add { _settlingParamsChannelCollection.SettingChanged += value; }
		remove { _settlingParamsChannelCollection.SettingChanged -= value; }
    }

	/// <summary>
	/// Gets an event that fires when the active state of the collection changes.
	/// </summary>
    public event EventHandler ActiveChanged
    {
		add { _settlingParamsChannelCollection.ActiveChanged += value; }
		remove { _settlingParamsChannelCollection.ActiveChanged -= value; }
    }

	/// <summary>
	/// Gets the type of meter this collection represents.
	/// </summary>
	public SettlingMeterType MeterType => InvokeServices.DoInvoke(() =>
	{
		return _settlingParamsChannelCollection.MeterType;
	});

	/// <summary>
	/// Gets the number of channels in the collection.
	/// </summary>
	public int Count => InvokeServices.DoInvoke(() =>
	{
		return _settlingParamsChannelCollection.ChannelCount.Value;
	});

	/// <summary>
	/// Gets an event that fires when the count changes.
	/// </summary>
	public event EventHandler CountChanged
    {
		add { _settlingParamsChannelCollection.ChannelCount.ValueChanged += value; }
		remove { _settlingParamsChannelCollection.ChannelCount.ValueChanged -= value; }
    }

	/// <summary>
	/// Gets a specific channel within the collection.
	/// </summary>
	public SettlingParametersEx GetSettling(int ch)
	{
		// Unlike the indexers, this does no range check and does not go through InvokeServices. An
		// out-of-range ch throws ArgumentOutOfRangeException straight from List, not the API range
		// error.
		return _settlingParameters[ch];
	}

	ISettlingParametersEx ISettlingParametersExChannelCollection.this[int ch]
    {
        get
        {
            return InvokeServices.DoInvoke(()=>{
            	// The check and the read run together inside one DoInvoke, so Count and the list
            	// are read in the same invoked call.
            	UserModelUtils.CheckRange(ch, Count);
            	return _settlingParameters[ch];});
        }
    }

	ISettlingParametersEx ISettlingParametersExChannelCollection.this[InputChannelIndex ch]
    {
        get
        {
            return InvokeServices.DoInvoke(()=>{
            	// The enum value is used directly as a zero-based list index, so this relies on
            	// InputChannelIndex values starting at 0 for the first channel.
            	UserModelUtils.CheckRange((int)ch, Count);
            	return _settlingParameters[(int)ch];});
        }
    }

	/// <summary>
	/// Returns the title of the collection as shown in the results pane top-left corner list box.
	/// </summary>
	public override string ToString()
	{
		// Uses the first channel's meter type, so calling this on a collection built with zero
		// channels, or after Dispose has cleared the list, throws ArgumentOutOfRangeException.
		return ResourceService.GetString(_settlingParameters[0].MeterType);
	}

	/// <summary>
	/// Disposes the collection.
	/// </summary>
	public void Dispose()
	{
		// Each channel object is disposed before the list is cleared. A second Dispose call then
		// finds an empty list and does nothing, but later indexer or ToString calls will fail.
		foreach (var set in _settlingParameters)
			set.Dispose();
		_settlingParameters.Clear();
	}

	/// <summary>
	/// Resets all settling parameters in the collection to default values.
	/// </summary>
	public void ResetToDefaults()
	{
		InvokeServices.DoInvoke(()=>{_settlingParamsChannelCollection.ResetValues();});
	}

	/// <summary>
	/// Returns an array of channel names.
	/// </summary>
	public string[] GetChannelNames()
	{
		// Meter types whose data axis is a single derived quantity get one label naming that
		// quantity; every other type gets one label per channel. Those labels are numbered from 1
		// and count the channel objects built in the constructor, not the live ChannelCount, so
		// the two can differ once the count changes.
		return MeterType.LookupDataAxis() switch
		{
			AxisDataType.EdgeLevel => [ResourceService.GetString(ResourceString.EdgeLevelAxisTitle)],
			AxisDataType.TimeOffset => [ResourceService.GetString(ResourceString.TimeOffsetAxisTitle)],
			AxisDataType.TimeToFreqCcif => [ResourceService.GetString(ResourceString.FrequencyAxisTitle)],
			AxisDataType.Hashes => [ResourceService.GetString(ResourceString.SettlingAxisTitle)],
			AxisDataType.Distance => [ResourceService.GetString(ResourceString.MeasurementDistanceTitle)],
			_ => Enumerable.Range(1, _settlingParameters.Count).Select(ch => ResourceService.GetString(ResourceString.ChannelAbbr, ch)).ToArray(),
		};
	}
}
