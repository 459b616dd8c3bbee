/*
 * A custom processing result shown as an appended XY graph, holding custom processing properties
 * built from the setup, the kind's property names and getters, and the unit references. ResultKind
 * and ResultTypeDescription come from the CustomProcessingXyResultKind passed to the constructor.
 */
using API = DalleVex.API;
using ResultKinds = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using State = DalleVex.FenmeVio.State.Statebase;

namespace DalleVex.FenmeVio.UserModel.Results
{
    class CustomProcessingXyResult : AppendedGraphResult, API.ICustomProcessingXyResult
    {
        CustomProcessingProperties _properties;

        public CustomProcessingXyResult(ResultParameters resultParameters, ResultKinds.CustomProcessingXyResultKind config)
            : base(resultParameters, config)
        {
            _properties = new CustomProcessingProperties(
                resultParameters.Setup,
                config.Properties.PropertyNames,
                config.Properties.GetPropertyVar,
                config.Properties.GetPropertyActiveType,
                resultParameters.Setup.UnitReferences);
            AddCustomResultProperties(_properties);
        }

        /// <summary>
        /// This hides the base ResultKind with a typed cast. It works because the constructor
        /// passes a CustomProcessingXyResultKind to the base.
        /// </summary>
        public new ResultKinds.CustomProcessingXyResultKind ResultKind => (ResultKinds.CustomProcessingXyResultKind)base.ResultKind;

        public API.ICustomProcessingProperties Properties => this._properties;
        /// <summary>
        /// The type description shown for this result is the kind's ResultBaseName.
        /// </summary>
        public override string ResultTypeDescription => ResultKind.ResultBaseName;

        protected override void Dispose(bool disposing)
        {
            // The properties are disposed and cleared before the base dispose runs.
            _properties.Dispose();
            _properties = null;
            base.Dispose(disposing);
        }
    }
}
