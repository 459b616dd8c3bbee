/*
 * A dialog model for editing the trace of a fit-limits result, with every edit written straight
 * into the trace. When it is built, it snapshots the result's current statebase values so that
 * Cancel can commit them back and HasChanges can compare against them. Index, data type and
 * channel are exposed as settings; the spec name and data set type are plain properties. When the
 * trace changes elsewhere, the bindings are refreshed. Dispose detaches from the result's event.
 */
using System;
using System.Linq;
using FenmeVio.UiModel.Commands;
using FenmeVio.UiModel.Common;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.FenmeVio.Dialogs
{
    internal class AnsiS322FitDataToLimitTraceEditorUiModel : DisposableNotifiableBase, IAcceptCancelUiModel
    {
        private AnsiS322FitLimitsToDataXyResult _result;
        /// <summary>
        /// Filled once by the constructor, then read by HasChanges and OnCancel.
        /// </summary>
        private readonly System.Collections.Generic.List<StatebaseChange> _initialValues = new System.Collections.Generic.List<StatebaseChange>();

        public AnsiS322FitDataToLimitTraceEditorUiModel(AnsiS322FitLimitsToDataXyResult result)
        {
            _result = result;
            _result.TraceChanged += ResultOnTraceChanged;

            ResultName = _result.Name;
            Source = _result.SourceName;

            // The index is held to at least 1 on both read and write: a trace value of 0 shows as
            // 1, and choosing 0 stores 1.
            DataIndexSetting = new DisconnectedIntSetting(
                () => GetDataSetIndex(),
                selectedItem => { _result.Trace.SourceDataSet = Math.Max(1, selectedItem); },
                () => true,
                selectedItem => Math.Max(1, selectedItem));

            // IncludeDataType removes NonAveragedIndividualBlocks from the choices offered.
            DataTypeSetting = new DisconnectedEnumSetting<SourceDataType>(
                () => _result.Trace.SourceDataSetType,
				dataType => { _result.Trace.SourceDataSetType = dataType; },
                () => true,
				enums => enums,
				IncludeDataType);

            ChannelSetting = new DisconnectedInputChannelIntSetting(
                () => ((int)_result.Trace.Channel),
				ch => { _result.Trace.Channel = (InputChannelIndex) ch; },
                () => true,
				ch => ch);

            // Taken before any edit can be made, so it holds the state from when the dialog
            // opened.
            result.ResultKind.CacheValues(_initialValues);

            AcceptCommand = new BasicCommand(OnOk);
            CancelCommand = new BasicCommand(OnCancel);
        }

        private bool IncludeDataType(SourceDataType dataType)
        {
            return dataType != SourceDataType.NonAveragedIndividualBlocks;
        }

        private int GetDataSetIndex()
        {
            return Math.Max(1, _result.Trace.SourceDataSet);
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribing stops the result from calling back into this model after disposal.
            _result.TraceChanged -= ResultOnTraceChanged;
            _result = null;
            base.Dispose(disposing);
        }

        private void ResultOnTraceChanged(object sender, EventArgs e)
        {
            ((DisconnectedIntSetting)DataIndexSetting).FireValueChanged();
            ((DisconnectedEnumSetting<SourceDataType>)DataTypeSetting).FireValueChanged();

            // The index and type settings are refreshed first, then every bound property.
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Edits were already applied to the trace as they were made, so nothing remains to do on
        /// accept.
        /// </summary>
        private void OnOk()
        {
        }

        public bool HasChanges { get { return InvokeServices.DoInvoke(() => _result.ResultKind.AnyChanges(_initialValues)); } }

        public bool HasError { get { return false; } }

        private void OnCancel()
        {
            // Reverts every edit by committing the opening snapshot as one batch.
            OmManager.Instance.CommitMultipleChanges(_initialValues);
        }

        public string ResultName { get; }

        public string Source { get; }

        public string SpecName
        {
            // The cast gives access to the trace's name.
            get { return ((IDerivedDataTrace)_result.Trace).Name; }
            set { ((IDerivedDataTrace)_result.Trace).Name = value; }
        }

        public MeterDataSetType DataSetType
        {
            get { return _result.Trace.DataSetType; }
            set { _result.Trace.DataSetType = value; }
        }

        public IEnumSetting<SourceDataType> DataTypeSetting { get; }

        public IIntSetting DataIndexSetting { get; }

        public IIntSetting ChannelSetting { get; }

        public IBasicCommand AcceptCommand { get; }

        public IBasicCommand CancelCommand { get; }
    }
}
