/*
 * Checks ImageResizer on solid red PNGs that Png builds in memory. The tests cover each resize
 * mode's output size, padding, saving and streaming, EXIF rotation, and refusals.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.Serialization;
using TellaVio.UltimateImageResizer;
using Xunit;

namespace Tests
{
    public class ImageResizerTests
    {
        private static byte[] Png(int width, int height)
        {
            using (Bitmap bitmap = new Bitmap(width, height))
            using (MemoryStream stream = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(bitmap)) g.Clear(Color.Red);
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// From 800x600 into 300x300, keeping the ratio gives 300 wide by 600 x 300 / 800 = 225
        /// high, while padding and cropping fill the whole box. The JPEG read back keeps the same
        /// size.
        /// </summary>
        [Theory]
        [InlineData(ResizeMode.StretchImage, 300, 300)]
        [InlineData(ResizeMode.KeepOriginalRatio, 300, 225)]
        [InlineData(ResizeMode.KeepOriginalRatioByPadding, 300, 300)]
        [InlineData(ResizeMode.KeepOriginalRatioByCropping, 300, 300)]
        public void ResizesEachModeToItsSizeAndSavesAsItsFormat(ResizeMode mode, int width, int height)
        {
            using (ImageResizer resizer = new ImageResizer(Png(800, 600)))
            {
                resizer.Mode = mode;
                Assert.Equal(new Size(width, height), resizer.Resize(300, 300));

                using (Bitmap saved = new Bitmap(new MemoryStream(resizer.GetBytes(OutputImageFormat.Jpeg))))
                    Assert.Equal(new Size(width, height), saved.Size);
            }
        }

        [Fact]
        public void PaddingFillsTheGapAndCentresThePicture()
        {
            using (ImageResizer resizer = new ImageResizer(Png(800, 600)))
            {
                resizer.Mode = ResizeMode.KeepOriginalRatioByPadding;
                resizer.PaddingColor = Color.Blue;
                resizer.Resize(300, 300);

                // The 300x225 picture is centred in 300x300, which leaves bands of 37.5 pixels
                // above and below. Row 10 therefore lies in the padding, and the centre lies in
                // the red picture.
                Assert.Equal(Color.Blue.ToArgb(), resizer.Image.GetPixel(150, 10).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), resizer.Image.GetPixel(150, 150).ToArgb());
            }
        }

        [Fact]
        public void SaveToDiskAddsTheFormatsExtensionAndCreatesTheFolderAndGetStreamReadsFromItsStart()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "sub", "foto.jpeg");
            using (ImageResizer resizer = new ImageResizer(Png(40, 20)))
            {
                // The Png format appends .png to a path that already ends in .jpeg. The random and
                // sub folders, which do not exist yet, are created.
                FileInfo file = resizer.SaveToDisk(OutputImageFormat.Png, path);

                Assert.Equal(path + ".png", file.FullName);
                Assert.True(File.Exists(file.FullName));
                // The stream handed out is read, or copied, from its start.
                using (MemoryStream stream = resizer.GetStream(OutputImageFormat.Png))
                using (MemoryStream copia = new MemoryStream())
                {
                    // CopyTo copies from the current position, so equal lengths show that the
                    // stream is handed out at its start.
                    stream.CopyTo(copia);
                    Assert.Equal(stream.Length, copia.Length);
                }
            }
        }

        [Fact]
        public void RotatesALandscapePictureWhoseExifOrientationAsksForIt()
        {
            using (ImageResizer resizer = new ImageResizer(Png(80, 40)))
            {
                // PropertyItem has no public constructor, hence the uninitialized instance. 0x0112
                // is the EXIF Orientation tag, type 3 is a 16-bit SHORT of 2 bytes, and value 6
                // asks for a 90-degree clockwise turn, which makes the 80x40 picture 40x80.
                PropertyItem orientation = (PropertyItem)FormatterServices.GetUninitializedObject(typeof(PropertyItem));
                orientation.Id = 0x0112;
                orientation.Type = 3;
                orientation.Len = 2;
                orientation.Value = BitConverter.GetBytes((short)6);
                resizer.Image.SetPropertyItem(orientation);

                Assert.Equal(RotateFlipType.Rotate90FlipNone, resizer.RotateIfNeeded());
                Assert.Equal(new Size(40, 80), resizer.Image.Size);
                // A second call turns nothing, so the first call must leave the picture no longer
                // asking to be turned.
                Assert.Equal(RotateFlipType.RotateNoneFlipNone, resizer.RotateIfNeeded());
            }
        }

        [Fact]
        public void RefusesToResizeBeforeLoadingOrBelowOnePixel()
        {
            using (ImageResizer resizer = new ImageResizer())
            {
                // Resizing with nothing loaded throws InvalidOperationException; once a picture is
                // loaded, a zero width throws ArgumentException.
                Assert.Throws<InvalidOperationException>(() => resizer.Resize(10, 10));
                resizer.Load(Png(10, 10));
                Assert.Throws<ArgumentException>(() => resizer.Resize(0, 10));
            }
        }
    }
}
