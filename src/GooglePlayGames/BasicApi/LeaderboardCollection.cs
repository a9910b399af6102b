/*
 * Chooses which leaderboard collection to query, public or social, numbered from 1.
 */
namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Leaderboard collection.
    /// </summary>
    public enum LeaderboardCollection
    {
        Public = 1,
        Social = 2
    }
}
