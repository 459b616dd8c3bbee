/*
 * Exposes the failure condition as a property that reads and writes the value held in
 * FailureConditionSetting, which the constructor builds from the config statevar.
 */
using DalleVex.API;
using DalleVex.Common;
namespace DalleVex.FenmeVio.UserModel.Results
{
    public partial class AppendedGraphResultBase
    {
        public FailureConditionType FailureCondition
        {
            get
            {
                return FailureConditionSetting.Value;
            }

            set
            {
                FailureConditionSetting.Value = value;
            }
        }
    }
}
