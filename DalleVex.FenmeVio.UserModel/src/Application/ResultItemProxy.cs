/*
 * Represents one result (a ResultKindBase) inside a measurement context as a project item, and
 * also exposes it as an ISequenceResultGraph. It listens to the result's Name,
 * SecondaryResultGuid, IsActive and IsValid state variables. It also listens to the IsValid of an
 * optional secondary result, found by GUID in the context's result list. Those changes become
 * FireNameChanged, FireIsValidChanged and FireIsVisibleChanged notifications. Reported validity
 * combines the primary and secondary results, and visibility combines the context proxy's
 * visibility with IsActive. Dispose removes every handler the constructor or a secondary change
 * attached, then clears the references before base disposal.
 */
using System;         
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;
using static DalleVex.Common.InvokeServices;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.SbServices;

namespace DalleVex.FenmeVio.UserModel.Application
{
    public class ResultItemProxy : ProjectItemProxy, ISequenceResultGraph
    {
        /// <summary>
        /// Each subscription made here has a matching removal in Dispose. The secondary IsValid
        /// handler is attached only when GetSecondary finds a result for the current GUID.
        /// </summary>
        internal ResultItemProxy(MeasurementContextItemProxy measurementProxy, ResultKindBase result)
        {
            MeasurementContextProxy = measurementProxy;
            ResultKind = result;
            ResultKind.Name.ValueChanged += Name_ValueChanged;
            ResultKind.SecondaryResultGuid.ValueChanged += SecondaryResultGuidOnValueChanged;
            _isActive = result.IsActive;
            _isActive.ValueChanged += IsActiveValueChanged;
            _isValid = result.IsValid;
            _isValid.ValueChanged += IsValid_ValueChanged;
            ResultKindBase secondary = GetSecondary();
            if (secondary != null)
            {
                _isValidSecondary = secondary.IsValid;
                _isValidSecondary.ValueChanged += IsValid_ValueChanged;
            }
        }

        /// <summary>
        /// Looks up the result whose GUID equals the current SecondaryResultGuid value. A null
        /// return means there is no secondary, and callers check for that.
        /// </summary>
        private ResultKindBase GetSecondary()
        {
            return MeasurementContextProxy.ContextRecord.ResultList.FindItemByGuid(ResultKind.SecondaryResultGuid.Value);
        }

        /// <summary>
        /// Detaches from the old secondary's IsValid before looking up the new one, so no handler
        /// is left on a result that is no longer the secondary. IsValidChanged fires every time
        /// because the combined validity may have changed.
        /// </summary>
        void SecondaryResultGuidOnValueChanged(object sender, EventArgs eventArgs)
        {
            if (_isValidSecondary != null)
            {
                _isValidSecondary.ValueChanged -= IsValid_ValueChanged;
                _isValidSecondary = null;
            }
            ResultKindBase secondary = GetSecondary();
            if (secondary != null)
            {
                _isValidSecondary = secondary.IsValid;
                _isValidSecondary.ValueChanged += IsValid_ValueChanged;
            }
            FireIsValidChanged();
        }

        private void Name_ValueChanged(object sender, EventArgs e)
        {
            FireNameChanged();
        }

        public override IBoolKind_ReadWrite CheckedStateVar => ResultKind.CheckedState.CurrentState;

        public override bool CanDelete => true;

        public override bool CanCopy => false;

        /// <summary>
        /// Reads Name but writes CustomName, so a value that was set is seen again only as
        /// ResultKind reflects it through Name.
        /// </summary>
        public override string Name
        {
            get { return DoInvoke(() => ResultKind.Name.Value); }
            set { DoInvoke(() => ResultKind.CustomName.Value = value); }
        }

        public override bool CanSetName => DoInvoke(() => MeasurementContextProxy.ContextRecord.SupportsDynamicResults);

        /// <summary>
        /// ANDs the two flags. For example, primary true and secondary false gives false, and with
        /// no secondary the primary flag alone decides.
        /// </summary>
        public override bool IsValid =>
            DoInvoke(() =>
            {
                bool isValid = _isValid.Value;
                if (_isValidSecondary != null)
                {
                    isValid &= _isValidSecondary.Value;
                }
                return isValid;
            });

        MeasurementResultType ISequenceResultGraph.ViewType => DoInvoke(() => ResultKind.ResultType);

