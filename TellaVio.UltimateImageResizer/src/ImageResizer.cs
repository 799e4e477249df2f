using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using Path = System.IO.Path;

namespace TellaVio.UltimateImageResizer
{
    /// <summary>
    /// Provides a simple way to resize an image.
    /// </summary>
    public sealed class ImageResizer : IImageResizer
    {
        /// <summary>
        /// KeepOriginalRatio is the mode used until a caller sets another one.
        /// </summary>
        private ResizeMode _mode = ResizeMode.KeepOriginalRatio;
        private Color _paddingColor = Color.White;
        private Bitmap _image;

        /// <summary>
        /// Gets or sets the resizing mode used by the instance.
        /// </summary>
        public ResizeMode Mode { get { return _mode; } set { _mode = value; } }

        /// <summary>
        /// Gets or sets the padding color effected when <see cref="Mode"/> is set to <code>KeepOriginalRatioByPadding</code>. The default is <code>White</code>.
        /// </summary>
        public Color PaddingColor { get { return _paddingColor; } set { _paddingColor = value; } }

        /// <summary>
        /// Gets the image loaded into the memory. Returns null if no image has been loaded yet.
        /// </summary>
        public Bitmap Image { get { return _image; } }

        /// <summary>
        /// Creates a new instance of <see cref="ImageResizer"/>.
        /// </summary>
        public ImageResizer()
        {
        }

        /// <summary>
        /// Creates a new instance of <see cref="ImageResizer"/> by using the specified image.
        /// </summary>
        /// <param name="image">The image.</param>
        /// <remarks>The image is disposed by this class.</remarks>
        public ImageResizer(Bitmap image)
        {
            Load(image);
        }

        /// <summary>
        /// Creates a new instance of <see cref="ImageResizer"/> by using the image specified at the specified path.
        /// </summary>
        /// <param name="sourceImageFilePath">The path of the image, e.g. c:\Picture.gif.</param>
        public ImageResizer(string sourceImageFilePath)
        {
            Load(sourceImageFilePath);
        }

        /// <summary>
        /// Creates a new instance of <see cref="ImageResizer"/> by using the specified image stream.
        /// </summary>
        /// <param name="imageStream">The image stream.</param>
        public ImageResizer(Stream imageStream)
        {
            Load(imageStream);
        }

        /// <summary>
        /// Creates a new instance of <see cref="ImageResizer"/> by using the specified image bytes.
        /// </summary>
        /// <param name="imageBytes">The image bytes of a valid image.</param>
        public ImageResizer(byte[] imageBytes)
        {
            Load(imageBytes);
        }

        /// <summary>
        /// Loads the specified image. The image is disposed of by this class when the class itself is disposed of.
        /// </summary>
        /// <param name="image">The image.</param>
        /// <remarks>The image is disposed by this class.</remarks>
        public void Load(Bitmap image)
        {
            if (image == null) throw new ArgumentNullException("image");
            if (image.Width < 1 || image.Height < 1) throw new ArgumentException("The image specified has a size of " + image.Size + ".", "image");
            // The bitmap is not copied: this instance takes ownership, disposes it on Resize or
            // Dispose, and any earlier image is replaced without being disposed.
            _image = image;
        }

        /// <summary>
        /// Loads a file from the file system. You still need to call one of the <code>SaveToDisk</code> methods to save the resized image.
        /// </summary>
        /// <param name="filePath">The path of the image to load, e.g. c:\Picture.gif.</param>
        /// <exception cref="ArgumentException">Thrown if the image at the path specified is not a valid image.</exception>
        public void Load(string filePath)
        {
            if (filePath == null) throw new ArgumentNullException("filePath");
            if (!File.Exists(filePath)) throw new FileNotFoundException("The path '" + filePath + "' does not exist.");
            try
            {
                _image = new Bitmap(filePath);
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                // The loop keeps only the innermost message, since that is usually the most
                // specific cause.
                for (Exception innerEx = ex.InnerException; innerEx != null; innerEx = innerEx.InnerException) message = innerEx.Message;
                throw new ArgumentException("The image at path '" + filePath + "' could not be opened as an image. This may be because it is not a valid image file, or is in a format not recognized by the .NET framework. The error message returned was '" + message + "'. ", ex);
            }
        }

