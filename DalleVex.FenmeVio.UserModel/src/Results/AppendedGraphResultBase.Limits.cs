/*
 * Declares the abstract lower and upper limit getters that derived graph results must supply, and
 * a delegate type for building a GraphLimit from limit data, an enable flag, the parent result, an
 * upper/lower flag and the data config.
 */
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel.Results
{
    public partial class AppendedGraphResultBase
    {
        /// <summary>
        /// Used by GetXYValues when building cached values.
        /// </summary>
        public abstract override GraphLimit LowerLimitInternal { get; }

        public abstract override GraphLimit UpperLimitInternal { get; }

        // delegate used to returns the limit objects upper/lower
        // facilitates upper/lower code share

        public delegate GraphLimit CreateLimitFactory(ICustomKind_ReadWrite<OmDataChannelCollection> limitData,
                                                                 IBoolKind_ReadWrite limitEnabled,
                                                                  AppendedGraphResult parent,
                                                                  bool isUpper, FenmeVio.State.Statebase.Statevars.Concrete.Results.DataResultConfigKind dataConfig);
    }
}
