using System;

namespace DalleVex.FenmeVio.UserModel.Results
{
    public partial class AppendedGraphResultBase
    {
        /// <summary>
        /// Raised when the points of the data that cross the upper or lower limit are worked out
        /// anew, so the pass or fail of the data may have changed (a new acquisition, a limit
        /// switched on or off, a new limit curve).
        /// </summary>
        public event EventHandler PassedLimitChecksChanged
        {
            add
            {
                _dataconfig.UpperLimit.Crosspoints.ValueChanged += value;
                _dataconfig.LowerLimit.Crosspoints.ValueChanged += value;
            }
            remove
            {
                // The config is gone once the result is disposed; its handlers went with it.
                if (_dataconfig == null)
                    return;
                _dataconfig.UpperLimit.Crosspoints.ValueChanged -= value;
                _dataconfig.LowerLimit.Crosspoints.ValueChanged -= value;
            }
        }
    }
}
