namespace DalleVex.API
{
	/// <summary>
	/// A setting whose value is shown and set as text in a choice of units.
	/// </summary>
	public interface ISettingUnit : ISetting, IUnitSettings
	{
	}
}
