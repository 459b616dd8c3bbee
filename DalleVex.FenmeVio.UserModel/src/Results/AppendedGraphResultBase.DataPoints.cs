using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

namespace DalleVex.FenmeVio.UserModel.Results
{
    public partial class AppendedGraphResultBase
    {

        /// <summary>
        /// .Net helper for GetValues
        /// </summary>
        /// <param name="ch">channel index (0 based)</param>
        /// <param name="acquisitionNumber">acquisition number (1 based) </param>
        /// <param name="xUnit">requested xUnit or empty for native x unit</param>
        /// <param name="yUnit">requested yUnit or empty for nt native y unit</param>        
        /// <returns></returns>
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis = VerticalAxis.Left)
        {
            // The channel enum is cast to its 0-based int and the call is forwarded.
            return InvokeServices.DoInvoke<GraphPoint[]>(() =>
            {
                return GetValues((int)ch, acquisitionNumber, xUnit, yUnit, axis);
            });
        }

        /// <summary>
        /// index is 0-based into DataSets, and an out-of-range index throws.
        /// </summary>
        private DataSet DataSetFromIndex(int index)
        {
            return DataSets[index];
        }

        public GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke<GraphPoint[]>(() =>
            {
                // acquisitionNumber goes straight to GetValues(int, spec), where -1 means the
                // latest and other values are positions starting at 0. The 1-based wording in the
                // comments does not hold here.
                return GetValues(acquisitionNumber, _dataconfig.GetDataGridSpec()).GetPointArray(ch, xUnit, yUnit, axis);
            });
        }
        
        /// <summary>
        /// .Net helper for GetValues
        /// </summary>
        /// <param name="ch">channel index (0 based)</param>
        /// <param name="acquisitionNumber">acquisition number (1 based) </param>
        /// <param name="axis"></param>
        /// <returns></returns>
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke<GraphPoint[]>(() =>
            {
                // The X axis unit is used, and a null Y unit gives the native Y unit.
                return GetValues((int)ch, acquisitionNumber, this.XAxisModel.Unit, null, axis);
            });
        }

        /// <summary>
        /// .Net helper for GetValues
        /// </summary>
        /// <param name="ch">channel index (0 based)</param>
        /// <param name="acquisitionNumber">acquisition number (1 based) </param>
        /// <returns></returns>
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke<GraphPoint[]>(() =>
            {
                return GetValues(ch, acquisitionNumber, this.XAxisModel.Unit, null, axis);
            });
        }

        /// <summary>
        /// .Net helper for GetText
        /// </summary>
        /// <param name="ch">channel index (0 based)</param>
        /// <param name="acquisitionNumber">acquisition number (1 based) </param>
        /// <param name="xUnit">requested xUnit or empty for native x unit</param>
        /// <param name="yUnit">requested yUnit or empty for nt native y unit</param>       
        /// <returns></returns>
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke<GraphStringPoint[]>(() =>
            {
                return GetText((int)ch, acquisitionNumber, xUnit, yUnit, axis);
            });
        }

        /// <summary>
        /// .Net helper for GetText
        /// </summary>
        /// <param name="ch">channel index (0 based)</param>
        /// <param name="acquisitionNumber">acquisition number (1 based) </param>
        /// <param name="axis"></param>
        /// <returns></returns>
        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke<GraphStringPoint[]>(() =>
            {
                // Uses the same lookup as GetValues: the data grid spec, and the acquisition
                // passed on without change.
                return GetValues(acquisitionNumber, _dataconfig.GetDataGridSpec()).GetStringPointArray(ch, xUnit, yUnit, axis);
            });
        }

        /// <summary>
        /// .Net helper for GetText
        /// </summary>
        /// <param name="ch">channel index (0 based)</param>
        /// <param name="acquisitionNumber">acquisition number (1 based) </param>
        /// <param name="axis"></param>
        /// <returns></returns>
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke<GraphStringPoint[]>(() =>
            {
                return GetText((int)ch, acquisitionNumber, this.XAxisModel.Unit, null, axis);
            });
        }

        /// <summary>
        /// .Net helper for GetText
        /// </summary>
        /// <param name="ch">channel index (0 based)</param>
        /// <param name="acquisitionNumber">acquisition number (1 based) </param>
        /// <returns></returns>
        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke<GraphStringPoint[]>(() =>
            {
                return GetText(ch, acquisitionNumber, this.XAxisModel.Unit, null, axis);
            });
        }

        /// <summary>
        /// return the X values for a specified channel
        /// </summary>
        /// <param name="ch">channel index (0 based)</param>
        /// <param name="acquisitionNumber">acquisition number (1 based)</param>
        /// <param name="axis">left or right axis</param>
        /// <returns>the X values</returns>
        public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke<double[]>(() =>
            {
                // The int channel is cast to the enum overload, which uses the X axis unit.
                return GetXValues((InputChannelIndex)ch, acquisitionNumber, this.XAxisModel.Unit, axis);
            });
        }

        /// <summary>
        /// return the X values for a specified channel
        /// .Net helper for GetXValues
        /// </summary>
        /// <param name="ch">channel index (0 based)</param>
        /// <param name="acquisitionNumber">acquisition number (1 based)</param>
        /// <param name="axis">left or right axis</param>
        /// <returns>the X values</returns>
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke<double[]>(() =>
            {
                return GetXValues(ch, acquisitionNumber, XAxisModel.Unit, axis);
            });
        }

        /// <summary>
        /// return the X values for a specified channel
        /// </summary>
        /// <param name="ch">channel index (0 based)</param>
        /// <param name="acquisitionNumber">acquisition number (1 based)</param>
        /// <param name="xUnit">x values unit</param>
        /// <param name="axis">left or right axis</param>
        /// <returns>the X values</returns>
        public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke<double[]>(() =>
            {
                return GetXValues((InputChannelIndex)ch, acquisitionNumber, xUnit, axis);
            });
        }


        /// <summary>
        /// return the X values for a specified channel
        /// .Net helper for GetXValues
        /// </summary>
        /// <param name="ch">channel index (0 based)</param>
        /// <param name="acquisitionNumber">acquisition number (1 based)</param>
        /// <param name="xUnit">x values unit</param>
        /// <param name="axis">left or right axis</param>
        /// <returns>the X values</returns>
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke<double[]>(() =>
            {
                // All the X-value overloads end here, and only this one builds values.
                return GetValues(acquisitionNumber, _dataconfig.GetDataGridSpec()).GetXValues((int)ch, xUnit, axis);
            });
        }

        /// <summary>
        /// Get the XText values for a specified channel, with the provided unit or empty for the native x unit.
        /// </summary>
        /// <param name="ch">channel index (0 based)</param>
        /// <param name="acquisitionNumber">acquisition number (1 based)</param>
        /// <param name="axis">left or right axis</param>
        /// <returns>the xtext values</returns>
        public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke<string[]>(() =>
            {
                return GetXText(ch, acquisitionNumber, this.XAxisModel.Unit, axis);
            });
        }

        /// <summary>
        /// Get the XText values for a specified channel, with the provided unit or empty for the native x unit.
        /// .Net helper for GetXText
        /// </summary>
        /// <param name="ch">channel index (0 based)</param>
        /// <param name="acquisitionNumber">acquisition number (1 based)</param>
        /// <param name="axis">left or right axis</param>
        /// <returns>the xtext values</returns>
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke<string[]>(() =>
            {
                return GetXText((int)ch, acquisitionNumber, XAxisModel.Unit, axis);
            });
        }

        /// <summary>
        /// Get the XText values for a specified channel, with the provided unit or empty for the native x unit.
        /// </summary>
        /// <param name="ch">channel index (0 based)</param>
        /// <param name="acquisitionNumber">acquisition number (1 based)</param>
        /// <param name="xUnit">x values unit</param>
        /// <param name="axis">left or right axis</param>
        /// <returns>the xtext values</returns>
        public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke<string[]>(() =>
            {
                // The acquisition is passed to GetValues without being changed.
                return GetValues(acquisitionNumber, _dataconfig.GetDataGridSpec()).GetXText(ch, xUnit, axis);
            });
        }


        /// <summary>
        /// Get the XText values for a specified channel, with the provided unit or empty for the native x unit.
        /// .Net helper for GetXText
        /// </summary>
        /// <param name="ch">channel index (0 based)</param>
        /// <param name="acquisitionNumber">acquisition number (1 based)</param>
        /// <param name="xUnit">x values unit</param>
        /// <param name="axis">left or right axis</param>
        /// <returns>the xtext values</returns>
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke<string[]>(() =>
            {
                return GetXText((int)ch, acquisitionNumber, xUnit, axis);
            });
        }

        /// <summary>
        /// Get the YValues for a specified channel.
        /// .Net helper for GetYValues
        /// </summary>
        /// <param name="ch">z-based channel index</param>
        /// <param name="acquisitionNumber">acquisition number (1 based)</param>
        /// <param name="axis"></param>
        /// <returns>the Y values</returns>
        public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke<double[]>(() =>
            {
                // A null Y unit gives the native Y unit.
                return GetYValues(ch, acquisitionNumber, null, axis);
            });
        }

        /// <summary>
        /// .Net helper for GetYValues
        /// </summary>
        /// <param name="ch">z-based channel index</param>
        /// <param name="acquisitionNumber">acquisition number (1 based)</param>
        /// <param name="axis"></param>
        /// <returns>the Y values</returns>
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke<double[]>(() =>
            {
                return GetYValues((int)ch, acquisitionNumber, null, axis);
            });
        }

        /// <summary>
        /// Get the YValues for a specified channel and return values in the requested yUnit.
        /// .Net helper for GetYValues
        /// </summary>
        /// <param name="ch">z-based channel index</param>
        /// <param name="acquisitionNumber">acquisition number (1 based)</param>
        /// <param name="yUnit">requested y Unit, or empty string for native yUnit</param>
        /// <returns>the Y values</returns>
        public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke<double[]>(() =>
            {
                // All the int Y-value overloads end here.
                return GetValues(acquisitionNumber, _dataconfig.GetDataGridSpec()).GetYValues(ch, yUnit, axis);
            });
        }

        /// <summary>
        /// returns the YValues for a specified channel, with the requested yUnit or empty string for native yunit
        /// .Net helper for GetYValues
        /// </summary>
        /// <param name="ch">z-based channel</param>
        /// <param name="acquisitionNumber">the acquisition index (1 based)</param>
        /// <param name="yUnit">requested units</param>
        /// <returns>The Y values</returns>
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke<double[]>(() =>
            {
                return GetYValues ((int)ch, acquisitionNumber, yUnit, axis);
            });
        }

        /// <summary>
        /// Get the YText values for a specified channel, with the provided unit or empty for the native y unit.
        /// .Net helper for GetYText
        /// </summary>
        /// <param name="ch">z-based channel index</param>
        /// <param name="acquisitionNumber">acquisition number (1 based)</param>
        /// <param name="axis"></param>
        /// <returns>the YText values</returns>
        public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke<string[]>(() =>
            {
                return GetYText(ch, acquisitionNumber, null, axis);
            });
        }

        /// <summary>
        /// Get the YText values for a specified channel, with the provided unit or empty for the native y unit.
        /// .Net helper for GetYText
        /// </summary>
        /// <param name="ch">z-based channel index</param>
        /// <param name="acquisitionNumber">acquisition number (1 based)</param>
        /// <param name="axis"></param>
        /// <returns>the YText values</returns>
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke<string[]>(() =>
            {
                return GetYText((int)ch, acquisitionNumber, null, axis);
            });
        }

        /// <summary>
        /// Get the YText values for a specified channel, with the provided unit or empty for the native y unit.
        /// .Net helper for GetYText
        /// </summary>
        /// <param name="ch">z-based channel index</param>
        /// <param name="acquisitionNumber">acquisition number (1 based)</param>
        /// <param name="yUnit">y values unit</param>
        /// <param name="axis"></param>
        /// <returns>the YText values</returns>
        public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke<string[]>(() =>
            {
                // All the Y-text overloads end here.
                return GetValues(acquisitionNumber, _dataconfig.GetDataGridSpec()).GetYText(ch, yUnit, axis);
            });
        }

        /// <summary>
        /// Get the YText values for a specified channel, with the provided unit or empty for the native y unit.
        /// .Net helper for GetYText
        /// </summary>
        /// <param name="ch">z-based channel index</param>
        /// <param name="acquisitionNumber">acquisition number (1 based)</param>
        /// <param name="yUnit">y values unit</param>
        /// <param name="axis"></param>
        /// <returns>the YText values</returns>
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis = VerticalAxis.Left)
        {
            return InvokeServices.DoInvoke<string[]>(() =>
            {
                return GetYText((int)ch, acquisitionNumber, yUnit, axis);
            });
        }
    }
}
