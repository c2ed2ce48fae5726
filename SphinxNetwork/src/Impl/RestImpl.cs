/*
 * Turns a request description into a GET or POST call through an IRestCommon instance and converts
 * the returned text into the caller's type, either as the raw string or by JSON deserialization.
 * For GET and download calls, GenerateGetUrl appends the parameters as a query string, while POST
 * passes them to the transport as a separate dictionary. The IRestCommon is created in the
 * constructor with a 20-second timeout and is reused by every call on the same instance.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace SphinxNetwork.Impl
{
    public class RestImpl : IRest
    {
        private IRestCommon restCommon;
        WebClient wc = new WebClient();

        public RestImpl()
        {
            restCommon = new RestCommonImpl();
            restCommon.TimeOut = new TimeSpan(0, 0, 20);
        }


        /// <summary>
        /// Any Type other than Get is sent as a POST, and both paths end in ParseResult.
        /// </summary>
        public async Task<T> Request<T>(Model.RestRequestContent request) where T : class
        {
            if (request.Type == Model.RestRequestType.Get)
            {
                return await GetMessage<T>(request.Url, request.ParamDic);
            }
            else
            {
                return await PostMessage<T>(request.Url, request.ParamDic);
            }
        }

        /// <summary>
        /// Request.Type is not read here, so the parameters always go into the query string.
        /// </summary>
        public async Task<Stream> Download(Model.RestRequestContent request)
        {
            string url = GenerateGetUrl(request.Url, request.ParamDic);

            return await restCommon.Download(url);
        }

        public async Task<T> GetMessage<T>(string template, IDictionary<string, string> paramDic = null) where T : class
        {
            string url = GenerateGetUrl(template, paramDic);
            var httpsResponse = await restCommon.Get(url);
            return ParseResult<T>(httpsResponse);
        }


        /// <summary>
        /// A null paramDic still posts an empty dictionary, never null.
        /// </summary>
        public async Task<T> PostMessage<T>(string url, IDictionary<string, string> paramDic = null) where T : class
        {
            IDictionary<string, string> requestParam = new Dictionary<string, string>();
            if (paramDic != null)
            {
                foreach (var kv in paramDic)
                {
                    // A null value is posted as an empty field, and a duplicate key cannot occur
                    // because the source is already a dictionary.
                    requestParam.Add(kv.Key, kv.Value);
                }
            }
            var httpsResponse = await restCommon.Post(url, requestParam);
            return ParseResult<T>(httpsResponse);
        }

        /// <summary>
        /// Asking for string skips deserialization and returns the response body unchanged.
        /// </summary>
        private T ParseResult<T>(string json) where T : class
        {
			Debug.WriteLine("ParseResult:" + json);
			if (typeof(T) == typeof(string)) return json as T;

            try
            {
                // Only JsonReaderException is wrapped, together with the raw JSON, while other
                // Json.NET exceptions propagate as thrown.
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (JsonReaderException ex)
            {
                // object not match
                throw new CustomExceptions.ParseJsonException(ex.Message, json, ex);
            }
        }

        // 生成简易GET url；
        private string GenerateGetUrl(string url, IDictionary<string, string> paramDic = null)
        {
            // Without parameters the url is returned as is, so a trailing question mark is
            // accepted only in this case.
            if (paramDic == null)
            {
                return url;
            }
            else
            {
                // Keys and values are URL-encoded and joined, e.g. {a:1, b:"x&y"} gives
                // "url?a=1&b=x%26y".
                string result = string.Empty;
                foreach (var kv in paramDic)
                {
                    result += WebUtility.UrlEncode(kv.Key) + "=" + WebUtility.UrlEncode(kv.Value) + "&";
                }
                // Removes the separator left after the last pair.
                result = result.TrimEnd('&');
                // A url that already ends with "?" is refused; an empty dictionary yields "url?".
                if (url.EndsWith("?"))
                    throw new ArgumentException("有参Get url末尾不需加问号");
                else
                    return url + "?" + result;
            }
        }
    }
}
