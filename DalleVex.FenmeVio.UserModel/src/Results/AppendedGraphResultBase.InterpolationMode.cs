/*
 * Exposes the interpolation type fixed at construction and derives from it whether a
 * number-of-graph-points setting applies.
 */
using DalleVex.Om.Common;
namespace DalleVex.FenmeVio.UserModel.Results
{
    public partial class AppendedGraphResultBase
    {
        public InterpolationType InterpolationMode
        {
            get
            {
                return _interpolationType;
            }
        }


        /// <summary>
        /// returns false for InterpolationType.None and InterpolationType.Original
        /// </summary>
        public override bool HasNumberOfGraphPoints
        {
            get
            {
                // For example, None or Original gives false; every other interpolation type gives
                // true.
                return 
                    _interpolationType != InterpolationType.None &&
                    _interpolationType != InterpolationType.Original ;
            }
        }

    }
}
