namespace DalleVex.API
{
  using System;
  using System.CodeDom.Compiler;

  [GeneratedCode("API2CodeGen", "1.0.0.0")]
  public sealed class TelviRixKeyBoxItem
  {
    internal readonly IAPxKeyBoxItem Instance;
    internal TelviRixKeyBoxItem(IAPxKeyBoxItem instance)
    {
      Instance = instance;
    }
    public string Name { get { return Instance.Name; } }
    public string Description { get { return Instance.Description; } }
    public System.DateTime ExpirationDate { get { return Instance.ExpirationDate; } }
    public bool HasExpirationDate { get { return Instance.HasExpirationDate; } }
  }
}
