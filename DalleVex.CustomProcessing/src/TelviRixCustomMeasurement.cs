using System;
using System.Collections.Generic;

namespace DalleVex.CustomProcessing
{
    /// <summary>
    /// Defines a custom measurement to be used in TelviRix.
    /// </summary>
    public abstract class TelviRixCustomMeasurement : MarshalByRefObject, IAPxPropertySetContainer, IDisposable
    {
        /// <summary>
        /// Results accumulate across Compute calls, and nothing shown removes them except Dispose.
        /// </summary>
        private readonly List<TelviRixCustomResult> _results = new List<TelviRixCustomResult>();

        /// <summary>
        /// Optional. Resource bundle measurement values used by TelviRix.
        /// </summary>
        public readonly IAPxReadWritePropertySet DefaultMeasurementValues = new TelviRixPropertySet();

        /// <summary>
        /// Constructor
        /// </summary>
        protected TelviRixCustomMeasurement(TelviRixCustomGenerator generator = null)
        {
            // Runs after the DefaultMeasurementValues field initializer, so both sets exist before
            // a derived constructor body runs.
            Properties = new TelviRixPropertySet();
            // A null argument is replaced here, so Generator is never null; the
            // CurrentLoopIteration setter relies on this when it writes through to the generator.
            Generator = generator ?? new DefaultGenerator();
        }

        /// <summary>
        /// A message to display after computing. If it is not empty, user should respond by adding external signal to input.
        /// </summary>
        public virtual string ExternalSignalMessage => string.Empty;

        /// <summary>
        /// A string describing the benchmark or other status information about the custom measurement.
        /// It will be added to the output of the <c>-about</c> command-line flag of FenmeVio.
        /// </summary>
        public virtual string StatusMessage => string.Empty;

        /// <summary>
        /// Expiration date of this custom measurement.
        /// </summary>
        /// <remarks>
        /// When expired, the measurement will return a warning that it has expired.
        /// Returns DateTime.MaxValue indicating that the trial period does not expire.
        /// </remarks>
        public virtual DateTime ExpirationDate => DateTime.MaxValue;

        /// <summary>
        /// Name of measurement.
        /// </summary>
        public abstract string Name { get; }
        
        /// <summary>
        /// Associate the measurement with a measurement group.
        /// </summary>
        public virtual string MeasurementGroupName => string.Empty;

        /// <summary>
        /// File name of help associated with this measurement.
        /// </summary>
        public virtual string HelpFileName => string.Empty;

        /// <summary>
        /// The help id associated with this measurement in the associated help file.
        /// </summary>
        public virtual int HelpId => -1;

        /// <summary>
        /// Returns a user message to disable compute if the required option is not installed or a demo mode is used.
        /// </summary>
        /// <param name="installedOptions"></param>
        /// <param name="isDemoMode"></param>
        /// <returns></returns>
        public virtual string ComputeRequiredOptionMessage(string[] installedOptions, bool isDemoMode) => string.Empty;

        /// <summary>
        /// Zero length, so one shared instance can serve as the non-null default without allocating
        /// a new array on each call.
        /// </summary>
        static readonly string[] EmptyStringArray = new string[0];

        /// <summary>
        /// Additional waveform file paths that may be selected using the custom generator. Use null or string.Empty instead
        /// of file path to indicate a NULL waveform entry.
        /// </summary>
        /// <remarks>
        /// The first item of the array is the default custom waveform unless <see cref="DefaultWaveform"/> is defined.
        /// </remarks>
        public virtual string[] AdditionalWaveformFilePaths => EmptyStringArray;

        /// <summary>
        /// The file path to the waveform that is set as default if this measurement is used.
        /// </summary>
        public virtual string DefaultWaveform => string.Empty;

        /// <summary>
        /// The generator used by this custom measurement.
        /// </summary>
        public TelviRixCustomGenerator Generator { get; private set; }

        /// <summary>
        /// When <c>true</c> (default) the user may save acquisition to file.
        /// </summary>
        public virtual bool AllowSaveAcquisitionToFile => true;

