/*
 * Chooses whether a load may use cached data or must use the network.
 */
namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Data source to use when loading data.
    /// </summary>
    public enum DataSource
    {
        ReadCacheOrNetwork = 0,
        ReadNetworkOnly = 1,
    }
}
