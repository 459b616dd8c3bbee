/*
 * A continuous sine generator that keeps all of BaseSineGenerator's waveform behavior but passes
 * on/off requests to a parent IGeneratorOnOff instead of writing the state itself. It has no dual,
 * variable-phase or burst variant.
 */
namespace DalleVex.FenmeVio.UserModel.Generators {
	using DalleVex.API;
	using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
	using DalleVex.Common;
	using DalleVex.Om.Common;

	public class ContinuousSineWithArbGenerator : BaseSineGenerator, ISineWithArbGenerator {
		private readonly IGeneratorOnOff parent;
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="setup"></param>
		/// <param name="gen"></param>
		/// <param name="genType"></param>
		/// <param name="parent"></param>
		internal ContinuousSineWithArbGenerator(SignalPathSetupContext setup, SquareGeneratorKind gen, IScalarKind genType, IGeneratorOnOff parent)
			: base(setup, gen, genType) {
			this.parent = parent;
		}

		#region IGenerator Members

		/// <summary>
		/// Reads the kind's On value but writes by calling the parent, so the value read back
		/// reflects whatever the parent does. Both directions go through InvokeServices.
		/// </summary>
		public bool On {
			get { return InvokeServices.DoInvoke<bool>(delegate { return SineGen.On.Value; }); ; }
			set {
				InvokeServices.DoInvoke(delegate {
					if (value) {
						parent.TurnGeneratorOn();
					}
					else {
						parent.TurnGeneratorOff();
					}
				});
			}
		}
		/// <summary>
		/// Returns null for each of the three variant views.
		/// </summary>
		public override ISineDualGenerator SineDual { get { return null; ;} }

		public override ISineVarPhaseGenerator SineVarPhase { get { return null; ;} }
		public override ISineBurstGeneratorSettings SineBurst { get { return null; ;} }
		#endregion
	}
}
