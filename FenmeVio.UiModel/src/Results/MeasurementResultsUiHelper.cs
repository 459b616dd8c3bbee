using System.Collections.Generic;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.Results;

namespace FenmeVio.UiModel.Results
{
    /// <summary>
    /// A measurement's results as the graphs' menus offer them: the collection the right axis
    /// dialogs choose from, and the primary result types a shown result can take on its right axis.
    /// </summary>
    public class MeasurementResultsUiHelper
    {
        /// <param name="measurementResults">The results of the shown result's measurement.</param>
        /// <param name="parentCollection">The collection the shown result stands in; used where the measurement has none.</param>
        public MeasurementResultsUiHelper(ResultCollection measurementResults, ResultCollection parentCollection)
        {
            ResultCollection = measurementResults ?? parentCollection;
        }

        public ResultCollection ResultCollection { get; }

        /// <summary>The result types whose results can stand on the right axis of a result.</summary>
        public IEnumerable<MeasurementResultType> GetAvailablePrimaryResults(ResultBase result)
        {
            return ResultCollection.ParentContext.GetRightAxisResultTypes(result.ResultKind);
        }
    }
}
