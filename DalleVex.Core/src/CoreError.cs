namespace DalleVex.Core
{
    /// <summary>
    /// Errors raised by the core services. The text of each is the resource "CoreError.Name".
    /// </summary>
    public enum CoreError
    {
        General,
        IncorrectValue,
        InvalidFormat,
        InvalidUnit,
        InvalidUnitName,
        LimitValueOutOfRange,
        ParseError,
        UnitsAreIncompatible,
        ErrorTelviRixGraphBadValue,
        BlobNotFound,
        BlobExists
    }
}