        /// <summary>
        /// Loads the image from a stream.
        /// </summary>
        /// <param name="stream">The stream holding the image.</param>
        public void Load(Stream stream)
        {
            if (stream == null) throw new ArgumentNullException("stream");
            try
            {
                // GDI+ needs the stream to stay open for the lifetime of a bitmap created from it.
                _image = new Bitmap(stream);
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                for (Exception innerEx = ex.InnerException; innerEx != null; innerEx = innerEx.InnerException) message = innerEx.Message;
                throw new ArgumentException("The stream could not be opened as an image. This may be because it is not a valid image file, or is in a format not recognized by the .NET framework. The error message returned was '" + message + "'. ", ex);
            }
        }

        /// <summary>
        /// Loads the image from a stream.
        /// </summary>
        /// <param name="imageBytes">The bytes making up the image.</param>
        public void Load(byte[] imageBytes)
        {
            if (imageBytes == null) throw new ArgumentNullException("imageBytes");
            Load(new MemoryStream(imageBytes));
        }

        /// <summary>
        /// Loads the image from a remote location using a <code>WebClient</code>.
        /// </summary>
        /// <param name="uri">The URI of the image to load.</param>
        public void Load(Uri uri)
        {
            if (uri == null) throw new ArgumentNullException("uri", "A URI must be specified.");
            // The response stream from OpenRead is passed straight to Load, and this method never
            // disposes it.
            using (WebClient client = new WebClient()) Load(client.OpenRead(uri.AbsoluteUri));
        }

        /// <summary>
        /// Saves the currently loaded (and resized) image to disk.
        /// </summary>
        /// <param name="format">The image to format to save the image as.</param>
        /// <param name="path">The destination to save the image to. Examples include "c:\\MyImage.jpg" and "MyImage" (which would save the image to the bin folder).</param>
        /// <returns>The <code>FileInfo</code> describing the saved file.</returns>
        /// <remarks>The file extension of the new file may be different to the one entered and specified by the <code>format</code> parameter.</remarks>
        public FileInfo SaveToDisk(OutputImageFormat format, string path)
        {
            if (_image == null) throw new InvalidOperationException("No file has been loaded in memory. Call Load first.");
            if (path == null) throw new ArgumentNullException("path");
            string ext = Path.GetExtension(path).ToLowerInvariant();
            string defaultExt = GetFileExtension(format);
            // The extension is compared in lower case, so "photo.JPG" saved as Jpeg keeps its
            // name, while "photo.png" saved as Jpeg becomes "photo.png.jpg".
            if (ext != "." + defaultExt) path += "." + defaultExt;
            FileInfo file = new FileInfo(path);
            // Missing parent folders are created first, because Save throws when the target
            // directory does not exist.
            EnsureDirectoryExists(file.Directory);
            ImageCodecInfo codec = GetCodec(format);
            EncoderParameters encoderParams = CreateEncoderParameters();
            _image.Save(file.FullName, codec, encoderParams);
            encoderParams.Dispose();
            return file;
        }

        /// <summary>
        /// Recursively ensures the specified directory creates its parent.
        /// </summary>
        /// <param name="directory">The directory to check for existence on the file system.</param>
        private static void EnsureDirectoryExists(DirectoryInfo directory)
        {
            if (directory.Exists) return;
            // Parents are created from the root down; at a drive root the parent is null, so that
            // root must already exist.
            EnsureDirectoryExists(directory.Parent);
            directory.Create();
        }

        /// <summary>
        /// Gets an array of bytes holding the loaded (and resized) file in the specified format.
        /// </summary>
        /// <param name="format">The format to save the image on disk as.</param>
        /// <returns>The resized image, in an array of bytes.</returns>
        public byte[] GetBytes(OutputImageFormat format)
        {
            if (_image == null) throw new InvalidOperationException("No file has been loaded in memory. Call Load first.");
            // The stream is wholly in memory, so copying it to an array and disposing it loses
            // nothing.
            using (MemoryStream stream = GetStream(format)) return stream.ToArray();
        }

