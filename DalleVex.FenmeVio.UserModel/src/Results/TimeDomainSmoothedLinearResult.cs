/*
 * Wraps an optional time domain smoothing state variable in an EnumSetting, lists it as a
 * parameter shown in the user interface and in reports, exposes its value through
 * TimeDomainSmoothing, and disposes it before the base result.
 */
using DalleVex.API;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>
    /// Represents a time domain smoothed result.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", Justification = "Base class handles disposal.")]
    internal class TimeDomainSmoothedLinearResult : AppendedGraphResult, ITimeDomainSmoothResult
    {
        public TimeDomainSmoothedLinearResult(ResultParameters resultParameters, DataResultConfigKind config, 
            IEnumKind_ReadWrite<DalleVex.API.TimeDomainSmoothingType> timeDomainSmoothingSv)
            : base(resultParameters, config)
        {
            // When the variable is null, no setting is created and no parameter is added, so
            // TimeDomainSmoothingSetting stays null.
            if (timeDomainSmoothingSv != null)
            {
                TimeDomainSmoothingSetting = new EnumSetting<TimeDomainSmoothingType>(timeDomainSmoothingSv);
                // The combined flags make the parameter appear both on screen and in reports.
                AddParameter(ReportLabel.TimeDomainSmoothingType, TimeDomainSmoothingSetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);
            }
        }

        /// <summary>
        /// Gets the time domain smoothing type.
        /// </summary>
        public DalleVex.API.TimeDomainSmoothingType TimeDomainSmoothing
        {
            // Both accessors go through the setting, so they depend on a non-null variable having
            // been passed to the constructor.
            get { return TimeDomainSmoothingSetting.Value; }
            set { TimeDomainSmoothingSetting.Value = value; }
        }

        /// <summary>
        /// Gets the time domain smoothing setting object.
        /// </summary>
        public EnumSetting<TimeDomainSmoothingType> TimeDomainSmoothingSetting { get; private set; }

        protected override void Dispose(bool disposing)
        {
            if (TimeDomainSmoothingSetting != null)
            {
                TimeDomainSmoothingSetting.Dispose();
                // Setting the reference to null lets a repeated Dispose call skip the setting.
                TimeDomainSmoothingSetting = null;
            }
            // The base Dispose runs on every call, whether or not the setting was present.
            base.Dispose(disposing);
        }
    }
}
