namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Visibility we wish the event to have in the UI.
    /// </summary>
    public enum EventVisibility
    {
        /// <summary>
        /// Hidden visibility.  Please refer to Google Play Games Games services documentation for
        /// definition.
        /// </summary>
        Hidden = 1,
        /// <summary>
        /// Revealed visibility.  Please refer to Google Play Games Games services documentation for definition.
        /// </summary>
        Revealed = 2      
    }
}
