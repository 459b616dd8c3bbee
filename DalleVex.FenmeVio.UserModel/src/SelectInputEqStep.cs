/*
 * Lets API callers control an input EQ step. Selection, file path, invert flag, measured channel
 * and input pass straight through to the step, and the curve is chosen by name. Names come from
 * blob-store handles of type EqCurve or BpCurve, with the localized Off string meaning no curve,
 * and EqNames lists them with Off first. File loading calls LoadEqFile with the statebase's
 * current unit references. Every member wraps its work in InvokeServices.DoInvoke.
 */
using API = DalleVex.API;

using System.Globalization;

using DalleVex.Common;

using DalleVex.Core;

using DalleVex.FenmeVio.State.Facade;

using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace DalleVex.FenmeVio.UserModel
{
    internal class SelectInputEqStep :

        BaseSequenceStep<SelectInputEqStepKind>,
        API.ISelectInputEqCurveStep
    {
        /// <summary>
        /// Holds the constructor's stepKind with its concrete type. The LoadEqFromFile methods call
        /// LoadEqFile on it without the cast that ProjectItemName uses.
        /// </summary>
        private readonly SelectInputEqStepKind _step;

        public SelectInputEqStep(SelectInputEqStepKind stepKind, SequenceStepCollectionKind stepCollection) : 
            base(stepKind, stepCollection)
        {
            _step = stepKind;
        }

        // API wrappers

        public API.EqStepSelection Selection
        {
            get => InvokeServices.DoInvoke(() => Step.Selection.Value);
            set => InvokeServices.DoInvoke(() => Step.Selection.Value = value);
        }

        //only suppot filter curve now
        public string ProjectItemName
        {
            get => InvokeServices.DoInvoke(() => {
                var filter = ((InputOutputEqStepKindBase)Step).EqHandle.Value;
                return filter == null ? ResourceService.ToResourceString(ResourceString.Off) : filter.Name;
            });
            set => InvokeServices.DoInvoke(() =>
            {
                // Off is tested first, without regard to case under the current UI culture, and
                // clears the table through SelectEqTable(null, null). A curve named like the Off
                // string therefore can't be reached by name.
                if (string.Compare(value, ResourceService.ToResourceString(ResourceString.Off), true, CultureInfo.CurrentUICulture) == 0)
                {
                    ((InputOutputEqStepKindBase)Step).SelectEqTable(null, null);
                    return;
                }

                //make sure the filter exists
                foreach (var handle in BlobStore.Instance.GetAllBlobHandles())
                {
                    // The first EqCurve or BpCurve handle whose name matches without regard to
                    // case is selected with the current unit references. If no handle matches, the
                    // loop ends and FilterDoesntExist is thrown.
                    if (handle.Type == BlobType.EqCurve || handle.Type == BlobType.BpCurve)
                    {
                        if (string.Compare(value, handle.Name, true, CultureInfo.CurrentUICulture) == 0)
                        {
                            ((InputOutputEqStepKindBase)Step).SelectEqTable(handle, OmManager.Instance.Statebase.UnitReferences.Value);
                            return;
                        }
                    }
                }
                throw API.ApiExtensions.MakeException(API.APError.FilterDoesntExist);
            });
        }

        public void LoadEqFromFile(string fileName, bool invertData, bool replaceIfExists)
        {
            InvokeServices.DoInvoke(() => {
                // renameIfInverted is false in this overload. LoadEqFile receives replaceIfExists
                // before invertData, so its argument order differs from this method's parameters.
                _step.LoadEqFile(fileName, replaceIfExists, invertData, false, true, OmManager.Instance.Statebase.UnitReferences.Value);
            });
        }

        public void LoadEqFromFile(string fileName, bool invertData, bool replaceIfExists, bool renameIfInverted)
        {
            InvokeServices.DoInvoke(() =>
            {
                _step.LoadEqFile(fileName, replaceIfExists, invertData, renameIfInverted, true, OmManager.Instance.Statebase.UnitReferences.Value);
            });
        }

        public string[] EqNames
        {
            get => InvokeServices.DoInvoke(() =>
            {
                var nameList = new System.Collections.Generic.List<string>();

                // Off always comes first, so the result is never empty. With no curves stored, it
                // holds just the single Off entry.
                nameList.Add(ResourceService.ToResourceString(ResourceString.Off));

                foreach (BlobHandle handle in BlobStore.Instance.GetAllBlobHandles())
                {
                    if (handle.Type == BlobType.EqCurve || handle.Type == BlobType.BpCurve)
                    {
                        nameList.Add(handle.Name);
                    }
                }

                return nameList.ToArray();
            });
        }

        public string Filename
        {
            get => InvokeServices.DoInvoke(() => Step.FilePath.Value);
            set => InvokeServices.DoInvoke(() => Step.FilePath.Value = value);
        }

        public bool Invert
        {
            get => InvokeServices.DoInvoke(() => Step.Invert.Value);
            set => InvokeServices.DoInvoke(() => Step.Invert.Value = value);
        }

        public API.MeasuredInputChannelIndex Channel
        {
            // The step holds the channel as an int, and it is cast to and from the enum with no
            // range check here.
            get => InvokeServices.DoInvoke(() => (API.MeasuredInputChannelIndex)Step.Channel.Value);
            set => InvokeServices.DoInvoke(() => Step.Channel.Value = (int)value);
        }

        public API.TelviRixInputSelection Input
        {
            // The extension methods ToInputSelection and ToIndex convert between the step's stored
            // index and the API input selection.
            get => InvokeServices.DoInvoke(() => Step.InputIndex.Value.ToInputSelection());
            set => InvokeServices.DoInvoke(() => Step.InputIndex.Value = value.ToIndex());
        }



    }
}
