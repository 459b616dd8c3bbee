using System;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Packaging;
using System.Drawing;
using System.Collections.Generic;
using System.Xml.Serialization;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.AppServices;



namespace DalleVex.FenmeVio.Reports
{
    /// <summary>
    /// Implements WPF packaging to persist report images to separate files.  Allows us to swap a named image coming from the report for a larger version that's used 
    /// when the report is exported to something not limited to graphics resolution.  When /if the report's image size changes due to new resolution then the larger image 
    /// data can be swapped back in if it's exists for the resolution being reported on at the time; otherwise, the most recent image of the matching type will be used for rendering
    /// having minimal impact on performance; however there will be some load/save activity happening on the package from disk.
    /// Some of the concepts about managing package data are covered https://msdn.microsoft.com/en-us/library/ee491641.aspx
    /// </summary>
    public class ReportPackage
    {
        /// <summary>
        /// One fixed file in the temp folder backs the package for the whole process. Shutdown
        /// deletes it, and the first writable open truncates whatever an earlier run left there.
        /// </summary>
        private static readonly string PackageFileName = Path.Combine(Path.GetTempPath(), "TelviRixReportData.bin");
        private Package package;
        /// <summary>
        /// This is nullable so it can tell when Initialize has not run. Instance and ReOpenPackage
        /// read .Value, so they throw InvalidOperationException until Initialize has been called.
        /// </summary>
        private static bool? openPackageReadOnly;
        private static FileMode openForWriteMode;

        /// <summary>
        /// Must be called before the first Instance access. Setting Create makes the next writable
        /// open start from an empty file. OpenPackage then switches the mode to OpenOrCreate.
        /// </summary>
        public static void Initialize(bool readOnly)
        {
            openPackageReadOnly = readOnly;
            openForWriteMode = FileMode.Create;
        }

        private static ReportPackage instance;

        public static ReportPackage Instance
        {
            get
            {
                if(instance == null)
                {
                    instance = new ReportPackage();
                }

                // The package is null on first use and again after ClosePackage, so the next
                // access reopens the same file.
                if (instance.package == null)
                {
                    // Open the package the first time that ReportPackage instance is used for report image io
                    instance.OpenPackage(openPackageReadOnly.Value);
                }

                return instance;
            }
        }

        private static Uri GetUri(string imageID)
        {
            //uri string has to begin with '/' and cant have any invalid string syntax
            string uriString = string.Format("/{0}", imageID);
            // The ID becomes a single part name under the root, e.g. "plot1" gives "/plot1".
            // CreatePartUri throws for IDs that are not valid part names.
            Uri uri = new Uri(uriString, UriKind.Relative);
            return PackUriHelper.CreatePartUri(uri);
        }        

        #region Image IO
        public void AddImageData(string imageId, byte[] imageData, String imgFormat)
        {
            // The content type carries the format name after the slash, e.g. "TelviRix/Png".
            // GetImageFormat matches that text case-sensitively against ImageFormat.ToString(), so
            // imgFormat must be spelled the same way to read back.
            string mimeType = string.Format("TelviRix/{0}", imgFormat);

            // Create the Picture part to store the specified image.
            Uri uri = GetUri(imageId);

            // CreatePart throws if the part already exists. Deleting first lets a replacement
            // image also change its content type.
            if (package.PartExists(uri))
            {
                package.DeletePart(uri);
            }

            PackagePart part = package.CreatePart(uri, mimeType, CompressionOption.NotCompressed);

            if (part != null)
            {
                using (Stream stream = part.GetStream())
                {
                    stream.SetLength(0);
                    stream.Write(imageData, 0, imageData.Length);
                }
            }
        }

        /// <summary>
        /// Does nothing when the image is absent or the package is not open.
        /// </summary>
        public void RemoveImageData(string imageId)
        {
            if (HasImage(imageId))
            {
                package.DeletePart(GetUri(imageId));
            }
        }

        public IEnumerable<String> ImageIds
        {
            get
            {
                List<String> ids = new List<string>();
                if (package != null)
                {
                    // The report markup and options parts are both "text/xml", so they are left
                    // out. Only image parts are listed.
                    foreach (PackagePart part in package.GetParts())
                    {
                        //dont return report xml part
                        if(part.ContentType != "text/xml")
                            ids.Add(part.Uri.OriginalString.Substring(1)); // Remove starting "/" from ID
                    }
                }

                return ids;
            }
        }

        /// <summary>
        /// Checks the existing instance without creating or opening one. Returns false when there
        /// is no instance, the package is closed, or the ID is null or empty.
        /// </summary>
        public static bool HasImage(string imageID)
        {
            if(instance != null && instance.package != null && !string.IsNullOrEmpty(imageID))
                return instance.package.PartExists(GetUri(imageID));

            return false;
        }

