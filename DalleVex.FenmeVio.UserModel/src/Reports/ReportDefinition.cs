/*
 * Exposes one report's settings by reading and writing the value of each setting in a shared
 * ReportInfoKind state object. Every property access runs as a lambda through DoInvoke. Margins
 * are handled by a nested object that holds the same state, so changes made through either object
 * go to the same settings. Logo files go through the blob store, and name or content clashes are
 * either replaced or turned into API errors. GetRenderingOptions copies the current values into a
 * serializable options object. After Dispose the instance holds no state and cannot be used again.
 */
using System;
using System.Drawing;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using static DalleVex.Common.InvokeServices;

namespace DalleVex.FenmeVio.UserModel.Reports
{
    /// <summary>
    /// Deriving from MarshalByRefObject means remote callers use this instance by reference instead
    /// of getting a copy, so writes from them reach the shared state.
    /// </summary>
    public class ReportDefinition : MarshalByRefObject, IDisposable, IReportDefinition
    {
        #region Constructors
        /// <summary>
        /// Neither argument is checked for null; a null info only fails later, when a property or
        /// margin is first read.
        /// </summary>
        public ReportDefinition(ReportInfoKind info, string baseTitle)
        {
            ReportInfoState= info;
            _baseTitle = baseTitle;
            // The margins object shares the same state as this definition, so margin changes land
            // in the same report settings.
            _margins = new ReportMargins(ReportInfoState);
        }

        /// <summary>
        /// Set once in the constructor and cleared by Dispose; each property below reads one
        /// setting of this object.
        /// </summary>
        internal ReportInfoKind ReportInfoState { get; private set; }

        #endregion Constructors

        #region IDisposable

        /// <summary>
        /// Only drops references. Afterwards Margins returns null and the members that read
        /// ReportInfoState will fail, so the instance must not be used again.
        /// </summary>
        public void Dispose()
        {
            _margins = null;
            ReportInfoState = null;
        }

        #endregion

        #region Report Creation Settings

        public string Title
        {
            // The title stored here may be empty; GetRenderingOptions then uses the base title
            // passed to the constructor.
            get { return DoInvoke(() => ReportInfoState.Title.Value); }
            set { DoInvoke(() => ReportInfoState.Title.Value = value); }
        }

        public string Notes
        {
            get { return DoInvoke(() => ReportInfoState.Notes.Value); }
            set { DoInvoke(() => ReportInfoState.Notes.Value = value); }
        }

        public bool ShowPageNumbers
        {
            get { return DoInvoke(() => ReportInfoState.ShowPageNumbers.Value); }
            set { DoInvoke(() => ReportInfoState.ShowPageNumbers.Value = value); }
        }

        #endregion Report Creation Settings

        #region Logo Image Settings

        public string LogoImageName
        {
            get
            {
                return DoInvoke(() =>
                {
                    // The handle is null when no logo is loaded or after ClearLogoImage.
                    var blobHandle = ReportInfoState.LogoImageHandle.Value;
                    // The object cast makes this a reference null check that bypasses any equality
                    // operator BlobHandle defines.
                    if ((object)blobHandle != null) return blobHandle.Name;
                    // Returns an empty string, not null, when no logo is set.
                    return string.Empty;
                });
            }
        }

        public void LoadLogoImage(string fileName)
        {
            // Without replacement, loading a file that clashes with a stored image fails with a
            // name or content error and does not overwrite anything.
            LoadLogoImage(fileName, false);
        }

        public void LoadLogoImage(string fileName, bool replaceIfExists)
        {
            DoInvoke(() =>
                     {
                         try
                         {
                             // The catch clauses below are ordered from most to least specific, so
                             // the blob clash is mapped before the general handler could turn it
                             // into FILE_NOT_FOUND.
                             LoadReportImage(fileName, replaceIfExists);
                         }
                         catch (BlobHandleExistsException ex)
                         {
                             // A name match is checked before a content match, so when both flags
                             // are set the caller gets BLOB_NAME_ALREADY_EXISTS.
                             if (ex.MatchesByName)
                                 throw ApiExtensions.MakeException(APError.BLOB_NAME_ALREADY_EXISTS);
                             if (ex.MatchesByContent)
                                 throw ApiExtensions.MakeException(APError.BLOB_VALUE_ALREADY_EXISTS);
                         }
                         catch (APException) { throw; }
                         catch (Exception ex)
                         {
                             // Any failure that is not already an APException, such as an I/O
                             // error, is reported to the caller as FILE_NOT_FOUND with the
                             // original as the inner exception.
                             throw ApiExtensions.MakeException(APError.FILE_NOT_FOUND, ex);
                         }
                     });
        }

