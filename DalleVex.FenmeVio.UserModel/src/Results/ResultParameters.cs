/*
 * Bundles what a result receives at construction: its parent measurement, the owning result
 * collection and the preferences type, all readonly once set. Setup is not stored, and each read
 * returns whichever setup OmManager reports as active at that moment.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Results
{
    public class ResultParameters
    {
        public readonly BaseMeasurement ParentMeasurement;

        public readonly PreferencesType PrefType;

        public readonly ResultCollection ResultCollection;

        public ISignalPathSetupStateVars Setup
        {
            get
            {
                return OmManager.Instance.Statebase.ActiveSetup;

            }
        }

        public ResultParameters(BaseMeasurement parentMeasurement,
            ResultCollection resultCollection, PreferencesType prefs)
        {
            ParentMeasurement = parentMeasurement;
            ResultCollection = resultCollection;
            PrefType = prefs;
        }
    }
}
