/*
 * Output-side equalization settings that add no behavior of their own: all state handles,
 * callbacks and the report label go straight to IoEqSettings.
 */
using System;

using DalleVex.API;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om.Services;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.FenmeVio.Reports;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class OutputEqSettings:IoEqSettings
    {
        /// <summary>
        /// A leading true is passed to the base ahead of the other arguments, and the report label
        /// defaults to OutputEqTable when the caller omits it.
        /// </summary>
        internal OutputEqSettings(ICustomKind_ReadOnly<BlobHandle> eqHandle,
            ICustomKind_ReadOnly<OmDataArray> eqTable, IBoolKind_ReadOnly channelsExceeded,
            ICustomKind_ReadOnly<ReferencedValues> unitRefs, EqGraphKind eqGraph, IBoolKind_ReadOnly editEnabled,
            Action<BlobHandle> selectEqTable, Action<string, bool, bool, bool, bool> loadEqFile, ReportLabel eqLabel = ReportLabel.OutputEqTable) 
            : base(true, eqHandle, eqTable, channelsExceeded, unitRefs, eqGraph, editEnabled, selectEqTable, loadEqFile, eqLabel)
        { }
    }
}
