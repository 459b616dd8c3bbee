using System;
using System.Linq;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Application;

namespace DalleVex.Common.Controls
{
    public static partial class Utility
    {
        /// <summary>The insert rules of <see cref="CanEnableInsertMeasurementMenuItems(FenmeVio.State.Statebase.Statevars.Concrete.SignalPathKind, out bool, out bool)"/> for a signal path of the project tree.</summary>
        internal static void CanEnableInsertMeasurementMenuItems(SignalPathProxy signalPath, out bool enableInsertBefore, out bool enableInsertAfter)
        {
            CanEnableInsertMeasurementMenuItems(signalPath?.SignalPathRecord, out enableInsertBefore, out enableInsertAfter);
        }

        /// <summary>Adds a measurement to a signal path of the project tree (see the signal path overload).</summary>
        internal static void AddMeasurement(SignalPathProxy signalPath, InsertMeasType insertType, AddMeasurementParams measurement)
        {
            AddMeasurement(signalPath?.SignalPathRecord, insertType, measurement);
        }

        /// <summary>
        /// Fills an "add measurement" menu anew: a submenu a measurement group (as the add
        /// measurement dialog's tabs: every group but Basic and All, and the custom measurements
        /// when there are any) with the measurements the instrument supports in it. Each item
        /// carries its <see cref="AddMeasurementParams"/> in its Tag and runs the handler on click.
        /// </summary>
        internal static void BuildAddMeasurementsMenu(ToolStripMenuItem menuItem, EventHandler addMeasurementHandler)
        {
            menuItem.DropDownItems.ClearToolStripItems(addMeasurementHandler);
            foreach (MeasurementGroup group in Enum.GetValues(typeof(MeasurementGroup)).Cast<MeasurementGroup>().Distinct())
            {
                if (group == MeasurementGroup.None || group == MeasurementGroup.Basic || group == MeasurementGroup.All)
                    continue;
                var measurements = group.GetAvailableMeasurements().ToList();
                if (measurements.Count == 0)
                    continue;
                var groupItem = new ToolStripMenuItem(ResourceService.GetString(group));
                foreach (var measurement in measurements)
                {
                    var item = new ToolStripMenuItem(measurement.Name) { Tag = measurement };
                    item.Click += addMeasurementHandler;
                    groupItem.DropDownItems.Add(item);
                }
                menuItem.DropDownItems.Add(groupItem);
            }
        }
    }
}
