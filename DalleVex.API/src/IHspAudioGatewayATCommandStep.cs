namespace DalleVex.API
{
	/// <summary>
	/// Sequence step that sends an AT command as the HSP audio gateway.
	/// </summary>
	public interface IHspAudioGatewayATCommandStep : IATCommandStep
	{
	}
}
