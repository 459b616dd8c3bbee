/*
 * Enumerates the error codes a parse can report, one per kind of failure; the 14 members take the
 * default values 0 through 13 in declaration order.
 */
namespace DalleVex.FenmeVio.UserModel.Application
{
    public enum ParseErrorCode
    {
        InvalidMeasLabel,
        NoUnits,
        UnevenUnits,
        NonUniformUnits,
        IncompleteDataRow,
        InternalError,
        InvalidHeader,
        EmptyData,
        MissingUnits,
        Data3UnitMissing,
        Data1AndData3UnitMismatch,
        DataFormatError,
        ValueNotANumber,
        ColumnCountError
    }
}
