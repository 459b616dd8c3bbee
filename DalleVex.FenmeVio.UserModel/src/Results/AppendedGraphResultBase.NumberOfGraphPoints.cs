using DalleVex.API;
using DalleVex.Common;
namespace DalleVex.FenmeVio.UserModel.Results
{
    public partial class AppendedGraphResultBase
    {

        /// <summary>
        /// get/set the desired number of data points.  This setting is ignored if DataFormat is OriginalPoints
        /// </summary>
        public NumberOfGraphPoints NumberOfDataPoints
        {
            get
            {
                return InvokeServices.DoInvoke<NumberOfGraphPoints>(() =>
                {
                    // Forwards to the NumberOfGraphPoints override, which is backed by
                    // NumberOfGraphPointsSetting.
                    return NumberOfGraphPoints;
                });
            }

            set
            {
                InvokeServices.DoInvoke<NumberOfGraphPoints>(() =>
                {
                    // The assignment is returned only to fit the function form of DoInvoke. The
                    // value is not used.
                    return NumberOfGraphPoints = value;
                });
            }
        }


        /// <summary>
        /// get/set the desired number of data points.  This setting is ignored if DataFormat is OriginalPoints or
        /// DataFormat is NumberOfGraphPoints and not NumberUsing.
        /// </summary>
        public int NumberOfDataPointsCount
        {
            get
            {
                return InvokeServices.DoInvoke<int>(() =>
                {
                    // Backed by PointCountSetting through NumberOfGraphPointsCount.
                    return NumberOfGraphPointsCount;
                });
            }

            set
            {
                InvokeServices.DoInvoke<int>(() =>
                {
                     // The returned value is thrown away. The function form is used only to run
                     // the assignment.
                     return NumberOfGraphPointsCount = value;
                });
            }
        }
    }
}
