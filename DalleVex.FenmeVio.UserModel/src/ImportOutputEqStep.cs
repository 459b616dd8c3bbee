/*
 * Lets API callers control an output EQ step. The file path, invert flag and selection pass
 * straight through to the step, while the curve is chosen by name. Candidate names come from
 * blob-store handles of type EqCurve or BpCurve, and the localized Off string stands for no curve.
 * EqNames lists the names the ProjectItemName setter compares against. Loading a file calls the
 * step's LoadEqFile with the statebase's current unit references, and every member runs its work
 * inside InvokeServices.DoInvoke.
 */
using API = DalleVex.API;

using System.Globalization;

using DalleVex.Common;

using DalleVex.Core;

using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

using DalleVex.FenmeVio.State.Facade;

namespace DalleVex.FenmeVio.UserModel
{
    internal class ImportOutputEqStep :

        BaseSequenceStep<SelectOutputEqStepKind>,
        API.IImportOutputEqCurveStep
    {
        public ImportOutputEqStep(SelectOutputEqStepKind stepKind, SequenceStepCollectionKind stepCollection) : 
            base(stepKind, stepCollection) { }

        // API wrappers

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

        public API.EqStepSelection Selection
        {
            get => InvokeServices.DoInvoke(() => Step.Selection.Value);
            set => InvokeServices.DoInvoke(() => Step.Selection.Value = value);
        }
        
        //only suppot filter curve now
        public string ProjectItemName
        {
            get => InvokeServices.DoInvoke(() =>
            {
                // The step is typed as SelectOutputEqStepKind, but the EQ handle and the table
                // methods are reached through the InputOutputEqStepKindBase cast. A null handle
                // means no curve is selected and is reported as the Off string.
                var filter = ((InputOutputEqStepKindBase)Step).EqHandle.Value;
                return filter == null ? ResourceService.ToResourceString(ResourceString.Off) : filter.Name;
            });
            set => InvokeServices.DoInvoke(() =>
            {
                // The Off test runs before the blob search and ignores case under the current UI
                // culture. A curve whose name equals the Off string therefore can never be
                // selected by name. Choosing Off clears the table through SelectEqTable(null,
                // null).
                if (string.Compare(value, ResourceService.ToResourceString(ResourceString.Off), true, CultureInfo.CurrentUICulture) == 0)
                {
                    ((InputOutputEqStepKindBase)Step).SelectEqTable(null, null);
                    return;
                }

                //make sure the filter exists
                foreach (var handle in BlobStore.Instance.GetAllBlobHandles())
                {
                    // Only EqCurve and BpCurve blobs count, and the first whose name matches
                    // without regard to case is selected. For example, with curves Flat and Boost,
                    // "boost" selects Boost, while "Bass" ends the loop and reaches the
                    // FilterDoesntExist throw.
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
            // This overload passes false for renameIfInverted. LoadEqFile takes replaceIfExists
            // before invertData, which is the reverse of this method's parameter order.
            InvokeServices.DoInvoke(() => { 
                ((InputOutputEqStepKindBase)Step).LoadEqFile(fileName, replaceIfExists, invertData, false, true, OmManager.Instance.Statebase.UnitReferences.Value);
            });
        }

        public void LoadEqFromFile(string fileName, bool invertData, bool replaceIfExists, bool renameIfInverted)
        {
            InvokeServices.DoInvoke(() =>
            {
                ((InputOutputEqStepKindBase)Step).LoadEqFile(fileName, replaceIfExists, invertData, renameIfInverted, true, OmManager.Instance.Statebase.UnitReferences.Value);
            });
        }

        public string[] EqNames
        {
            get => InvokeServices.DoInvoke(() =>
            {
                var nameList = new System.Collections.Generic.List<string>();

                // Off is added first, so the array is never empty. With no curves stored it holds
                // only Off, and with two curves it holds three entries.
                nameList.Add(ResourceService.ToResourceString(ResourceString.Off));

                foreach(BlobHandle handle in BlobStore.Instance.GetAllBlobHandles())
                {
                    if( handle.Type == BlobType.EqCurve || handle.Type == BlobType.BpCurve)
                    {
                        nameList.Add(handle.Name);
                    }
                }

                return nameList.ToArray();
            });
        }
    }
}