        /// <summary>
        /// Builds a MIME string from the lowercased format name, e.g. Png gives "image/png". Throws
        /// for any ImageFormat not listed here.
        /// </summary>
        public string GetImageEncoderId(ImageFormat imageFormat)
        {
            if(imageFormat.Equals(ImageFormat.Bmp))
                return string.Format("image/{0}", ImageFormat.Bmp.ToString().ToLower());

            if (imageFormat.Equals(ImageFormat.Emf))
                return string.Format("image/{0}", ImageFormat.Emf.ToString().ToLower());

            if (imageFormat.Equals(ImageFormat.Exif))
                return string.Format("image/{0}", ImageFormat.Exif.ToString().ToLower());

            if (imageFormat.Equals(ImageFormat.Gif))
                return string.Format("image/{0}", ImageFormat.Gif.ToString().ToLower());

            if (imageFormat.Equals(ImageFormat.Icon))
                return string.Format("image/{0}", ImageFormat.Icon.ToString().ToLower());

            if (imageFormat.Equals(ImageFormat.Jpeg))
                return string.Format("image/{0}", ImageFormat.Jpeg.ToString().ToLower());

            if (imageFormat.Equals(ImageFormat.MemoryBmp))
                return string.Format("image/{0}", ImageFormat.MemoryBmp.ToString().ToLower());

            if (imageFormat.Equals(ImageFormat.Png))
                return string.Format("image/{0}", ImageFormat.Png.ToString().ToLower());

            if (imageFormat.Equals(ImageFormat.Tiff))
                return string.Format("image/{0}", ImageFormat.Tiff.ToString().ToLower());

            if (imageFormat.Equals(ImageFormat.Wmf))
                return string.Format("image/{0}", ImageFormat.Wmf.ToString().ToLower());

            throw new Exception("Unknown ImageFormat");
        }

        /// <summary>
        /// Gets the image format.
        /// </summary>
        /// <param name="imageID">The image identifier.</param>
        /// <returns>The Drawing.ImageFormat.</returns>
        public ImageFormat GetImageFormat(string imageID)
        {
            // GetPart throws when the part does not exist. For "TelviRix/Jpeg" the format text is
            // "Jpeg".
            PackagePart part = package.GetPart(GetUri(imageID));
            string format = part.ContentType.Split('/')[1];
            

            if (format == ImageFormat.Bmp.ToString())
                return ImageFormat.Bmp;

            if (format == ImageFormat.Emf.ToString())
                return ImageFormat.Emf;

            if (format == ImageFormat.Exif.ToString())
                return ImageFormat.Exif;

            if (format == ImageFormat.Gif.ToString())
                return ImageFormat.Gif;

            if (format == ImageFormat.Icon.ToString())
                return ImageFormat.Icon;

            if (format == ImageFormat.Jpeg.ToString())
                return ImageFormat.Jpeg;

            if (format == ImageFormat.MemoryBmp.ToString())
                return ImageFormat.MemoryBmp;

            if (format == ImageFormat.Png.ToString())
                return ImageFormat.Png;

            if (format == ImageFormat.Tiff.ToString())
                return ImageFormat.Tiff;

            if (format == ImageFormat.Wmf.ToString())
                return ImageFormat.Wmf;

            // This is reached for any content type not written by AddImageData, e.g. "xml" from
            // the "text/xml" parts.
            throw new Exception("Unknown image type");
        }

        public PackagePart GetImagePart(string imageId)
        {
            return package.GetPart(GetUri(imageId));
        }

        /// <summary>
        /// Throws if no part exists for the ID. The part stream is disposed on return.
        /// </summary>
        public Image GetImage(string imageID)
        {
            Uri uri = GetUri(imageID);
            using(Stream stream = package.GetPart(uri).GetStream())
            {
                return AppUtils.ImageFromStream(stream);
            }
        }

        public byte[] GetImageData(string imageID)
        {
            Uri uri = GetUri(imageID);
            using (Stream stream = package.GetPart(uri).GetStream())
            {
                // The array is sized to the whole part, so the full image is returned in one
                // buffer.
                Byte[] bytes = new byte[stream.Length];
                stream.Read(bytes, 0, (int)stream.Length);
                return bytes;
            }
        }

