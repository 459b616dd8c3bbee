using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace DalleVex.Components.WPF.Common
{
    /// <summary>
    /// An image read from a stream the first time it is asked for, and kept from then on. It is
    /// frozen, so views on any thread may share it.
    /// </summary>
    public class CachedImageSource
    {
        private readonly Stream _stream;
        private ImageSource _imageSource;

        public CachedImageSource(Stream stream)
        {
            _stream = stream;
        }

        public ImageSource ImageSource
        {
            get
            {
                if (_imageSource == null)
                {
                    _stream.Position = 0;
                    var image = new BitmapImage();
                    image.BeginInit();
                    image.CacheOption = BitmapCacheOption.OnLoad;
                    image.StreamSource = _stream;
                    image.EndInit();
                    image.Freeze();
                    _imageSource = image;
                }
                return _imageSource;
            }
        }
    }
}
