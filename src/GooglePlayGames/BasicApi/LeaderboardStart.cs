/*
 * Chooses whether leaderboard results start at the top scores or around the player.
 */
namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Where to start returning leaderboard results from.
    /// </summary>
    public enum LeaderboardStart
    {
        TopScores = 1,
        PlayerCentered = 2
    }
}