        /// <summary>
        /// Creates a <code>MemoryStream</code> of the loaded (and resized) image in the specified format.
        /// </summary>
        /// <param name="format">The format to save the image on disk as.</param>
        /// <returns>The inmemory stream.</returns>
        /// <remarks>The caller is responsible for disposing of the memory stream.</remarks>
        public MemoryStream GetStream(OutputImageFormat format)
        {
            if (_image == null) throw new InvalidOperationException("No file has been loaded in memory. Call Load first.");
            ImageCodecInfo codec = GetCodec(format);
            EncoderParameters encoderParams = CreateEncoderParameters();
            MemoryStream stream = new MemoryStream();
            _image.Save(stream, codec, encoderParams);
            encoderParams.Dispose();
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// Initializes a new instance of the <code>EncoderParameters</code> class, adding a Quality property set to 75%. 
        /// </summary>
        /// <returns>A new (initialized) instance of <code>EncoderParameters</code>.</returns>
        public static EncoderParameters CreateEncoderParameters()
        {
            // The same quality value is handed to every encoder; formats other than JPEG may
            // simply ignore it.
            const long qualityPercentage = 75;
            var encoderParams = new EncoderParameters(1);
            encoderParams.Param[0] = new EncoderParameter(Encoder.Quality, qualityPercentage);
            return encoderParams;
        }

        /// <summary>
        /// Gets the file extension to use for the specified image format. Does not include a leading dot.
        /// </summary>
        /// <param name="format">The format which is going to be saved.</param>
        /// <returns>The file extension without a leading period, such as 'jpg'.</returns>
        private static string GetFileExtension(OutputImageFormat format)
        {
            switch (format)
            {
                case OutputImageFormat.Bmp:
                    return "bmp";
                case OutputImageFormat.Gif:
                    return "gif";
                case OutputImageFormat.Jpeg:
                    return "jpg";
                case OutputImageFormat.Png:
                    return "png";
                default:
                    throw new ArgumentException("The output format " + format + " is not a valid output format.", "format");
            }
        }

        private static string GetMimeType(OutputImageFormat format)
        {
            switch (format)
            {
                case OutputImageFormat.Bmp:
                    return "image/bmp";
                case OutputImageFormat.Gif:
                    return "image/gif";
                case OutputImageFormat.Jpeg:
                    return "image/jpeg";
                case OutputImageFormat.Png:
                    return "image/png";
                default:
                    throw new ArgumentException("The output format " + format + " is not a valid output format.", "format");
            }
        }

        /// <summary>
        /// Returns the image codec for the specified MIME type and format.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <returns>The corresponding codec.</returns>
        public static ImageCodecInfo GetCodec(OutputImageFormat format)
        {
            return GetCodec(GetMimeType(format));
        }

        /// <summary>
        /// Returns the image codec for the specified MIME type.
        /// </summary>
        /// <param name="mimeType">The format.</param>
        /// <returns>The corresponding codec.</returns>
        private static ImageCodecInfo GetCodec(string mimeType)
        {
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageEncoders();
            // MIME types are matched by exact, case-sensitive comparison against those reported by
            // the installed encoders.
            foreach (ImageCodecInfo codec in codecs) if (codec.MimeType == mimeType) return codec;
            throw new ArgumentException("Could not find a codec for the mime type '" + mimeType + "'.");
        }

        /// <summary>
        /// Resizes the image, using the specified target size.
        /// </summary>
        /// <param name="targetSize">The new size the image should be resized to.</param>
        /// <returns>The actual size to which the image was resized. May be different (such as being smaller) depending on the resize mode.</returns>
        public Size Resize(Size targetSize)
        {
            return Resize(targetSize.Width, targetSize.Height);
        }

        /// <summary>
        /// Resizes the image, using the specified target dimensions.
        /// </summary>
        /// <param name="targetWidth">Desired width of the new image. Must be not be zero or negative.</param>
        /// <param name="targetHeight">Desired height of the new image. Must be not be zero or negative.</param>
        /// <returns>The actual size to which the image was resized. May be different (such as being smaller) depending on the resize mode.</returns>
        public Size Resize(int targetWidth, int targetHeight)
        {
            if (_image == null) throw new InvalidOperationException("No file has been loaded in memory. Call Load first.");
            if (targetWidth < 1 || targetHeight < 1) throw new ArgumentException("The target size " + targetWidth + "x" + targetHeight + " is an invalid size. Both dimensions must be positive numbers");
            int actualWidth = _image.Width;
            int actualHeight = _image.Height;
            // For every mode except KeepOriginalRatio, the canvas is exactly the target size.
            Size resizedSize = CalculateActualSize(actualWidth, actualHeight, targetWidth, targetHeight);
            int newImageWidth = resizedSize.Width;
            int newImageHeight = resizedSize.Height;

            int resizeWidth;
            int resizeHeight;
            if (_mode == ResizeMode.KeepOriginalRatio)
            {
                resizeWidth = resizedSize.Width;
                resizeHeight = resizedSize.Height;
            }
            else if (_mode == ResizeMode.KeepOriginalRatioByPadding)
            {
                // Padding scales the image to fit inside the target, using truncation: 800x600
                // into 300x300 gives a multiplier of 0.375, so the picture is 300x225 on a 300x300
                // canvas.
                double resizeMultiple = GetResizeMultiplier(actualWidth, actualHeight, targetWidth, targetHeight);
                resizeWidth = (int)(actualWidth * resizeMultiple);
                resizeHeight = (int)(actualHeight * resizeMultiple);
            }
            else
            {
                resizeWidth = targetWidth;
                resizeHeight = targetHeight;
            }
            Rectangle resizeArea = GetDestinationRectangle(targetWidth, targetHeight, resizeWidth, resizeHeight, newImageWidth, newImageHeight);
            Rectangle sourceArea = GetSourceRectangle(newImageWidth, newImageHeight);
            Bitmap newImage = new Bitmap(newImageWidth, newImageHeight, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(newImage))
            {
                SetDrawingProperties(g);
                // The canvas is only cleared when a gap remains; otherwise a new 24-bit bitmap
                // starts black, and with SourceCopy the draw fills the whole canvas.
                if (_mode == ResizeMode.KeepOriginalRatioByPadding && (resizeWidth < newImageWidth || resizeHeight < newImageHeight)) g.Clear(_paddingColor);
                g.DrawImage(_image, resizeArea, sourceArea, GraphicsUnit.Pixel);
            }
            // The previous bitmap is disposed and replaced, so a bitmap passed to Load is no
            // longer usable by the caller after a resize.
            _image.Dispose();
            _image = newImage;
            return new Size(newImageWidth, newImageHeight);
        }

        private static void SetDrawingProperties(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
            // SourceCopy writes source pixels over the canvas instead of blending them, so the
            // padding colour only shows where nothing is drawn.
            g.CompositingMode = CompositingMode.SourceCopy;
            g.CompositingQuality = CompositingQuality.HighQuality;
        }

        /// <summary>
        /// Gets the number to multiple the original width/height to get the resized width/height.
        /// </summary>
        /// <param name="currentWidth">The current width.</param>
        /// <param name="currentHeight">The current height.</param>
        /// <param name="targetWidth">The target width.</param>
        /// <param name="targetHeight">The target height.</param>
        /// <returns>The multiple required to get to the new width/height.</returns>
        private static double GetResizeMultiplier(int currentWidth, int currentHeight, int targetWidth, int targetHeight)
        {
            // The smaller of the two scale factors is used so that both sides fit inside the
            // target.
            return Math.Min((double)targetHeight / currentHeight, (double)targetWidth / currentWidth);
        }

        /// <summary>
        /// Calculates the actual size of the newly resized image, based on the specified original and target sizes.
        /// </summary>
        /// <param name="currentSize">The actual original size of the image.</param>
        /// <param name="targetSize">The target resize size required.</param>
        /// <returns>A <code>Size</code> structure holding the new width and height of the image.</returns>
        public Size CalculateActualSize(Size currentSize, Size targetSize)
        {
            return CalculateActualSize(currentSize.Width, currentSize.Height, targetSize.Width, targetSize.Height);
        }

        /// <summary>
        /// Calculates the actual size of the newly resized, based on the specified original and target sizes.
        /// </summary>
        /// <param name="currentWidth">The actual original width of the image.</param>
        /// <param name="currentHeight">The actual original height of the image.</param>
        /// <param name="targetWidth">The desired width of the image.</param>
        /// <param name="targetHeight">The desired height of the image.</param>
        /// <returns>A <code>Size</code> structure holding the new width and height of the image.</returns>
        public Size CalculateActualSize(int currentWidth, int currentHeight, int targetWidth, int targetHeight)
        {
            int resizedWidth;
            int resizedHeight;
            if (_mode == ResizeMode.KeepOriginalRatio)
            {
                double resizeMultiple = GetResizeMultiplier(currentWidth, currentHeight, targetWidth, targetHeight);
                // Rounding up, then capping at the target, stops fractional results from losing a
                // pixel while keeping the size within bounds: 800x600 into 300x300 gives 300x225.
                resizedWidth = Math.Min(targetWidth, (int)Math.Ceiling(currentWidth * resizeMultiple));
                resizedHeight = Math.Min(targetHeight, (int)Math.Ceiling(currentHeight * resizeMultiple));
            }
            else
            {
                resizedWidth = targetWidth;
                resizedHeight = targetHeight;
            }
            return new Size(resizedWidth, resizedHeight);
        }

        private Rectangle GetDestinationRectangle(int targetWidth, int targetHeight, int imageWidth, int imageHeight, int canvasWidth, int canvasHeight)
        {
            if (_mode == ResizeMode.KeepOriginalRatioByPadding)
            {
                // The picture is centred; an odd leftover pixel goes to the right or bottom
                // because integer division rounds down. For 300x225 in 300x300 the offset is (0,
                // 37).
                int xPaddingOffset = (targetWidth - imageWidth) / 2;
                int yPaddingOffset = (targetHeight - imageHeight) / 2;
                return new Rectangle(xPaddingOffset, yPaddingOffset, imageWidth, imageHeight);
            }
            return new Rectangle(0, 0, canvasWidth, canvasHeight);
        }

        private Rectangle GetSourceRectangle(int canvasWidth, int canvasHeight)
        {
            int actualWidth = _image.Width;
            int actualHeight = _image.Height;
            if (_mode == ResizeMode.KeepOriginalRatioByCropping)
            {
                double desiredRatio = (double)canvasWidth / canvasHeight;
                double actualRatio = (double)actualWidth / actualHeight;
                // The target is wider than the source, so rows are removed from the bottom only
                // while keeping the full width. Cropping 800x600 for 400x200 keeps 800x400.
                if (desiredRatio > actualRatio)
                {
                    double percentageRatio = 1 - (actualRatio / desiredRatio);
                    int heightCutoff = (int)(percentageRatio * actualHeight);
                    return new Rectangle(0, 0, actualWidth, actualHeight - heightCutoff);
                }
                if (desiredRatio < actualRatio)
                {
                    // The target is taller than the source, so a centred band of columns is kept.
                    // Cropping 800x600 for 300x400 keeps 450 columns starting at x 175.
                    double ratio = desiredRatio / actualRatio;
                    int widthCutoff = (int)(ratio * actualWidth);
                    return new Rectangle((actualWidth - widthCutoff) / 2, 0, widthCutoff, actualHeight);
                }
            }
            return new Rectangle(0, 0, actualWidth, actualHeight);
        }

        /// <summary>
        /// Performs a 90 degree rotation on the current image, in case it is a picture taken from a mobile device.
        /// </summary>
        /// <returns>The type of rotation performed. If no rotation is performed, returns <code>RotateNoneFlipNone</code>.</returns>
        /// <remarks>Requires that the EXIF data from the original photo is still there. e.g. when you use the <code>Load</code> method, the EXIF data is still there whereas when you create the image from a <code>Bitmap</code> object, it isn't.</remarks>
        public RotateFlipType RotateIfNeeded()
        {
            if (_image == null) throw new InvalidOperationException("No file has been loaded in memory. Call Load first.");
            try
            {
                // Tag 0x0112 holds the EXIF orientation.
                short? orientation = ExifMetaDataHelper.ReadShort(_image, 0x0112);
                RotateFlipType rotateType;
                // Values 3, 6 and 8 mean rotations; all others, including mirrored ones, are left
                // alone.
                if (orientation == null) return RotateFlipType.RotateNoneFlipNone;
                switch (orientation)
                {
                    case 1:
                        rotateType = RotateFlipType.RotateNoneFlipNone;
                        break;
                    case 3:
                        rotateType = RotateFlipType.Rotate180FlipNone;
                        break;
                    case 6:
                        rotateType = RotateFlipType.Rotate90FlipNone;
                        break;
                    case 8:
                        rotateType = RotateFlipType.Rotate270FlipNone;
                        break;
                    default:
                        rotateType = RotateFlipType.RotateNoneFlipNone;
                        break;
                }
                if (rotateType == RotateFlipType.Rotate90FlipNone || rotateType == RotateFlipType.Rotate270FlipNone)
                {
                    // Only 90 and 270 degree turns are applied, and only while the image is still
                    // landscape, so calling this twice does not turn it back. The 180 degree case
                    // is chosen but never applied.
                    if (_image.Width <= _image.Height) return RotateFlipType.RotateNoneFlipNone; // nothing to do
                    _image.RotateFlip(rotateType);
                    return rotateType;
                }
                return RotateFlipType.RotateNoneFlipNone;
            }
            catch
            {
                // Do nothing
                return RotateFlipType.RotateNoneFlipNone;
            }
        }

        /// <summary>
        /// Releases resources used by the object.
        /// </summary>
        public void Dispose()
        {
            if (_image != null)
            {
                _image.Dispose();
                _image = null;
            }
            // Dispose may be called more than once, since the field is cleared after disposing.
            GC.SuppressFinalize(this);
        }
    }
}