        /// <summary>
        /// A null or empty file name clears the logo instead of loading a file.
        /// </summary>
        private void LoadReportImage(string fullFileName, bool replaceIfExists)
        {
            try
            {
                // Passing an empty file name gives the same result as ClearLogoImage, but it goes
                // through this method's error handling.
                ReportInfoState.LogoImageHandle.Value = !string.IsNullOrEmpty(fullFileName)
                    ? BlobStore.Instance.AddBlobFromFile(fullFileName, BlobType.Image)
                    : null;
            }
            catch (BlobHandleExistsException e)
            {
                // An exception thrown by ReplaceBlob inside this catch is not caught by the
                // sibling catch below, so it reaches the caller's handlers unwrapped.
                if (replaceIfExists)
                {
                    // The stored image of the file's name takes its content, for every setting
                    // that shows it, and the logo shows the file (or the stored image of its content).
                    OmManager.Instance.ReplaceBlob(ReportInfoState.LogoImageHandle, fullFileName, e);
                }
                else
                {
                    // The rethrow keeps the original BlobHandleExistsException, so LoadLogoImage
                    // can still read its match flags.
                    throw;
                }
            }
            catch (Exception ex)
            {
                // Any other failure, for example an unreadable or invalid image, is wrapped as
                // REPORT_INVALID_LOGO_IMAGE_FILE.
                throw ApiExtensions.MakeException(APError.REPORT_INVALID_LOGO_IMAGE_FILE, ex);
            }
        }

        public void ClearLogoImage()
        {
            // Clears only the logo reference; the blob store is not called, so no stored image is
            // removed.
            DoInvoke(() => ReportInfoState.LogoImageHandle.Value = null);
        }

        public int LogoImageScalePercent
        {
            get { return DoInvoke(() => ReportInfoState.LogoImageScalePercent.Value); }
            // No range check is done here; any limit on the percentage must come from the state
            // setting itself.
            set { DoInvoke(() => ReportInfoState.LogoImageScalePercent.Value = value); }
        }

        public LogoAlignment LogoAlignment
        {
            get { return DoInvoke(() => ReportInfoState.LogoAlignment.Value); }
            set { DoInvoke(() => ReportInfoState.LogoAlignment.Value = value); }
        }

        #endregion Logo Image Settings

        public bool ShowDateAndTime
        {
            get { return DoInvoke(() => ReportInfoState.ShowDateAndTime.Value); }
            set { DoInvoke(() => ReportInfoState.ShowDateAndTime.Value = value); }
        }

        public bool ShowFailedMeasurementResultsOnly
        {
            get { return DoInvoke(() => ReportInfoState.ShowFailedResultsOnly.Value); }
            set { DoInvoke(() => ReportInfoState.ShowFailedResultsOnly.Value = value); }
        }

        public bool IncludeTelvirixInstrumentInfo
        {
            get { return DoInvoke(() => ReportInfoState.IncludeTelvirixInstrumentInfo.Value); }
            set { DoInvoke(() => ReportInfoState.IncludeTelvirixInstrumentInfo.Value = value); }
        }

        #region Auto Save Settings

        public bool AutoSaveReport
        {
            get { return DoInvoke(() => ReportInfoState.AutoSaveReport.Value); }
            set { DoInvoke(() => ReportInfoState.AutoSaveReport.Value = value); }
        }

        public ReportExportFormat AutoSaveReportFileFormat
        {
            get { return DoInvoke(() => ReportInfoState.AutoSaveReportFileFormat.Value); }
            set { DoInvoke(() => ReportInfoState.AutoSaveReportFileFormat.Value = value); }
        }

        public string AutoSaveReportFileLocation
        {
            get { return DoInvoke(() => ReportInfoState.AutoSaveReportFileLocation.Value); }
            set { DoInvoke(() => ReportInfoState.AutoSaveReportFileLocation.Value = value); }
        }

        #endregion Auto Save Settings

        #region Two-sub report

        /// <summary>
        /// Returns the same margins object for the life of the definition, and null after Dispose.
        /// </summary>
        public IReportMargins Margins
        {
            get { return _margins; }
        }

        private ReportMargins _margins;

        public bool ShowDetails
        {
            get { return DoInvoke(() => ReportInfoState.ShowMeasurementDetails.Value); }
            set { DoInvoke(() => ReportInfoState.ShowMeasurementDetails.Value = value); }
        }