        bool ISequenceResultGraph.Checked
        {
            get { return DoInvoke(() => ResultKind.CheckedState.CurrentState.Value); }
            set { DoInvoke(() => ResultKind.CheckedState.CurrentState.Value = value); }
        }

        /// <summary>
        /// True when the result has at least one derived result.
        /// </summary>
        bool ISequenceResultGraph.IsSource => DoInvoke(() => ResultKind.GetDerivedResults(deepClone: true).Any());

        bool ISequenceResultGraph.IsDerived => DoInvoke(() => ResultKind.IsDerived);

        private IBoolKind_ReadOnly _isValid;
        private IBoolKind_ReadOnly _isValidSecondary;
        private IBoolKind_ReadOnly _isActive;

        /// <summary>
        /// Lists the primary result's tooltip name and warnings, then the same for the secondary
        /// when GetSecondary finds one, all into a single TipBuilder.
        /// </summary>
        public string ToolTip
        {
            get
            {
                TipBuilder sb = new TipBuilder();
                sb.AppendLine(ResultKind.GetToolTipName(MeasurementContextProxy.ContextRecord.SetupContext));
                ResultKind.ToolTipWarnings(sb);
                ResultKindBase secondary = GetSecondary();
                if (secondary != null)
                {
                    sb.AppendLine(secondary.GetToolTipName(MeasurementContextProxy.ContextRecord.SetupContext));
                    secondary.ToolTipWarnings(sb);
                }
                return sb.ToString();
            }
        }

        private void IsValid_ValueChanged(object sender, EventArgs e)
        {
            FireIsValidChanged();
        }

        private void IsActiveValueChanged(object sender, EventArgs e)
        {
            FireIsVisibleChanged();
        }

        /// <summary>
        /// The WaitingCursor is disposed when ChangeActiveResult returns or throws, because it is
        /// held in a using block.
        /// </summary>
        public override void Show()
        {
            using (new WaitingCursor())
            {
                OmManager.Instance.ChangeActiveResult(ResultKind, MeasurementContextProxy.ContextRecord);
            }
        }

        public MeasurementContextItemProxy MeasurementContextProxy { get; private set; }

        public ResultKindBase ResultKind { get; private set; }

        public MeasurementType MeasurementType => MeasurementContextProxy.MeasurementType;

        public MeasurementResultType MeasurementResultType => ResultKind.ResultType;

        public BaseMeasurement GetMeasurement(bool createIfNotExist)
        {
            return MeasurementContextProxy.GetMeasurement(createIfNotExist);
        }

        public ResultBase GetResult()
        {
            // Passing true lets GetMeasurement create the measurement if it does not exist yet;
            // the result is then indexed by ResultKind.
            return GetMeasurement(true).ResultCollection[ResultKind];
        }

        /// <summary>
        /// Checks MeasurementContextProxy for null first, which is the state after Dispose, and
        /// only then reads the context's visibility and _isActive.
        /// </summary>
        public override bool IsVisible =>
            MeasurementContextProxy != null
            && MeasurementContextProxy.IsVisible
            && _isActive.Value;

        public override HelpContextId HelpId => MeasurementContextProxy.HelpId;

        public override SignalPathKind SignalPath => MeasurementContextProxy.SignalPath;

        /// <summary>
        /// Each field is null-checked before unsubscribing and nulled afterwards, so a repeated
        /// call skips work already done. The base Dispose runs in finally even if an unsubscription
        /// throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (_isValid != null)
                    {
                        _isValid.ValueChanged -= IsValid_ValueChanged;
                        _isValid = null;
                    }
                    if (_isValidSecondary != null)
                    {
                        _isValidSecondary.ValueChanged -= IsValid_ValueChanged;
                        _isValidSecondary = null;
                    }
                    if (_isActive != null)
                    {
                        _isActive.ValueChanged -= IsActiveValueChanged;
                        _isActive = null;
                    }
                    MeasurementContextProxy = null;
                    if (ResultKind != null)
                    {
                        ResultKind.Name.ValueChanged -= Name_ValueChanged;
                        ResultKind.SecondaryResultGuid.ValueChanged -= SecondaryResultGuidOnValueChanged;
                        ResultKind = null;
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
}
