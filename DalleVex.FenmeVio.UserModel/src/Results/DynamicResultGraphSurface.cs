using System;
using DalleVex.API;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>
    /// Event arguments for saving a graph image to a file.
    /// </summary>
    public class SaveFileEventArgs : EventArgs
    {
        /// <summary>
        /// Name of the file to save.
        /// </summary>
        public string FileName { get; private set; }
        /// <summary>
        /// Image type to save.
        /// </summary>
        public GraphImageType ImageType { get; private set; }
        /// <summary>
        /// Prefered width of image
        /// </summary>
        public int Width { get; private set; }
        /// <summary>
        /// Prefered height of image
        /// </summary>
        public int Height { get; private set; }

        /// <summary>
        /// Constructor for SaveFileEventArgs for the specified filename and image type
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="imageType"></param>
        public SaveFileEventArgs(string filename, GraphImageType imageType) : this(filename, imageType, 0, 0) { }
        /// <summary>
        /// Constructor for SaveFileEventArgs for the specified filename, image type at the Width and Height
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="imageType"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public SaveFileEventArgs(string filename, GraphImageType imageType, int width, int height)
        {
            // The two-argument constructor passes zero for width and height, so zero means no
            // preferred size was given.
            FileName = filename;
            ImageType = imageType;
            Width = width;
            Height = height;
        }
    }

    /// <summary>
    /// Plain public fields with no constructor: the raiser fills FileName and ExportFormat after
    /// construction, and either may still hold its default when handlers run.
    /// </summary>
    public class SaveReportEventArgs : EventArgs
    {
        public string FileName;
        public ReportExportFormat ExportFormat;
    }
}
