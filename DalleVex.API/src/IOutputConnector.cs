/*
 * An output connector with a read-only name, a settable type and an analog flag.
 */
namespace DalleVex.API
{    
    public interface IOutputConnector
    {
        string Name { get; }
        OutputConnectorType Type { get; set; }
        bool IsAnalog { get; }
    }
}