        public bool ShowSummary
        {
            get { return DoInvoke(() => ReportInfoState.ShowMeasurementSummary.Value); }
            set { DoInvoke(() => ReportInfoState.ShowMeasurementSummary.Value = value); }
        }

        /// <summary>
        /// Used only as the rendered title when Title is null or empty.
        /// </summary>
        private readonly String _baseTitle;
        public double GraphWidth
        {
            get => DoInvoke(() => ReportInfoState.GraphWidth.Value);
            set => DoInvoke(() => ReportInfoState.GraphWidth.Value = value);
        }
        public double GraphHeight
        {
            get => DoInvoke(() => ReportInfoState.GraphHeight.Value); 
            set => DoInvoke(() => ReportInfoState.GraphHeight.Value = value);
        }
        /// <summary>
        /// Returns the raw handle, which may be null, while LogoImageName turns a missing logo into
        /// an empty string.
        /// </summary>
        public BlobHandle ImageHandle => DoInvoke(() => ReportInfoState.LogoImageHandle.Value);

        /// <summary>
        /// Takes a snapshot of the current settings for rendering. Later changes to this definition
        /// do not affect the returned options.
        /// </summary>
        public ReportRenderOptions GetRenderingOptions()
        {
            // Each property read below goes through its own DoInvoke call, so the values are
            // gathered one at a time rather than as a single atomic read.
            return new ReportRenderOptions()
            {
                LogoAlignment = LogoAlignment,
                LogoImageScalePercent = LogoImageScalePercent,
                LogoImageName = LogoImageName,
                marginBottom = Margins.Bottom,
                marginLeft = Margins.Left,
                marginRight = Margins.Right,
                marginTop = Margins.Top,
                ShowDateAndTime = ShowDateAndTime,
                ShowPageNumbers = ShowPageNumbers,
                ShowSummaryOnly = (ShowSummary && !ShowDetails),
                title = string.IsNullOrEmpty(Title) ? _baseTitle : Title,
                GraphHeight = GraphHeight,
                GraphWidth = GraphWidth
            };
        }

        /// <summary>
        /// Margins are stored as double but exposed as float. Reads narrow the value, so a stored
        /// value may not round-trip exactly, while writes widen the float without loss.
        /// </summary>
        private class ReportMargins : MarshalByRefObject, IReportMargins
        {
            /// <summary>
            /// The same state instance the outer definition holds; it is not cleared when the outer
            /// definition is disposed.
            /// </summary>
            private readonly ReportInfoKind _reportInfo;

            public ReportMargins(ReportInfoKind info)
            {
                _reportInfo = info;
            }

            public float Left
            {
                // For example, a stored 0.1 reads back as 0.1f, and writing that value back stores
                // 0.100000001490116.
                get { return DoInvoke<float>(() => (float)_reportInfo.LeftMargin.Value); }
                // The assignment expression yields the widened double, so the lambda matches the
                // DoInvoke<double> overload.
                set { DoInvoke<double>(() => _reportInfo.LeftMargin.Value = value); }
            }

            public float Right
            {
                get { return DoInvoke<float>(() => (float)_reportInfo.RightMargin.Value); }
                set { DoInvoke<double>(() => _reportInfo.RightMargin.Value = value); }
            }

            public float Top
            {
                get { return DoInvoke<float>(() => (float)_reportInfo.TopMargin.Value); }
                set { DoInvoke<double>(() => _reportInfo.TopMargin.Value = value); }
            }

            public float Bottom
            {
                get { return DoInvoke<float>(() => (float)_reportInfo.BottomMargin.Value); }
                set { DoInvoke<double>(() => _reportInfo.BottomMargin.Value = value); }
            }
        }

        #endregion
    }

    /// <summary>
    /// Marked serializable so the options can be copied across remoting boundaries.
    /// </summary>
    [Serializable]
    public class ReportRenderOptions
    {
        /// <summary>
        /// Filled from Title, or from the base title when Title is empty, so it holds a value
        /// whenever either one is set.
        /// </summary>
        public string title;
        /// <summary>
        /// The four margins are narrowed float copies of the stored double values.
        /// </summary>
        public float marginLeft;
        public float marginRight;
        public float marginTop;
        public float marginBottom;
        public Image LogoImage;
        public int LogoImageScalePercent;
        public bool ShowPageNumbers;
        public bool ShowDateAndTime;
        /// <summary>
        /// Derived from two settings; the renderer gets no separate details or summary flags.
        /// </summary>
        public bool ShowSummaryOnly;
        public LogoAlignment LogoAlignment;
        public string LogoImageName;
        public double GraphWidth;
        public double GraphHeight;
    }
}
