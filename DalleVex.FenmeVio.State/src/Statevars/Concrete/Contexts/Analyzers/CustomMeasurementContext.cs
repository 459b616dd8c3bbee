using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.CustomProcessing;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using RegisterCustomProcessingLibrary;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The context of a custom processing plug-in's measurement: an acquisition whose settings
    /// hold the plug-in's properties (and its generator's), with a result per result of the
    /// plug-in (a meter, an XY graph or a table) and the acquired waveform where the plug-in
    /// includes it. The project keeps the plug-in's class (<see cref="MeasurementClass"/>), and
    /// the measurement is read back through the plug-in of that class. A run hands the
    /// acquisition to the plug-in's Compute and reads its results' data.
    /// </summary>
    [MeasurementContext(MeasurementType.Custom)]
    public class CustomMeasurementContext : SignalAcquisitionContext
    {
        private readonly TelviRixCustomMeasurement _plugin;

        public CustomMeasurementContext(CustomMeasurementInfo customMeasurement)
            : this(customMeasurement, (TelviRixCustomMeasurement)Activator.CreateInstance(customMeasurement.MeasurementClass))
        {
        }

        private CustomMeasurementContext(CustomMeasurementInfo customMeasurement, TelviRixCustomMeasurement plugin)
            : base(new SignalAcquisitionSettingsKind(plugin, plugin.Generator))
        {
            _plugin = plugin;
            CustomMeasurement = customMeasurement;
            MeasurementClass = Add(new StringKind("MeasurementClass", customMeasurement.MeasurementClass.FullName));
            ResultList.AddRange(OfferedResultTypes.Select(t => CreateOwnResult(t) ?? ResultsListKind.CreateResult(t, 0)).ToList());
        }

        /// <summary>The plug-in measurement this context is made from.</summary>
        public CustomMeasurementInfo CustomMeasurement { get; }

        /// <summary>The full name of the plug-in's measurement class, which the project keeps.</summary>
        public StringKind MeasurementClass { get; }

        /// <summary>The custom measurement of a plug-in class (its full name), or null where no plug-in has it.</summary>
        public static CustomMeasurementInfo FindCustomMeasurement(string measurementClass)
        {
            return CustomProcessingManager.CustomMeasurements.FirstOrDefault(m => m.MeasurementClass.FullName == measurementClass);
        }

        /// <summary>The plug-in's results and, where it includes it, the acquired waveform.</summary>
        protected internal override IEnumerable<MeasurementResultType> OfferedResultTypes
        {
            get
            {
                IEnumerable<MeasurementResultType> own = CustomResults;
                return _plugin != null && _plugin.IncludeAcquiredWaveformResult ? own.Concat(new[] { MeasurementResultType.AcquiredWaveform }) : own;
            }
        }

        /// <summary>A result type per result of the plug-in that it computes from the acquisition.</summary>
        public override IEnumerable<MeasurementResultType> CustomResults
        {
            get { return PluginResults.Select(ResultTypeOf).ToList(); }
        }

        /// <summary>A result of the plug-in, with its properties, for a result type of it; null for any other type.</summary>
        protected internal override ResultKindBase CreateOwnResult(MeasurementResultType resultType)
        {
            TelviRixCustomResult result = PluginResultOf(resultType);
            switch (result?.ComputeType)
            {
                case CustomComputeType.Scalar:
                    return new CustomProcessingMeterResultKind(resultType, 0, result);
                case CustomComputeType.Xy:
                    return new CustomProcessingXyResultKind(resultType, 0, result);
                case CustomComputeType.DataTable:
                    return new CustomProcessingDataTableResultKind(resultType, 0, result);
                default:
                    return null;
            }
        }

        private IEnumerable<TelviRixCustomResult> PluginResults
        {
            get { return _plugin?.Results.Where(r => !r.IsDerived) ?? Enumerable.Empty<TelviRixCustomResult>(); }
        }

        private TelviRixCustomResult PluginResultOf(MeasurementResultType resultType)
        {
            return PluginResults.FirstOrDefault(r => ResultTypeOf(r).Equals(resultType));
        }

        /// <summary>The result type of a plug-in's result: named by the plug-in class and the result, shown as a meter, an XY graph or a table.</summary>
        private MeasurementResultType ResultTypeOf(TelviRixCustomResult result)
        {
            string name = CustomMeasurement.MeasurementClass.FullName + "." + result.Name;
            switch (result.ComputeType)
            {
                case CustomComputeType.Scalar:
                    return MeasurementResultType.Create(name, result.Name, AxisDataType.None, AxisDataType.Custom, ResultDisplayType.Meter, false);
                case CustomComputeType.Xy:
                    return MeasurementResultType.Create(name, result.Name, AxisDataType.CustomX, AxisDataType.CustomY, ResultDisplayType.Xy, false);
                default:
                    return MeasurementResultType.Create(name, result.Name, AxisDataType.TabularData, AxisDataType.TabularData, ResultDisplayType.DataTable, false);
            }
        }

        private OmDataChannelCollection _computedInput;

        /// <summary>
        /// The data of a plug-in's result from an acquisition: the plug-in computes once per
        /// acquisition, with the measurement's and its results' settings, and each result gives
        /// its values (a meter's per channel, XY data appended as the result list appends, a
        /// table). Null for a result that is not the plug-in's.
        /// </summary>
        protected override Data ComputeOwnResult(ResultKindBase resultKind, OmDataChannelCollection input, OmDataChannelCollectionList held, int index)
        {
            TelviRixCustomResult result = PluginResultOf(resultKind.ResultType);
            if (result == null)
                return base.ComputeOwnResult(resultKind, input, held, index);
            CustomProcessingComputeState state = new CustomProcessingComputeState(_plugin.Properties, UnitReferences?.Value, Settings.CustomProperties);
            if (!ReferenceEquals(_computedInput, input))
            {
                RunPlugin(state, input);
                _computedInput = input;
            }
            switch (result)
            {
                case TelviRixCustomMeasurementScalarResult scalar:
                    ProcessedScalarData values = scalar.GetData();
                    return new OmMeterDataChannelCollection(values.ChannelNames ?? input.ChannelNames, UnitOf(scalar.ComputeDataAxisSettings(state).Unit), values.Values, input.EndTime);
                case TelviRixCustomMeasurementXyResult xy:
                    ProcessedXyData data = xy.GetData();
                    OmDataArray[] arrays = data.XValues.Select((x, ch) => new OmDataArray(x, data.YValues[ch])).ToArray();
                    string[] names = data.ChannelNames ?? input.ChannelNames.Take(arrays.Length).ToArray();
                    return Waveform(new OmDataChannelCollection(names, arrays, UnitOf(xy.ComputeXAxisSettings(state).Unit), UnitOf(xy.ComputeDataAxisSettings(state).Unit), input.EndTime, double.NaN, DataType.Measured), held, index);
                case TelviRixCustomMeasurementTabularResult table:
                    return new OmTableData(table.Data.Data, table.Data.ColumnNames.Length > 0 ? table.Data.ColumnNames : table.ColumnLabels);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Hands the acquisition to the plug-in: the option check and expiry the plug-in sets
        /// stop the run; its properties and its results' take the measurement's settings, it
        /// validates them and computes.
        /// </summary>
        private void RunPlugin(CustomProcessingComputeState state, OmDataChannelCollection input)
        {
            string refused = _plugin.ComputeRequiredOptionMessage(state.InstalledOptions, state.IsDemoMode);
            if (!string.IsNullOrEmpty(refused))
                throw new APException(refused, APError.FunctionRequiresAnOption);
            if (_plugin.ExpirationDate < DateTime.Now)
                throw ApiExtensions.MakeException(APError.CustomMeasurementExpired);
            Settings.CustomProperties.CopyTo(_plugin.Properties);
            foreach (ResultKindBase kind in ResultList.Items)
            {
                TelviRixCustomResult result = PluginResultOf(kind.ResultType);
                if (result != null)
                    PropertiesOf(kind)?.CopyTo(result.Properties);
            }
            _plugin.ValidatePropertyValues(state);
            foreach (TelviRixCustomResult result in PluginResults)
            {
                result.ValidatePropertyValues(state);
                string invalid = result.ComputeValid(state);
                if (!string.IsNullOrEmpty(invalid))
                    throw new APException(invalid, APError.ErrorInCustomProcessingPath);
            }
            double[][] channels = Enumerable.Range(0, input.ChannelCount).Select(ch => input[ch].YValues.ToArray()).ToArray();
            double[] time = input.ChannelCount > 0 ? input[0].XValues.ToArray() : new double[0];
            double rate = time.Length > 1 ? 1 / (time[1] - time[0]) : RunSampleRate;
            var data = new TelviRixAcquisitionData(UnitServices.GetUnitString(input.XUnit), time, UnitServices.GetUnitString(input.YUnit), channels, rate, input.ChannelNames);
            if (_plugin.BeforeCompute(state))
            {
                _plugin.Compute(state, data);
                _plugin.AfterCompute();
            }
        }

        private static CustomProcessingPropertySetKind PropertiesOf(ResultKindBase kind)
        {
            switch (kind)
            {
                case CustomProcessingMeterResultKind k: return k.Properties;
                case CustomProcessingXyResultKind k: return k.Properties;
                case CustomProcessingDataTableResultKind k: return k.Properties;
                default: return null;
            }
        }

        private static Unit UnitOf(string unit)
        {
            return UnitServices.GetUnitFromStringExact(unit ?? string.Empty, Unit.NoUnit);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _plugin?.Dispose();
            base.Dispose(disposing);
        }
    }
}
