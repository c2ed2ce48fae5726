/*
 * Internal transport that RestImpl uses for raw GET and POST calls returning response text, for
 * download streams, and with a settable timeout.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace SphinxNetwork
{
    /// <summary>
    /// 真正的Rest请求主体
    /// </summary>
    internal interface IRestCommon
    {
        System.TimeSpan TimeOut { get; set; }
        Task<string> Get(string url);

        Task<string> Post(string url, IDictionary<string, string> requestParam);

		Task<Stream> Download(string url);
    }
}
