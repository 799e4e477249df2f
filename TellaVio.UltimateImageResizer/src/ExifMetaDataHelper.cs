using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;

namespace TellaVio.UltimateImageResizer
{
    /// <summary>
    /// A class to help reading the original <see cref="DateTime"/> when the image was created from the EXIF meta data.
    /// </summary>
    internal static class ExifMetaDataHelper
    {
        /// <summary>
        /// Reads the date from the specified <see cref="Image"/> meta data.
        /// </summary>
        /// <param name="image">The image to read the meta data from. Must not be null.</param>
        /// <param name="propertyItemId">The exif property to read back.</param>
        /// <returns>The original <see cref="DateTime"/> of the image, or null.</returns>
        public static DateTime? ReadDate(Image image, int propertyItemId)
        {
            // Any failure to read or parse the value yields null rather than an exception, so
            // callers need only test for null.
            string dateTimeString = ReadValue(image, propertyItemId);
            if (string.IsNullOrEmpty(dateTimeString)) return null;
            // EXIF dates are stored as "yyyy:MM:dd HH:mm:ss", so splitting on colon and space
            // gives exactly six parts; any other count is treated as unreadable.
            string[] bits = dateTimeString.Split(new[] { ':', ' ' });
            if (bits.Length != 6) return null;
            int year, month, day, hours, minutes, seconds;
            if (!int.TryParse(bits[0], out year) ||
                !int.TryParse(bits[1], out month) ||
                !int.TryParse(bits[2], out day) ||
                !int.TryParse(bits[3], out hours) ||
                !int.TryParse(bits[4], out minutes) ||
                !int.TryParse(bits[5], out seconds))
            {
                return null;
            }
            // The parts can parse as numbers yet still be out of range, such as month 13 or day 0;
            // the DateTime constructor throws for those and the catch turns that into null.
            try
            {
                return new DateTime(year, month, day, hours, minutes, seconds);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the specified tag number as a short
        /// </summary>
        /// <param name="image">The image to read the meta data from. Must not be null.</param>
        /// <param name="propertyItemId">The meta data attribute number.</param>
        /// <returns>The short holding the tag value, or null.</returns>
        public static short? ReadShort(Image image, int propertyItemId)
        {
            PropertyItem item;
            try
            {
                // GetPropertyItem throws ArgumentException when the tag is absent, so a missing
                // tag is reported as null instead.
                item = image.GetPropertyItem(propertyItemId);
            }
            catch (ArgumentException)
            {
                return null;
            }
            if (item == null) return null;
            try
            {
                // Only the first two bytes are read, in the machine's byte order; a value shorter
                // than two bytes throws and is reported as null.
                return BitConverter.ToInt16(item.Value, 0);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the specified string meta data item.
        /// </summary>
        /// <param name="image">The image to read the meta data from. Must not be null.</param>
        /// <param name="propertyItemId">The meta data attribute number.</param>
        /// <returns>The <see cref="string"/> holding the tag value, or null</returns>
        public static string ReadValue(Image image, int propertyItemId)
        {
            PropertyItem item;
            try
            {
                item = image.GetPropertyItem(propertyItemId);
            }
            catch (ArgumentException)
            {
                return null;
            }
            if (item == null) return null;
            // Source: http://msdn.microsoft.com/en-us/library/system.drawing.imaging.propertyitem.type.aspx
            if (item.Type == 1)
            {
                // The last two bytes are dropped as the terminating character of the Unicode
                // string.
                return Encoding.Unicode.GetString(item.Value, 0, item.Value.Length - 2);
            }
            if (item.Type == 2)
            {
                // Type 2 is a null-terminated ASCII string, so the final byte is dropped.
                return Encoding.ASCII.GetString(item.Value, 0, item.Value.Length - 1);
            }
            return null;
        }
    }
}
