using System.Linq;
using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API {
  /// <summary>
  /// The status bits values.
  /// </summary>
  [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
  public sealed class StatusBitsValues {
    
    internal readonly IStatusBitsValues Instance;
    
    internal StatusBitsValues(IStatusBitsValues instance) {
      this.Instance = instance;
    }
    
    /// <summary>
    /// The application-use bit.
    /// </summary>
    public StatusBitsApplication Application {
      get {
        return this.Instance.Application;
      }
    }
    
    /// <summary>
    /// Gets the status bytes from the sequence execution.
    /// </summary>
    public byte[] StatusBytes {
      get {
        return this.Instance.StatusBytes;
      }
    }
    
    /// <summary>
    /// User can change consumer status bits from their default (consumer) channel status setting.
    /// </summary>
    public ConsumerStatusBitsValues ConsumerValues {
      get {
        return new ConsumerStatusBitsValues(this.Instance.ConsumerValues);
      }
    }
    
    /// <summary>
    /// User can change professional status bits from their default (professional) channel status setting.
    /// </summary>
    public ProfessionalStatusBitsValues ProfessionalValues {
      get {
        return new ProfessionalStatusBitsValues(this.Instance.ProfessionalValues);
      }
    }
  }
}
