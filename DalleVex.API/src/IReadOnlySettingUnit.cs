namespace DalleVex.API
{
	/// <summary>
	/// A read-only setting whose value is shown as text in a choice of units.
	/// </summary>
	public interface IReadOnlySettingUnit : IReadOnlySetting, IUnitSettings
	{
	}
}
