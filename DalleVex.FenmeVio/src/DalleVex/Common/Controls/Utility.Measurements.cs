using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Services;

namespace DalleVex.Common.Controls
{
    public static partial class Utility
    {
        /// <summary>
        /// Whether measurements can be inserted before and after the signal path's active
        /// measurement. The first measurement of a path is its signal path setup, which stays
        /// first: nothing goes before it. Without a signal path or a measurement neither can be.
        /// </summary>
        internal static void CanEnableInsertMeasurementMenuItems(SignalPathKind signalPath, out bool enableInsertBefore, out bool enableInsertAfter)
        {
            var contexts = signalPath?.Contexts;
            var hasActive = contexts != null && contexts.Count > 0;
            enableInsertBefore = hasActive && contexts.ActiveMeasurementIndex.Value > 0;
            enableInsertAfter = hasActive;
        }

        /// <summary>
        /// Adds a measurement to the signal path: before or after its active measurement, or at
        /// the end. A failure is reported to the user.
        /// </summary>
        internal static void AddMeasurement(SignalPathKind signalPath, InsertMeasType insertType, AddMeasurementParams measurement)
        {
            if (signalPath == null || measurement == null)
                return;
            var contexts = signalPath.Contexts;
            int insertPos;
            switch (insertType)
            {
                case InsertMeasType.BeforeSelection:
                    insertPos = contexts.ActiveMeasurementIndex.Value;
                    break;
                case InsertMeasType.AfterSelection:
                    insertPos = contexts.ActiveMeasurementIndex.Value + 1;
                    break;
                default:
                    insertPos = contexts.Count;
                    break;
            }
            try
            {
                contexts.AddRange(new[] { measurement }, insertPos);
            }
            catch (APException ex)
            {
                ex.ReportError();
            }
        }
    }
}
