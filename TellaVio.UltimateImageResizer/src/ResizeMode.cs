namespace TellaVio.UltimateImageResizer
{
    /// <summary>
    /// Describes the mode of resizing which should be performed.
    /// </summary>
    public enum ResizeMode
    {
        /// <summary>
        /// Does not maintain the original size ratio. Stretches the image to the exact size shown.
        /// </summary>
        StretchImage,
        /// <summary>
        /// Resizes without keeping the width/height exactly, however maintains the ratio.
        /// </summary>
        /// <example>Resizing an image from 800x600 to 300x300 would give 300x225 in this mode.</example>
        /// <remarks>Note this is a shortened form of <code>KeepOriginalRatioByPadding</code>.</remarks>
        KeepOriginalRatio,
        /// <summary>
        /// Resizes without keeping the width/height exactly, however maintains the ratio of width to height.
        /// Pads the extra area image with a color.
        /// </summary>
        /// <example>Resizing an image from 800x600 to 300x300 would give 300x300 in this mode.</example>
        KeepOriginalRatioByPadding,
        /// <summary>
        /// Resizes the image without keeping the ratio, but retains the actual width/height required. Crops correctly if necessary.
        /// </summary>
        /// <example>Resizing an image from 800x600 to 300x400 would give 300x400 in this mode.</example>
        KeepOriginalRatioByCropping
    }
}
