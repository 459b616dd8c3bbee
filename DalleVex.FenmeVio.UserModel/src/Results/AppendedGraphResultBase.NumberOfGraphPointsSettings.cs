/*
 * Overrides the base point-count properties so both read and write through the setting objects the
 * constructor builds from the config.
 */
using DalleVex.API;

namespace DalleVex.FenmeVio.UserModel.Results
{
    public partial class AppendedGraphResultBase
    {
        public override DalleVex.API.NumberOfGraphPoints NumberOfGraphPoints
        {
            get
            {
                return NumberOfGraphPointsSetting.Value;
            }

            set
            {
                NumberOfGraphPointsSetting.Value = value;
            }
        }

        /// <summary>
        /// Both accessors go straight to the setting, without InvokeServices.
        /// </summary>
        public override int NumberOfGraphPointsCount
        {
            get
            {
                return PointCountSetting.Value;
            }

            set
            {
                PointCountSetting.Value = value;
            }
        }

    }
}
