/*
 * Defines an exception type that adds no message or data to Exception.
 */
using System;

namespace APIBrowser {
  public class CancelException : Exception {
    public CancelException() {}
  }
}
