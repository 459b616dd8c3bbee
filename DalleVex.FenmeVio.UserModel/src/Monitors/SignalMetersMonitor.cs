/*
 * Builds one SignalMetersModel for each result of the scope monitor and exposes them two ways.
 * Meters(input) searches the models for a given input. The single-input members (Input, Activate,
 * the three meters and their units) act on the first model. Dispose disposes every model and then
 * clears the sequence before calling the base.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Common;
using System.Collections.Generic;
using System.Linq;

namespace DalleVex.FenmeVio.UserModel.Monitors
{
    public class SignalMetersMonitor : SignalMonitorModelBase, ISignalMetersWindow, ISignalMeters
    {
		/// <summary>
		/// The one id yielded from Guids.
		/// </summary>
		private const string MonitorGuid = "{83252766-BAD5-45B4-B502-7C59D95D7EF5}";

        public IEnumerable<SignalMetersModel> SignalMeters { get; private set; }
        public int SignalMeterCount { get; }
        protected override IEnumerable<string> Guids {get { yield return MonitorGuid; } }

        public SignalMetersMonitor(ScopeMonitorKind scopeMonitor)
            : base(UserModelResources.SignalMonitor_Meters, DalleVex.Core.PreferencesType.Analyzer)
        {
            // Model m is bound to result index m of the scope monitor, so the count is fixed at
            // construction, for example 4 results give 4 models.
            SignalMetersModel[] arr = new SignalMetersModel[scopeMonitor.Results.Length];
            for (int m = 0; m < arr.Length; m++)
                arr[m] = new SignalMetersModel(scopeMonitor, m);
            SignalMeters = arr;
            SignalMeterCount = arr.Length;
        }
        protected override void Dispose(bool disposing)
        {
            // Child models are disposed before the base, and the sequence is set to null
            // afterwards.
            foreach (SignalMetersModel meters in SignalMeters)
                meters.Dispose();
            SignalMeters = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// These members use First(), which throws InvalidOperationException when the scope monitor
        /// had no results.
        /// </summary>
        public TelviRixInputSelection Input { get => SignalMeters.First().Input; }
        public void Activate() => SignalMeters.First().Activate();

        public IMeterValues LevelMeter => SignalMeters.First().LevelMeter;
        public string LevelMeterUnit { get => SignalMeters.First().LevelMeterUnit;
            set => SignalMeters.First().LevelMeterUnit = value; }

        public IMeterValues ThdNMeter => SignalMeters.First().ThdNMeter;
        public string ThdNMeterUnit {get => SignalMeters.First().ThdNMeterUnit; 
            set => SignalMeters.First().ThdNMeterUnit = value; }

        public IMeterValues FrequencyMeter => SignalMeters.First().FrequencyMeter;
        public string FrequencyMeterUnit {get => SignalMeters.First().FrequencyMeterUnit;
            set => SignalMeters.First().FrequencyMeterUnit = value; }

        #region ISignalMeters Member  public
        /// <summary>
        /// A linear search: the first model whose Input equals the argument is returned, and if
        /// none match, an InputNotFound API error is thrown. Both paths run inside
        /// InvokeServices.DoInvoke.
        /// </summary>
        public ISignalMeters Meters(TelviRixInputSelection input)
        {
            return InvokeServices.DoInvoke(() =>
            {
                foreach (SignalMetersModel m in this.SignalMeters)
                {
                    if (m.Input == input)
                        return m;
                }

                throw APError.InputNotFound.MakeException();
            });
        }
        #endregion
    }
}
