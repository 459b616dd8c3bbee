using System;
using System.Collections.Concurrent;
using System.Reflection;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Om.Wave;
using FenmeVio.UiModel.Results;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Application model of the measurement a view shows: the measurement, its results as the filmstrip and graph
    /// panels list them, the WPF data context of a measurement with a WPF view, and what the view offers (filter
    /// panel, generator panel, advanced settings). A measurement type with behaviour of its own has a subclass
    /// named after it (XMeasurement: XUiModel) with a static CreateObj; <see cref="Create"/> picks it.
    /// </summary>
    public class MeasurementUiModel : IDisposable
    {
        /// <summary>The factory of each measurement class, found once by name.</summary>
        private static readonly ConcurrentDictionary<Type, Func<BaseMeasurement, MeasurementUiModel>> Factories =
            new ConcurrentDictionary<Type, Func<BaseMeasurement, MeasurementUiModel>>();

        private bool _disposed;

        protected MeasurementUiModel(BaseMeasurement measurement, ResultCollection results)
        {
            Measurement = measurement ?? throw new ArgumentNullException(nameof(measurement));
            Results = new ResultCollectionUiModel(results, measurement.SetupContext.IsBenchMode);
            SelectorVisibleSetting = new BoolSetting(measurement.ContextRecord.SelectorVisible);
        }

        #region Creation

        /// <summary>
        /// The application model of a measurement: that of its own subclass (named after the measurement class, with
        /// "UiModel" in place of "Measurement") where there is one, else the plain model.
        /// </summary>
        public static MeasurementUiModel Create(BaseMeasurement measurement)
        {
            if (measurement == null)
                throw new ArgumentNullException(nameof(measurement));
            return Factories.GetOrAdd(measurement.GetType(), FindFactory)(measurement);
        }

        /// <summary>The plain application model, for a measurement without a subclass of its own.</summary>
        public static MeasurementUiModel CreateObj(BaseMeasurement measurement)
        {
            return new MeasurementUiModel(measurement, measurement.ResultCollection);
        }

        private static Func<BaseMeasurement, MeasurementUiModel> FindFactory(Type measurementType)
        {
            const string suffix = "Measurement";
            string name = measurementType.Name;
            if (name.EndsWith(suffix, StringComparison.Ordinal))
            {
                string modelName = typeof(MeasurementUiModel).Namespace + "." + name.Substring(0, name.Length - suffix.Length) + "UiModel";
                Type modelType = typeof(MeasurementUiModel).Assembly.GetType(modelName);
                MethodInfo createObj = modelType?.GetMethod(nameof(CreateObj), BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly,
                    null, new[] { typeof(BaseMeasurement) }, null);
                if (createObj != null && typeof(MeasurementUiModel).IsAssignableFrom(createObj.ReturnType))
                    return (Func<BaseMeasurement, MeasurementUiModel>)Delegate.CreateDelegate(typeof(Func<BaseMeasurement, MeasurementUiModel>), createObj);
            }
            return CreateObj;
        }

        #endregion

        #region What the views read

        public BaseMeasurement Measurement { get; private set; }

        /// <summary>The results of the measurement as the filmstrip and graph panels list them.</summary>
        public ResultCollectionUiModel Results { get; private set; }

        /// <summary>Whether the measurement shows its filmstrip (result selector).</summary>
        public BoolSetting SelectorVisibleSetting { get; private set; }

        /// <summary>The WPF view model of a measurement with a WPF view, once <see cref="CreateWpfDataContext"/> made it.</summary>
        public WpfMeasurementUiModel DataContext { get; protected set; }

        /// <summary>
        /// Builds <see cref="DataContext"/> for the WPF view of the measurement. The measurements shown in WinForms
        /// panels have none: the plain model leaves it empty; a measurement with a WPF view builds its own.
        /// </summary>
        public virtual void CreateWpfDataContext()
        {
            DataContext = null;
        }

        /// <summary>The input filters the analysis panel shows, or null for a measurement without filters of its own.</summary>
        public virtual InputFiltersSettingsContainer InputFilterSettings
        {
            get
            {
                BaseMeasurement m = Measurement;
                if (m?.WeightingFilterSetting == null)
                    return null;
                return new InputFiltersSettingsContainer(m.WeightingFilterSetting, m.LowpassFilterTypeSetting, m.LowpassFilterFrequencySetting,
                    m.HighpassFilterTypeSetting, m.HighpassFilterFrequencySetting);
            }
        }

        /// <summary>What the advanced settings dialog shows; built afresh on each read so it follows the generator.</summary>
        public virtual AdvancedSettingsParameters AdvancedSettingsParams
        {
            get
            {
                return new AdvancedSettingsParameters(Measurement, GetSettlingParametersArray, Measurement.ContextRecord.GeneratorActive,
                    (Measurement.BaseGenerator as BaseSineGenerator)?.InternalWaveformSettings, helpContextId: AdvancedSettingsHelpId);
            }
        }

        /// <summary>The help topic of the advanced settings dialog.</summary>
        public virtual HelpContextId AdvancedSettingsHelpId => HelpContextId.AdvancedSettings;

        /// <summary>Whether the view shows the start button even where the measurement would hide it.</summary>
        public virtual bool AlwaysShowStart => false;

        /// <summary>Whether the view shows the generator panel: where the measurement has a generator.</summary>
        public virtual bool ShowGeneratorControl => Measurement.HasGenerator;

        /// <summary>Whether the view offers the advanced settings dialog.</summary>
        public virtual bool ShowAdvancedSettings => true;

        /// <summary>The title of the generator panel, or null for the view's own.</summary>
        public virtual string GeneratorGroupLabel => null;

        /// <summary>
        /// Whether a new waveform file or generator signal may be chosen; a measurement whose data would no longer
        /// match asks the user first. The plain model lets every choice proceed.
        /// </summary>
        public virtual bool ConfirmWaveformSelectionChange(WfmFileInfo wfmFileInfo, GeneratorTypeItem itemType)
        {
            return true;
        }

        /// <summary>Enables or disables the advanced settings command of the WPF view (off while the dialog is open).</summary>
        public void EnableAdvanced(bool enabled)
        {
            if (DataContext != null)
                DataContext.AdvancedEnabled = enabled;
        }

        /// <summary>The settling parameters of the measurement that apply now, one tab each in the advanced settings dialog.</summary>
        protected SettlingParameters[] GetSettlingParametersArray()
        {
            return Measurement.SettlingParameters?.ToArray();
        }

        #endregion

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>Subclasses let go of the measurement's events first, while <see cref="Measurement"/> can still be read.</summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
                return;
            _disposed = true;
            if (disposing)
            {
                DataContext?.Dispose();
                DataContext = null;
                Results?.Dispose();
                Results = null;
                SelectorVisibleSetting?.Dispose();
                SelectorVisibleSetting = null;
                Measurement = null;
            }
        }

        #endregion
    }
}
