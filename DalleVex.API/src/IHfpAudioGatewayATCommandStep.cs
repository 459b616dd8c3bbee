namespace DalleVex.API
{
	/// <summary>
	/// Sequence step that sends an AT command as the HFP audio gateway.
	/// </summary>
	public interface IHfpAudioGatewayATCommandStep : IATCommandStep
	{
	}
}
