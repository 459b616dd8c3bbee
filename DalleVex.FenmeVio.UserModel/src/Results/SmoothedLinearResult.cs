/*
 * Wraps an optional octave smoothing state variable in an EnumSetting, registers it as a displayed
 * parameter, exposes its value through OctaveSmoothing, and disposes it before the base result.
 */
using DalleVex.API;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using System.Runtime.CompilerServices;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>
    /// Represents a smoothed result.
    /// </summary>
    internal class SmoothedLinearResult : AppendedGraphResult, ISmoothResult
    {
        public SmoothedLinearResult(ResultParameters resultParameters, DataResultConfigKind config, 
            IEnumKind_ReadWrite<DalleVex.API.OctaveSmoothingType> octaveSmoothingSv)
            : base(resultParameters, config)
        {
            // A null variable leaves OctaveSmoothingSetting null and adds no parameter.
            if (octaveSmoothingSv != null)
            {
                OctaveSmoothingSetting = new EnumSetting<OctaveSmoothingType>(octaveSmoothingSv);
                // Both display flags are set, so the value appears in the user interface and in
                // reports.
                AddParameter(ReportLabel.OctaveSmoothingType, OctaveSmoothingSetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);
            }
        }

        /// <summary>
        /// Gets the octave smoothing type.
        /// </summary>
        public DalleVex.API.OctaveSmoothingType OctaveSmoothing
        {
            // Reads and writes go through the setting, so this property needs a non-null variable
            // at construction.
            get { return OctaveSmoothingSetting.Value; }
            set { OctaveSmoothingSetting.Value = value; }
        }

        /// <summary>
        /// Gets the octave smoothing setting object.
        /// </summary>
        public EnumSetting<OctaveSmoothingType> OctaveSmoothingSetting { get; private set; }

        protected override void Dispose(bool disposing)
        {
            if (OctaveSmoothingSetting != null)
            {
                OctaveSmoothingSetting.Dispose();
                // Clearing the reference makes a second Dispose call skip this block, while the
                // base Dispose still runs each time.
                OctaveSmoothingSetting = null;
            }
            // The local setting is released first, then the base result.
            base.Dispose(disposing);
        }
    }
}