        public void SaveReportXml(string reportXml)
        {
            Uri uri = GetUri(ReportPartName);

            PackagePart part = null;
            // The existing part is reused rather than recreated, so its content type and
            // compression stay as first created.
            if(package.PartExists(uri))
                part = package.GetPart(uri);
            else
                part = package.CreatePart(uri, "text/xml", CompressionOption.Maximum);

            using (Stream stream = part.GetStream())
            {
                // Truncating first keeps a shorter document from leaving the tail of the previous
                // one behind.
                stream.SetLength(0);
                using (StreamWriter iw = new StreamWriter(stream))
                {
                    iw.Write(reportXml);
                    return;
                }
            }
        }

        /// <summary>
        /// Returns null when no report markup has been saved yet.
        /// </summary>
        public string GetReportXml()
        {
            Uri uri = GetUri(ReportPartName);
            if (package.PartExists(uri))
            {
                using (Stream stream = package.GetPart(uri).GetStream())
                {
                    using (StreamReader sr = new StreamReader(stream))
                    {
                        return sr.ReadToEnd();
                    }
                }
            }

            return null;
        }
        #endregion

        public void SaveReportOptions(ReportRenderOptions options)
        {
            Uri uri = GetUri(ReportOptionsPartName);

            PackagePart part = null;
            if (package.PartExists(uri))
                part = package.GetPart(uri);
            else
                part = package.CreatePart(uri, "text/xml", CompressionOption.Maximum);

            using (Stream stream = part.GetStream())
            {
                // Truncates for the same reason as SaveReportXml.
                stream.SetLength(0);

                // The serializer is built from the runtime type of options.
                XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(options.GetType());
                serializer.Serialize(stream, options);                
            }
        }

        /// <summary>
        /// Returns null when no options have been saved.
        /// </summary>
        public ReportRenderOptions GetReportOptions()
        {
            Uri uri = GetUri(ReportOptionsPartName);
            ReportRenderOptions options = null;

            if (package.PartExists(uri))
            {
                using (Stream stream = package.GetPart(uri).GetStream())
                {
                    XmlSerializer deSerializer = new System.Xml.Serialization.XmlSerializer(typeof(ReportRenderOptions));
                    options = (ReportRenderOptions)deSerializer.Deserialize(stream);
                }
            }
            else
                return null;

            return options;
        }

        /// <summary>
        /// Reopen the package.  Normally this is causes by a bug fix etc meaning that any loaded data in package might be stale so 
        /// dont want that anyway. Close the stale version, delete it and create a new version to use;
        /// </summary>
        public void ReOpenPackage(bool clearAllData)
        {
            if(package == null)
            {
                OpenPackage(openPackageReadOnly.Value);
            }
            else
            {
                if (clearAllData)
                {
                    package.Close();
                    package = null;
                    openForWriteMode = FileMode.Create;
                    OpenPackage(openPackageReadOnly.Value);
                    openForWriteMode = FileMode.OpenOrCreate; // after init.. we dont want to keep overwriting     
                }
            }
        }

        /// <summary>
        /// The instance survives, so the next Instance access reopens the file with OpenOrCreate
        /// and keeps its contents.
        /// </summary>
        public static void ClosePackage()
        {
            if (instance == null)
                return;

            if (instance.package != null)
            {
                instance.package.Close();
                instance.package = null;
            }
        }
        /// <summary>
        /// Creates the backing storage for the image data.  if appliction crashed or quit without calling shutdown the backing file path 
        /// remains and really shouldnt be usesd because it might me changed and have extension conflicts... so we have to always delete it
        /// before use and we delete in Shutdown.
        /// </summary>
        private void OpenPackage(bool readOnly)
        {
            // Read-only mode needs the file to exist already, because FileMode.Open throws
            // otherwise. FileShare.Read still lets other readers open it.
            if(readOnly)
                package = Package.Open(PackageFileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            else
                package = Package.Open(PackageFileName, openForWriteMode, FileAccess.ReadWrite);


            // Only Initialize and ReOpenPackage(true) set Create. Every other open keeps the
            // existing file contents.
            openForWriteMode = FileMode.OpenOrCreate; // after init.. we dont want to keep overwriting
        }

        /// <summary>
        /// Closes and deletes the backing file, then drops the instance. The next Instance access
        /// builds a new one.
        /// </summary>
        public static void Shutdown()
        {
            if(instance != null)
                instance.Clear();

            instance = null;
        }

        private void Clear()
        {
            if (package != null)
            {
                package.Close();
                package = null;
            }
            if (File.Exists(PackageFileName))
            {
                try
                {
                    File.Delete(PackageFileName);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Failed to delete {0}.  Error={1}.", PackageFileName, e.Message);
                }
            }
        }

        private const string ReportPartName = "report.xml";
        private const string ReportOptionsPartName = "reportOptions.xml";
    }
}
