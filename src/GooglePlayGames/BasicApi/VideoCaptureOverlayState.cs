namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Overlay UI states for video capture.
    /// </summary>
    public enum VideoCaptureOverlayState
    {
        /// <summary>
        /// Unknown capture state for the overlay.
        /// </summary>
        Unknown = -1,
        /// <summary>
        /// Capture overlay UI is shown.
        /// </summary>
        Shown = 1,
        /// <summary>
        /// Capture has started (recording).
        /// </summary>
        Started = 2,
        /// <summary>
        /// Capture has stopped.
        /// </summary>
        Stopped = 3,
        /// <summary>
        /// Capture overlay UI has been dismissed and the user should never see this unless
        /// the video overlay is resumed.
        /// </summary>
        Dismissed = 4
    }
}
