/*
 * Declares the two read modes callers choose between: ReadCacheOrNetwork and ReadNetworkOnly.
 */
namespace GooglePlayGames.BasicApi
{
    public enum DataSource
    {
        ReadCacheOrNetwork,
        ReadNetworkOnly,
    }
}
