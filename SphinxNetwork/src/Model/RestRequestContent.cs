/*
 * Carries one request's method, URL and parameter dictionary as plain properties for RestImpl,
 * where a null ParamDic leaves the URL without a query string.
 */
using System;
using System.Collections.Generic;

namespace SphinxNetwork.Model
{
    public class RestRequestContent
    {
        private RestRequestType _type;
        private string _url;
        private IDictionary<string, string> _paramDic;

        public RestRequestContent()
        {
        }

        public RestRequestType Type { get => _type; set => _type = value; }
        public string Url { get => _url; set => _url = value; }
        public IDictionary<string, string> ParamDic { get => _paramDic; set => _paramDic = value; }
    }
}
