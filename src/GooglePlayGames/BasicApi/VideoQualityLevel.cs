namespace GooglePlayGames.BasicApi
{
    /// <summary>
    ///  Video Quality of the capture.
    /// </summary>
    public enum VideoQualityLevel
    {
        /// <summary>
        /// Unknown quality.  When the video quality cannot be determined this value is used.
        /// </summary>
        Unknown = -1,
        /// <summary>
        /// SD quality (480p).
        /// </summary>
        SD = 0,
        /// <summary>
        /// HD quality (720p).
        /// </summary>
        HD = 1,
        /// <summary>
        /// XHD quality (1080p) without Mouse and Keyboard.
        /// </summary>
        XHD = 2,
        /// <summary>
        /// Full HD quality (1080p) with Mouse and Keyboard.
        /// </summary>
        FullHD = 3
    }
}
