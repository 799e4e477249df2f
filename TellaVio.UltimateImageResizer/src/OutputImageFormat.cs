namespace TellaVio.UltimateImageResizer
{
    /// <summary>
    /// A list of valid formats that may be saved to the file system.
    /// </summary>
    public enum OutputImageFormat
    {
        /// <summary>
        /// Besides listing the choices, each value here needs a branch in both the extension switch
        /// and the MIME switch in ImageResizer.
        /// </summary>
        Jpeg,
        Gif,
        Png,
        Bmp,
    }
}
