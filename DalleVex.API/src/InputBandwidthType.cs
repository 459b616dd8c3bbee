/*
 * Declares a retired bandwidth enum, hidden from the editor; its Obsolete attribute is an error,
 * so any code that names it fails to compile.
 */
using System;
using System.ComponentModel;
using DalleVex.API.Attributes;

namespace DalleVex.API {
  /// <summary>
  /// This enum is obsolete.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  [Obsolete("This enum is obsolete. Use HighpassFilterMode and LowpassFilterMode instead.", true)]
  [ObsoleteInVersion("4.0")]
  public enum InputBandwidthType {
    /// <summary>
    /// Values count up from zero in declared order, so Bw20k is 0 and Bw1M is 5.
    /// </summary>
    Bw20k,
    Bw40k,
    Bw80k,
    Bw250k,
    Bw500k,
    Bw1M,
  }
}
