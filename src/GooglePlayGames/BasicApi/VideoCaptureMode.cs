namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Capture modes that can be handled by this plugin.
    /// </summary>
    public enum VideoCaptureMode
    {
        /// <summary>
        /// Unknown capture mode.  Used when the capture mode could not be selected
        /// because it wasn't recognized.
        /// </summary>
        Unknown = -1,
        /// <summary>
        /// File capture mode.  Captures video to a file on disk and saves the file to
        /// the API Exposes the ability to save video files to disk
        /// and to be able to share video files to supported
        /// social networks.
        /// </summary>
        File = 0,
        /// <summary>
        /// Stream capture mode.  Captures video to a memory buffer and API sends that
        /// buffer to the service for live broadcasting.
        /// </summary>
        Stream = 1
    }
}
