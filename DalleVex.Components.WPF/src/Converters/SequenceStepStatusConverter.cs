/*
 * Turns a sequence step status into a WPF image for data binding. Each of the four statuses maps
 * to its own embedded bitmap, which is converted only when that status is first asked for and is
 * then kept in a static field that all converter instances share. Converting back is not
 * supported.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Windows.Data;
using System.Windows.Media;
using DalleVex.Components.WPF.Common;
using DalleVex.Components.WPF.Properties;

namespace DalleVex.Components.WPF.Converters
{
    [ValueConversion(typeof (SequenceStepStatus), typeof (ImageSource))]
    public class SequenceStepStatusConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The unboxing cast throws if the value is null or is not a SequenceStepStatus.
            var status = (SequenceStepStatus) value;

            switch (status)
            {
                case SequenceStepStatus.None:
                    // The image is built the first time this status is converted, and later calls
                    // reuse it.
                    if (_noneImageSource == null)
                        _noneImageSource = GetImageSource(Resources.bullet_selected);
                    return _noneImageSource.ImageSource;
                case SequenceStepStatus.InProgress:
                    if (_inProgressImageSource == null)
                        _inProgressImageSource = GetImageSource(Resources.SequenceInProgress);
                    return _inProgressImageSource.ImageSource;
                case SequenceStepStatus.Passed:
                    if (_passedImageSource == null)
                        _passedImageSource = GetImageSource(Resources.SequencePass);
                    return _passedImageSource.ImageSource;
                case SequenceStepStatus.Failed:
                    if (_failedImageSource == null)
                        _failedImageSource = GetImageSource(Resources.SequenceFailRed);
                    return _failedImageSource.ImageSource;
                default:
                    // Any numeric value outside the four named statuses ends up here.
                    throw new ArgumentOutOfRangeException();
            }
        }

        private static CachedImageSource GetImageSource(Bitmap bmp)
        {
            // The bitmap is saved as BMP into a memory stream, and CachedImageSource receives that
            // stream without it being disposed here.
            var ms = new MemoryStream();
            bmp.Save(ms, ImageFormat.Bmp);
            return new CachedImageSource(ms);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The converter only works one way, so bindings must not write back through it.
            throw new NotImplementedException();
        }

        /// <summary>
        /// These static caches stay null until their status is first converted.
        /// </summary>
        private static CachedImageSource _noneImageSource;
        private static CachedImageSource _inProgressImageSource;
        private static CachedImageSource _passedImageSource;
        private static CachedImageSource _failedImageSource;
    }
}
