/*
 * Gives one channel's points, text, X values or Y values without asking for an acquisition number.
 * Each overload wraps its work in InvokeServices.DoInvoke. InputChannelIndex overloads cast the
 * channel to its int and forward. Overloads without a unit supply XAxisModel.Unit for X and null
 * for Y. The chains end in a few int overloads that call GetValues(DataSet.All, spec) with the
 * config's data grid spec. They then pull the one channel for the requested axis out of the
 * MeasurementXyyValues that comes back. The GetAll variants use a spec built for the maximum
 * number of graph points.
 */
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Common;
using DalleVex.API;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Results
{
    public partial class AppendedGraphResultBase
    {

        /// <summary>
        /// The enum is cast to its int value, and the call goes to the int overload directly below.
        /// Every other InputChannelIndex overload in this file works the same way.
        /// </summary>
        public DalleVex.API.GraphPoint[] GetValues(DalleVex.API.InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke(() =>
            {
                return GetValues((int)ch, xUnit, yUnit, axis);
            });
        }

        /// <summary>
        /// This is where every point-array overload ends. The data is fetched fresh on each call
        /// and then reduced to one channel, with the X and Y units applied by GetPointArray.
        /// </summary>
        public DalleVex.API.GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke(() =>
            {
                // Legacy overloads read DataSet.All, without choosing an acquisition.
                return GetValues(DataSet.All, _dataconfig.GetDataGridSpec()).GetPointArray(ch, xUnit, yUnit, axis);
            });
        }
        
        /// <summary>
        /// With no units given, X uses the X axis model's current unit and Y is passed as null.
        /// </summary>
        public DalleVex.API.GraphPoint[] GetValues(DalleVex.API.InputChannelIndex ch, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke(() =>
            {
                return GetValues((int)ch, XAxisModel.Unit, null, axis);
            });
        }

        /// <summary>
        /// Goes to the three-argument int overload above, not to the enum overload.
        /// </summary>
        public DalleVex.API.GraphPoint[] GetValues(int ch, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke(() =>
            {
                return GetValues(ch, XAxisModel.Unit, null, axis);
            });
        }

        /// <summary>
        /// A string-point counterpart of the GetValues overload with the same arguments.
        /// </summary>
        public DalleVex.API.GraphStringPoint[] GetText(DalleVex.API.InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke(() =>
            {
                return GetText((int)ch, xUnit, yUnit, axis);
            });
        }

        /// <summary>
        /// This is where every text overload ends. It reads the same DataSet.All values as the
        /// point overloads, but GetStringPointArray formats them as strings.
        /// </summary>
        public DalleVex.API.GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke(() =>
            {
                return GetValues(DataSet.All, _dataconfig.GetDataGridSpec()).GetStringPointArray(ch, xUnit, yUnit, axis);
            });
        }

        /// <summary>
        /// Uses the X axis model's unit and a null Y unit, like the point overloads without units.
        /// </summary>
        public DalleVex.API.GraphStringPoint[] GetText(DalleVex.API.InputChannelIndex ch, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke(() =>
            {
                return GetText((int)ch, XAxisModel.Unit, null, axis);
            });
        }

        public DalleVex.API.GraphStringPoint[] GetText(int ch, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke(() =>
            {
                return GetText(ch, XAxisModel.Unit, null, axis);
            });
        }


        /// <summary>
        /// Adds the X axis model's current unit and forwards to the int overload that takes a unit.
        /// </summary>
        public double[] GetXValues(int ch, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke(() =>
            {
                return GetXValues(ch, XAxisModel.Unit, axis);
            });
        }

        /// <summary>
        /// The cast and the default unit are applied in one step, so this skips the enum overload
        /// that takes a unit.
        /// </summary>
        public double[] GetXValues(DalleVex.API.InputChannelIndex ch, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke(() =>
            {
                return GetXValues((int)ch, XAxisModel.Unit, axis);
            });
        }


        /// <summary>
        /// The unit is passed through unchanged. Only the channel type is converted.
        /// </summary>
        public double[] GetXValues(DalleVex.API.InputChannelIndex ch, string unit, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke(() =>
            {
                return GetXValues((int)ch, unit, axis);
            });
        }

        /// <summary>
        /// This is where every X-value overload ends, apart from the GetAll variants. It uses the
        /// configured grid spec, so the number of values follows the config's point settings.
        /// </summary>
        public double[] GetXValues(int ch, string unit, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke(() =>
            {
                    return GetValues(DalleVex.Om.Common.DataSet.All, _dataconfig.GetDataGridSpec()).GetXValues(ch, unit, axis); ;
            });
        }

        /// <summary>
        /// The Y unit is passed as null. No axis unit is looked up, unlike the X overloads.
        /// </summary>
        public double[] GetYValues(int ch, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke(() =>
            {
                return GetYValues(ch, null, axis);
            });
        }

        public double[] GetYValues(DalleVex.API.InputChannelIndex ch, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke(() =>
            {
                return GetYValues((int)ch, null, axis);
            });
        }

        /// <summary>
        /// Casts the channel and forwards to the int Y overload that takes a unit.
        /// </summary>
        public double[] GetYValues(DalleVex.API.InputChannelIndex ch, string unit, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke(() =>
            {
                return GetYValues((int)ch, unit, axis);
            });

        }
        /// <summary>
        /// This is where every Y-value overload ends, apart from the GetAll variants. GetYValues
        /// picks the channel's Y values for the given axis.
        /// </summary>
        public double[] GetYValues(int ch, string unit, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke(() =>
            {
                return GetValues(DalleVex.Om.Common.DataSet.All, _dataconfig.GetDataGridSpec()).GetYValues(ch, unit, axis);
            });
        }

        /// <summary>
        /// Supplies the X axis model's unit for the text form of the X values.
        /// </summary>
        public string[] GetXText(int ch, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke(() =>
            {
                return GetXText(ch, XAxisModel.Unit, axis);
            });
        }

        public string[] GetXText(DalleVex.API.InputChannelIndex ch, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke(() =>
            {
                return GetXText((int)ch, XAxisModel.Unit, axis);
            });
        }

        public string[] GetXText(DalleVex.API.InputChannelIndex ch, string unit, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke(() =>
            {
                return GetXText((int)ch, unit, axis);
            });
        }

        /// <summary>
        /// This is where every X-text overload ends. It works like GetXValues but returns formatted
        /// strings.
        /// </summary>
        public string[] GetXText(int ch, string unit, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke(() =>
            {
                    return GetValues(DalleVex.Om.Common.DataSet.All, _dataconfig.GetDataGridSpec()).GetXText(ch, unit, axis); ;
            });
        }

        /// <summary>
        /// The Y unit is passed as null and the call goes to the int overload that takes a unit.
        /// </summary>
        public string[] GetYText(int ch, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke(() =>
            {
                return GetYText(ch, null, axis);
            });
        }


        public string[] GetYText(DalleVex.API.InputChannelIndex ch, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke(() =>
            {
                return GetYText((int)ch, null, axis);
            });
        }

        public string[] GetYText(DalleVex.API.InputChannelIndex ch, string unit, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke(() =>
            {
                return GetYText((int)ch, unit, axis);
            });
        }

        /// <summary>
        /// This is where every Y-text overload ends. It uses the configured grid spec with
        /// DataSet.All.
        /// </summary>
        public string[] GetYText(int ch, string unit, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke(() =>
            {
                    return GetValues(DalleVex.Om.Common.DataSet.All, _dataconfig.GetDataGridSpec()).GetYText(ch, unit, axis);
            });
        }


        /// <summary>
        /// returns the XValues for a specified channel in native x units
        /// </summary>
        /// <param name="ch">z-based channel</param>
        /// <returns>The x values</returns>
        public double[] GetAllXValues(int ch, VerticalAxis axis = VerticalAxis.Left)
        {
            // Passes XAxisModel.Unit as the unit argument, like the other X overloads without a
            // unit.
            return InvokeServices.DoInvoke(() =>
            {
                return GetAllXValues(ch, XAxisModel.Unit, axis);
            });
        }

        /// <summary>
        /// returns the XValues for a specified channel in native x units
        /// </summary>
        /// <param name="ch">z-based channel</param>
        /// <returns>The x values</returns>
        public double[] GetAllXValues(DalleVex.API.InputChannelIndex ch, VerticalAxis axis = VerticalAxis.Left)
        {
            // Casts the enum and supplies the X axis model's unit in one step.
            return InvokeServices.DoInvoke(() =>
            {
                return GetAllXValues((int)ch, XAxisModel.Unit, axis);
            });
        }

        /// <summary>
        /// returns the XValues for a specified channel, with the requested unit or empty string
        /// for the native x unit
        /// </summary>
        /// <param name="ch">z-based channel</param>
        /// <param name="unit">requested units</param>
        /// <returns> The x values</returns>
        public double[] GetAllXValues(DalleVex.API.InputChannelIndex ch, string unit, VerticalAxis axis = VerticalAxis.Left)
        {
            // Casts the channel and passes the given unit on to the int GetAllXValues overload.
            return InvokeServices.DoInvoke(() =>
            {
                return GetAllXValues((int)ch, unit, axis);
            });
        }

        /// <summary>
        /// The other GetAll X overloads end here. It differs from GetXValues only in the grid spec
        /// it passes.
        /// </summary>
        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke(() =>
            {
                    // The "All" variants ask for the maximum number of graph points instead of the
                    // configured count.
                    return GetValues(DalleVex.Om.Common.DataSet.All, 
                        _dataconfig.GetDataGridSpec(DalleVex.API.NumberOfGraphPoints.Max)).GetXValues(ch, unit, axis);
            });
        }

        /// <summary>
        /// The Y unit is passed as null, and the call goes to the int GetAllYValues overload that
        /// takes a unit.
        /// </summary>
        public double[] GetAllYValues(int ch, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke(() =>
            {
                return GetAllYValues(ch, null, axis);
            });
        }


        public double[] GetAllYValues(DalleVex.API.InputChannelIndex ch, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke(() =>
            {
                return GetAllYValues((int)ch, null, axis);
            });
        }

        /// <summary>
        /// Casts the channel and forwards the unit unchanged.
        /// </summary>
        public double[] GetAllYValues(DalleVex.API.InputChannelIndex ch, string unit, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke(() =>
            {
                return GetAllYValues((int)ch, unit, axis);
            });

        }
        /// <summary>
        /// The other GetAll Y overloads end here. It uses the maximum-point grid spec instead of
        /// the configured count, like GetAllXValues.
        /// </summary>
        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke(() =>
            {
                    return GetValues(DalleVex.Om.Common.DataSet.All, 
                        _dataconfig.GetDataGridSpec(DalleVex.API.NumberOfGraphPoints.Max)).GetYValues(ch, unit, axis);
            });
        }
    }
}