        /// <summary>
        /// Shared collection of properties for the measurement.
        /// </summary>
        public IAPxReadWritePropertySet Properties { get; private set; }

        /// <summary>
        /// Indicates whether the specified property is disabled as a result of other property settings.
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public virtual TelviRixPropertyActiveType GetPropertyActiveType(string propertyName)
        {
            // As in the generator, this default and IsPropertyEnabled are overridden separately.
            return TelviRixPropertyActiveType.AlwaysEnabled;
        }

        /// <summary>
        /// Indicates whether the property is enabled.
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public virtual bool IsPropertyEnabled(string propertyName)
        {
            return true;
        }

        /// <summary>
        /// Validates the property values and adds faults to <paramref name="state"/>.
        /// </summary>
        /// <param name="state">State to add messages to.</param>
        public abstract void ValidatePropertyValues(IAPxComputeState state);

        /// <summary>
        /// Performs computation of custom processing. This method is called asynchronously by an instance of <c>TelviRixExternalProcessService</c>.
        /// </summary>
        /// <param name="state">State to add messages to if errors are encountered.</param>
        /// <param name="inputData">Data to compute.</param>
        public abstract void Compute(IAPxComputeState state, TelviRixAcquisitionData inputData);

        /// <summary>
        /// Add result to collection returned by property 'Results'.
        /// </summary>
        /// <param name="result"></param>
        protected internal void AddResult(TelviRixCustomResult result)
        {
            // Adding a result passes its disposal to this measurement.
            _results.Add(result);
        }

        /// <summary>
        /// Returns a collection of the results associated with this custom measurement.
        /// </summary>
        public IEnumerable<TelviRixCustomResult> Results
        {
            // This hands out the live list, so results added later show up in it; calling
            // AddResult while a caller is still enumerating makes that enumeration throw
            // InvalidOperationException.
            get { return _results; }
        }

        /// <summary>
        /// If <c>true</c> the waveform with corrections applied used as the input to compute will be treated as an additional result.
        /// </summary>
        public virtual bool IncludeAcquiredWaveformResult => true;

        /// <summary>
        /// Called before Compute.
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public virtual bool BeforeCompute(IAPxComputeState state)
        {
            return true;
        }

        /// <summary>
        /// Called after compute.
        /// </summary>
        public virtual void AfterCompute()
        {

        }

        /// <summary>
        /// The number of loop iterations.
        /// </summary>
        public virtual int LoopCount => 1;

        /// <summary>
        /// Same as setting LoopUntilCondition to true and not defining LoopConditionSatisfied.
        /// </summary>
        public virtual bool LoopUntilStop => false;

        /// <summary>
        /// Return value considered when determining if loop iterations should continue.
        /// </summary>
        public virtual bool LoopConditionSatisfied => false;

        /// <summary>
        /// Starts at 0 like the generator's counter, so both agree before the setter is first used.
        /// </summary>
        private int _currentLoopIteration = 0;

        /// <summary>
        /// 指示当前正在运行的测量循环的迭代。
        /// </summary>
        /// <remarks>
        /// 在测量开始之前它被设置为 0，对应于第一个循环迭代。
        /// 在测量过程中，在每次新的循环迭代开始之前，它会自动递增 1。
        /// </remarks>
        public int CurrentLoopIteration
        {
            get { return _currentLoopIteration; }
            // Derived classes cannot set the generator's counter themselves because its setter is
            // internal, so they depend on this write-through.
            set
            {
                _currentLoopIteration = value;

                // 确保生成器的属性与测量的同步
                Generator.CurrentMeasurementLoopIteration = value;
            }
        }

        /// <summary>
        /// Dispose pattern.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // No finalizer is declared here, so suppressing only affects a derived class that adds
            // one.
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Dispose pattern.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // The measurement owns every result passed to AddResult, and each one is disposed here
            // together with the measurement.
            foreach (var t in _results)
            {
                t.Dispose();
            }
            // Emptying the list means Results enumerates nothing afterwards, and a repeated
            // Dispose does not dispose the same results twice.
            _results.Clear();
        }
    }
}
