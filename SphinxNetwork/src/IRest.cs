/*
 * Public contract for sending a request and parsing its reply into a given type, or downloading
 * the response as a stream.
 */
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace SphinxNetwork
{
    /// <summary>
    /// 提供所有Rest接口共有的最基本的操作
    /// </summary>
    public interface IRest
    {
        Task<T> Request<T>(Model.RestRequestContent request) where T : class;

        Task<Stream> Download(Model.RestRequestContent request);
    }
}
