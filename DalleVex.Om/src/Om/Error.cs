using DalleVex.API;

namespace DalleVex.Om
{
    /// <summary>
    /// The error codes the state engine raises, in the API's numbering: each is the APError that an
    /// APException carries to the caller, and its text is that member's resource string.
    /// </summary>
    public static class Error
    {
        public const APError DataNotAvailable = APError.DataNotAvailable;
        public const APError ImportErrorCantOpen = APError.CantOpenFile;
        public const APError LimitNotAscending = APError.LimitPointsNotSequential;
        /// <summary>A single limit channel can't be changed on its own while the channels track the first.</summary>
        public const APError LimitTrackFirstChannel = APError.CannotDeleteLimitChannelWithTrackFirst;
        public const APError TrackFirstLimitChannelSetInvalid = APError.CannotSetLimitDataOnChannelWithTrackFirst;
        public const APError LimitNoData = APError.LimitNoData;
        public const APError LimitTrackFirstNoData = APError.LimitTrackFirstNoData;
        public const APError LimitCurveAlreadyExists = APError.LimitCurveAlreadyExists;
        public const APError LimitImportFailed = APError.LimitImportFailed;
        public const APError TraceDoesNotExist = APError.TraceDoesNotExist;
        public const APError InvalidNumberOfTraces = APError.InvalidNumberOfTraces;
        public const APError EqSettingsFileInvalid = APError.EqSettingsFileInvalid;
        public const APError EqSettingsInvalidSizes = APError.EqSettingsInvalidSizes;
        public const APError ExportUncertain = APError.ExportUncertain;
        public const APError EquipmentInvalidUnit = APError.EquipmentInvalidUnit;
        public const APError InvalidMeasurementSettingKey = APError.InvalidMeasurementSettingKey;
    }
}
