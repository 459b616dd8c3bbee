namespace DalleVex.API
{
  using System;
  using System.Collections.Generic;
  using System.CodeDom.Compiler;

  [GeneratedCode("API2CodeGen", "1.0.0.0")]
  public sealed class TelviRixKeyBoxInfo : System.Collections.IEnumerable
  {
    internal readonly IAPxKeyBoxInfo Instance;
    internal TelviRixKeyBoxInfo(IAPxKeyBoxInfo instance)
    {
      Instance = instance;
    }
    public int Count { get { return Instance.Count; } }
    public TelviRixKeyBoxItem this[int index] { get { return new TelviRixKeyBoxItem(Instance[index]); } }
    public System.DateTime SystemClock { get { return Instance.SystemClock; } }
    public System.Collections.IEnumerator GetEnumerator()
    {
      for (int i = 0; i < Count; i++)
          yield return this[i];
    }
  }
}
