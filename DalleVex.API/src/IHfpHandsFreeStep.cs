namespace DalleVex.API
{
	/// <summary>
	/// Sequence step that sends an AT command as the HFP hands-free unit.
	/// </summary>
	public interface IHfpHandsFreeStep : IATCommandStep
	{
	}
}
