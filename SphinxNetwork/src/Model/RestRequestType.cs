/*
 * Selects the HTTP method that RestImpl.Request uses for a request.
 */
namespace SphinxNetwork.Model
{
    public enum RestRequestType
    {
        Get,
        Post
    }
}
