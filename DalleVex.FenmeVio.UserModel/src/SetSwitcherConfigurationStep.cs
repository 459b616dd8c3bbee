/*
 * Exposes the output and input switcher configurations of a set-switcher-configuration step. The
 * constructor wraps the step kind's OutputSwitchers and InputSwitchers in collection objects once,
 * and both properties return those same instances on every read.
 */
namespace DalleVex.FenmeVio.UserModel
{
	using DalleVex.API;
	using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
	using DalleVex.FenmeVio.UserModel.SignalPathSetup;

	internal sealed class SetSwitcherConfigurationStep : BaseSequenceStep<SetSwitcherConfigurationStepKind>, ISetSwitcherConfigurationStep
	{
		private readonly OutputSwitcherConfigCollection _output;
		private readonly InputSwitcherConfigCollection _input;

		/// <exclude />
		public SetSwitcherConfigurationStep (SetSwitcherConfigurationStepKind stepKind, SequenceStepCollectionKind stepCollection) : base (stepKind, stepCollection)
		{
			_output = new OutputSwitcherConfigCollection (stepKind.OutputSwitchers);
			_input = new InputSwitcherConfigCollection (stepKind.InputSwitchers);
		}

		/// <inheritdoc />
		public IOutputSwitcherConfigurationBaseCollection OutputSwitcherConfiguration
		{
			get
			{
				return _output;
			}
		}

		/// <inheritdoc />
		public IInputSwitcherConfigurationBaseCollection InputSwitcherConfiguration
		{
			get
			{
				return _input;
			}
		}
	}
}
