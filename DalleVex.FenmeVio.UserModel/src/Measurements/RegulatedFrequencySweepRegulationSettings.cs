/*
 * Adds a measure-all-channels flag, bound to its own state variable, on top of the shared
 * regulation settings. The base class receives all other inputs unchanged.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class RegulatedFrequencySweepRegulationSettings : RegulationSettings, IRegulatedFrequencySweepRegulationSettings, ITargetChannelRegulationSettings
    {
        /// <summary>
        /// Declared with new, so code holding this object as RegulationSettings reaches the base
        /// member, not this one.
        /// </summary>
        new public BoolSetting MeasureAllChannelsSetting { get; private set; }

        internal RegulatedFrequencySweepRegulationSettings(RegulationSettingsKind settings,
            IBoolKind_ReadWrite measureAlllChannels,
            SignalPathSetupContext setupContext,
             Action<MeasurementProgressEventHandler> doRegulation,
         Func<ResultBase[]> getResults = null)
            : base(settings, setupContext, doRegulation, getResults)
        {
            MeasureAllChannelsSetting = new BoolSetting(measureAlllChannels);
        }

        new public bool MeasureAllChannels
        {
            get { return MeasureAllChannelsSetting.Value; }
            set { MeasureAllChannelsSetting.Value = value; }
        }
        /// <summary>
        /// Releases the flag's setting before base cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            MeasureAllChannelsSetting.Dispose();
            MeasureAllChannelsSetting = null;
            base.Dispose(disposing);
        }
    }
}
