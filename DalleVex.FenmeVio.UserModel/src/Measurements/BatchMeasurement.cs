/*
 * Starts a batch measurement inside InvokeServices.DoInvoke. The start is refused when a
 * continuous generator is in use but the context has no validity flags set; otherwise it runs the
 * function returned by GetStartFunction.
 */
using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om;

namespace DalleVex.FenmeVio.UserModel.Measurements {
	public abstract class BatchMeasurement : BaseMeasurement, IBatchMeasurement {

		protected BatchMeasurement(MeasurementContextKind context) : base(context) {
		}

		public bool Start() {
			return InvokeServices.DoInvoke(() => {
				// ValidFlags of None here means Validate must be called before Start.
				if (this.HasValidContinuousGenerator && this.ContextRecord.ValidFlags.Value == ContextValidityFlags.None) {
					throw ApiExtensions.MakeException(APError.TheSpecifiedGeneratorSettingsHaventBeenValidatedPleaseCallValidateAndRetryTheCall);
				}
				var fn = this.GetStartFunction();
				return this.RunBatchMeasurement(fn);
			});
		}
	}
}
