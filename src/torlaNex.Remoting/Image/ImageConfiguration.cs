namespace torlaNex.Remoting.Image
{
    /// <summary>
    /// Configuration of a specified profile/settings
    /// </summary>
    public struct ImageConfiguration
    {
        /// <summary>
        /// The original image. There is no configuration for this, it's the same as the original.
        /// </summary>
        public static string Original => "Original";

        /// <summary>
        /// A resized image with high quality. Can be used as a preview image.
        /// </summary>
        public static string Preview => "Preview";

        /// <summary>
        /// A resized image with reduced quality, for smaller previews.
        /// </summary>
        public static string Thumbnail => "Thumbnail";

        /// <summary>
        /// A resized image with reduced quality with photo orientation - for smaller previews
        /// </summary>
        public static string SmallThumbnail => "SmallThumbnail";
    }
}
