using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace TellaVio.UltimateImageResizer
{
    /// <summary>
    /// The inferface for <code>ImageResizer</code>.
    /// </summary>
    public interface IImageResizer : IDisposable
    {
        /// <summary>
        /// Gets or sets the resizing mode to use when resizing.
        /// </summary>
        ResizeMode Mode { get; set; }

        /// <summary>
        /// Gets or sets the color used to fill in the gaps when in <code>KeepOriginalRatioByPadding</code> mode.
        /// </summary>
        Color PaddingColor { get; set; }

        /// <summary>
        /// Gets the image loaded into the memory. Returns null if no image has been loaded yet.
        /// </summary>
        Bitmap Image { get; }

        /// <summary>
        /// Loads the specified image.
        /// </summary>
        /// <param name="image">The image.</param>
        /// <remarks>The image is disposed by this class.</remarks>
        void Load(Bitmap image);

        /// <summary>
        /// Loads a file from the file system. You still need to call one of the <code>SaveToDisk</code> methods to save the resized image once it has been resized.
        /// </summary>
        /// <param name="filePath">The path of the image to load, e.g. c:\Picture.gif.</param>
        /// <exception cref="ArgumentException">Thrown if the image at the path specified is not a valid image.</exception>
        void Load(string filePath);

        /// <summary>
        /// Loads the image from a stream.
        /// </summary>
        /// <param name="stream">The stream holding the image.</param>
        void Load(Stream stream);

        /// <summary>
        /// Loads the image from a stream.
        /// </summary>
        /// <param name="imageBytes">The bytes making up the image.</param>
        void Load(byte[] imageBytes);

        /// <summary>
        /// Loads the image from a remote location using a <code>WebClient</code>.
        /// </summary>
        /// <param name="uri">The URI of the image to load.</param>
        void Load(Uri uri);

        /// <summary>
        /// Saves the currently loaded (and resized) image to disk.
        /// </summary>
        /// <param name="format">The image to format to save the image as.</param>
        /// <param name="path">The destination to save the image to. Examples include "c:\\MyImage.jpg" and "MyImage" (which would save the image to the bin folder).</param>
        /// <returns>The <code>FileInfo</code> describing the saved file.</returns>
        /// <remarks>The file extension of the new file may be different to the one entered and specified by the <code>format</code> parameter.</remarks>
        FileInfo SaveToDisk(OutputImageFormat format, string path);

        /// <summary>
        /// Gets an array of bytes holding the resized file in the specified format.
        /// </summary>
        /// <param name="format">The format to save the image on disk as.</param>
        /// <returns>The resized image, in an array of bytes.</returns>
        byte[] GetBytes(OutputImageFormat format);

        /// <summary>
        /// Creates a <code>MemoryStream</code> of the loaded (and resized) image in the specified format.
        /// </summary>
        /// <param name="format">The format to save the image on disk as.</param>
        /// <returns>The inmemory stream.</returns>
        /// <remarks>The caller is responsible for disposing of the memory stream.</remarks>
        MemoryStream GetStream(OutputImageFormat format);

        /// <summary>
        /// Resizes the image, using the specified target size.
        /// </summary>
        /// <param name="targetSize">The new size the image should be resized to.</param>
        /// <returns>The actual size to which the image was resized. May be different (such as being smaller) depending on the resize mode.</returns>
        Size Resize(Size targetSize);

        /// <summary>
        /// Resizes the image, using the specified target dimensions.
        /// </summary>
        /// <param name="targetWidth">Desired width of the new image. Must be not be zero or negative.</param>
        /// <param name="targetHeight">Desired height of the new image. Must be not be zero or negative.</param>
        /// <returns>The actual size to which the image was resized. May be different (such as being smaller) depending on the resize mode.</returns>
        Size Resize(int targetWidth, int targetHeight);

        /// <summary>
        /// Calculates the actual size of the newly resized image, based on the specified original and target sizes.
        /// </summary>
        /// <param name="currentSize">The actual original size of the image.</param>
        /// <param name="targetSize">The target resize size required.</param>
        /// <returns>A <code>Size</code> structure holding the new width and height of the image.</returns>
        Size CalculateActualSize(Size currentSize, Size targetSize);

        /// <summary>
        /// Calculates the actual size of the newly resized, based on the specified original and target sizes.
        /// </summary>
        /// <param name="currentWidth">The actual original width of the image.</param>
        /// <param name="currentHeight">The actual original height of the image.</param>
        /// <param name="targetWidth">The desired width of the image.</param>
        /// <param name="targetHeight">The desired height of the image.</param>
        /// <returns>A <code>Size</code> structure holding the new width and height of the image.</returns>
        Size CalculateActualSize(int currentWidth, int currentHeight, int targetWidth, int targetHeight);

        /// <summary>
        /// Performs a 90 degree rotation on the current image, in case it is a picture taken from a mobile device.
        /// </summary>
        /// <returns>The type of rotation performed. If no rotation is performed, returns <code>RotateNoneFlipNone</code>.</returns>
        /// <remarks>Requires that the EXIF data from the original photo is still there. e.g. when you use the <code>Load</code> method, the EXIF data is still there whereas when you create the image from a <code>Bitmap</code> object, it isn't.</remarks>
        RotateFlipType RotateIfNeeded();
    }
}
