using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace SphinxNetwork.Impl
{
    /// <summary>
    /// Rest请求主体：每个实例一个HttpClient，TimeOut限定每次请求
    /// </summary>
    internal class RestCommonImpl : IRestCommon
    {
        private readonly HttpClient client = new HttpClient();

        public TimeSpan TimeOut
        {
            get { return client.Timeout; }
            set { client.Timeout = value; }
        }

        /// <summary>
        /// A reply whose status is not a success throws HttpRequestException.
        /// </summary>
        public Task<string> Get(string url)
        {
            return client.GetStringAsync(url);
        }

        /// <summary>
        /// Sends the dictionary as an HTML form (application/x-www-form-urlencoded).
        /// </summary>
        public async Task<string> Post(string url, IDictionary<string, string> requestParam)
        {
            var response = await client.PostAsync(url, new FormUrlEncodedContent(requestParam));
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsStringAsync();
        }

        public Task<Stream> Download(string url)
        {
            return client.GetStreamAsync(url);
        }
    }
}
