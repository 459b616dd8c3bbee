/*
 * Reports whether cursors can be offered: never for a docked monitor result, and otherwise only
 * when both the X and left-axis display units allow cursors.
 */
using DalleVex.Common;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Results
{
 
    public partial class AppendedGraphResultBase
    {
        public override bool CursorsAvailable
        {
            get
            {
                if (IsMonitor && IsDocked)
                    return false;

                return XAxisModel.DisplayUnit.CanUseCursors() && LeftAxisModel.DisplayUnit.CanUseCursors();
            }
        }
    }
}
