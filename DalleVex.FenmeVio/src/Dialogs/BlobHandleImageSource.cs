using System;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using DalleVex.Core;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// The image of a blob of the project's blob store, for WPF views (the production test
    /// dialogs' banner). The blob is copied into memory, so the image stays valid while the store
    /// changes; Dispose releases that copy.
    /// </summary>
    internal sealed class BlobHandleImageSource : IDisposable
    {
        private MemoryStream _stream;
        private ImageSource _imageSource;

        public BlobHandleImageSource(BlobHandle handle)
        {
            Handle = handle;
            _stream = new MemoryStream();
            using (var blob = BlobStore.Instance.GetBlob(handle))
            {
                blob.CopyTo(_stream);
            }
        }

        /// <summary>The blob this image shows.</summary>
        public BlobHandle Handle { get; }

        /// <summary>The blob's image, decoded on first use; null once disposed.</summary>
        public ImageSource ImageSource
        {
            get
            {
                if (_imageSource == null && _stream != null)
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

        public void Dispose()
        {
            _stream?.Dispose();
            _stream = null;
            _imageSource = null;
        }
    }
}
