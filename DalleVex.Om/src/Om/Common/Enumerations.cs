using System.Collections.Generic;
using DalleVex.API;

namespace DalleVex.Om.Common
{
    /// <summary>The choices that lists of settings offer, in the order they are shown.</summary>
    public static class Enumerations
    {
        /// <summary>The numbers of graph points data can be exported or limits imported at: all points, fixed counts, or a count the user enters (Manual).</summary>
        public static IEnumerable<NumberOfGraphPoints> GraphPointsEnumeration
        {
            get
            {
                return new[]
                {
                    NumberOfGraphPoints.GraphPointsAllPoints, NumberOfGraphPoints.GraphPoints10, NumberOfGraphPoints.GraphPoints20,
                    NumberOfGraphPoints.GraphPoints30, NumberOfGraphPoints.GraphPoints40, NumberOfGraphPoints.GraphPoints50,
                    NumberOfGraphPoints.GraphPoints100, NumberOfGraphPoints.GraphPoints200, NumberOfGraphPoints.GraphPoints500,
                    NumberOfGraphPoints.Manual,
                };
            }
        }
    }
}
