/*
 * Resizes the image named by the first argument to the width and height given in the second and
 * third, using the ResizeMode named by the fourth. It pads with white, saves a PNG to the fifth
 * argument's path, and prints the sizes and the saved file.
 */
using System;
using System.Drawing;
using System.IO;
using TellaVio.UltimateImageResizer;

namespace Examples
{
    /// <summary>resizer &lt;image&gt; &lt;width&gt; &lt;height&gt; &lt;mode&gt; &lt;output&gt;: resizes an image file and saves it as PNG.</summary>
    static class ImageResizerExample
    {
        public static void Run(string[] args)
        {
            using (ImageResizer resizer = new ImageResizer(args[0]))
            {
                Console.WriteLine("original: " + resizer.Image.Size);
                // Enum.Parse is case-sensitive here and throws ArgumentException for a name that
                // is not a ResizeMode member.
                resizer.Mode = (ResizeMode)Enum.Parse(typeof(ResizeMode), args[3]);
                resizer.PaddingColor = Color.White;
                Size actual = resizer.Resize(int.Parse(args[1]), int.Parse(args[2]));
                Console.WriteLine("resized (" + resizer.Mode + "): " + actual + ", image " + resizer.Image.Size);
                FileInfo saved = resizer.SaveToDisk(OutputImageFormat.Png, args[4]);
                Console.WriteLine("saved: " + saved.FullName + " (" + saved.Length + " bytes)");
            }
        }
    }
}
