/*
 * Ties the cycles setting's active state to the result graph's x-axis RangeType and leaves every
 * other setting to the base class's rule.
 */
namespace DalleVex.FenmeVio.UiModel
{
	using Om.Common;
	using State.Statebase.Statevars.Concrete;
	using UserModel.Results;
	using API;

	internal class ScopeMonitorResultUiModel : ResultControlsUiModel
	{
		public ScopeMonitorResultUiModel(ScopeMonitorResult result) : base(result)
		{			
		}

		private ScopeMonitorResult Result
		{
			get { return (ScopeMonitorResult) base.Result; }
		}

		protected override IScalarKind GetActiveVarForSetting(ISetting setting)
		{
			// The check compares references, so only the exact CyclesSetting instance matches.
			if (setting == Result.CyclesSetting)
			{
				return Result.ResultKind.Graph.XAxis.RangeType;
			}
			return base.GetActiveVarForSetting(setting);
		}
	}
}
