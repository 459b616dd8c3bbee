/*
 * Produces the text table for a limit result. It inherits storage and every other accessor from
 * XYValues and overrides only the two-dimensional text export.
 */
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Core;
using DalleVex.Om.Common;


using DalleVex.Common;
using static DalleVex.Common.InvokeServices;

namespace DalleVex.FenmeVio.UserModel.Data
{
    internal class LimitXYValues : XYValues
    {
        public LimitXYValues(OmDataChannelCollection data, string resultName, IReferencedValues unitReferences,
            string[] channelNames)
            : base(data, resultName, unitReferences, channelNames)
        {

        }

        public override string[,] GetAllText(string xUnitStr, string yUnitStr) =>
            DoInvoke(() =>
            {
                if (data != null)
                {
                    var xunit = UnitServices.GetUnitFromStringExact(xUnitStr, data.XUnit, true);
                    var yunit = UnitServices.GetUnitFromStringExact(yUnitStr, data.YUnit, true);
                    // Resolves units the same way as the base GetAllText, but passes true as the
                    // third argument to GetValuesXY where the base passes false. A null collection
                    // still yields an empty 0 by 0 table.
                    return data.GetValuesXY(xunit, yunit, true, unitReferences);
                }
                return new string[0, 0];
            });
    }
}
