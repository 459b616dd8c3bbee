using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

namespace DalleVex.FenmeVio.UserModel.Results
{
	/// <summary>
	/// Represents a measured perceptual analysis result.
	/// </summary>
	public abstract class PerceptualResult : AppendedGraphResult
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="resultParameters"></param>
        /// <param name="config"></param>
        protected PerceptualResult(ResultParameters resultParameters, DataResultConfigKind config)
            : base(resultParameters, config)
        {
        }

        /// <summary>
        /// Each derived result reports the dropout start and end positions for the given graph
        /// channel as two separate arrays.
        /// </summary>
        internal abstract void GetDropouts(GraphChannel gc, out double[] start, out double[] end);

        /// <summary>
        /// Indicates the visibility of the dropout markers in the principle display.
        /// </summary>
        public abstract bool DropoutsVisible
        {
            // Read-only here; each derived result decides whether its dropout markers are shown.
            get;
        }
    }
}
