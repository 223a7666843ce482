/*
 * Selects whether reads may use cached data or must go to the network.
 */
namespace GooglePlayGames.BasicApi {
    public enum DataSource
    {
        ReadCacheOrNetwork,
        ReadNetworkOnly
    }
}
