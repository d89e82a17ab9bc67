/*
 * Cache fetch callbacks: a freshness flag, the data, optionally the request token.
 */
namespace Talrolio.Native.Caching
{
    public delegate void FetchedDelegate<T>(bool isFreshData, T foundData);
    public delegate void FetchedRequestDelegate<T>(RequestToken requestToken, bool isFreshData, T foundData);

}
