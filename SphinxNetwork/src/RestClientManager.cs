/*
 * Each read of Instance returns a new RestImpl rather than a shared one.
 */
using SphinxNetwork.Impl;
using System.Net.Http;

namespace SphinxNetwork
{
    public class RestClientManager
    {
        public static IRest Instance
        {
            get { return new RestImpl(); }
        }
    }
}
