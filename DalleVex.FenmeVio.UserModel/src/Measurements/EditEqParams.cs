/*
 * Carries everything an EQ curve editor needs, fixed at construction: the curve data, its blob
 * handle, the graph kind, the callback that commits edits and the unit references.
 * IoEqSettings.GetEditEqParams builds it from the current settings.
 */
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class EditEqParams
    {
        public EditEqParams(OmDataArray eqData, BlobHandle eqHandle, EqGraphKind eqGraph, CommitEqCurveChangesDelegate commitChanges,
            ICustomKind_ReadOnly<ReferencedValues> unitRefs)
        {
            EqGraph = eqGraph;
            EqData = eqData;
            EqHandle = eqHandle;
            CommitChanges = commitChanges;
            UnitReferences = unitRefs;
        }

        public EqGraphKind EqGraph { get; }
        
        public OmDataArray EqData { get; }

        public BlobHandle EqHandle { get; }

        public CommitEqCurveChangesDelegate CommitChanges { get; }

        public ICustomKind_ReadOnly<ReferencedValues> UnitReferences { get; }
    }
}
