/*
 * Runs RestClientManager against a LoopbackServer that echoes each request's method, content type,
 * query and body as JSON, so each test can see how a RestRequestContent went out on the wire. GET
 * and download parameters are expected in the query string, and POST parameters in a URL-encoded
 * form body. A reply that is not JSON must raise ParseJsonException carrying the text. A URL
 * ending in '?' with parameters must be refused. xUnit builds a new instance, and so a new server,
 * for each test, and calls Dispose after it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using SphinxNetwork;
using SphinxNetwork.CustomExceptions;
using SphinxNetwork.Model;
using Xunit;

namespace BackEnd.Tests
{
    public class RestClientTests : IDisposable
    {
        /// <summary>
        /// The shape of the server's JSON reply. The tests deserialize that reply back into this
        /// class by field name.
        /// </summary>
        public class Echo
        {
            public string Method;
            public string ContentType;
            /// <summary>
            /// The raw query without its leading '?', still percent-encoded.
            /// </summary>
            public string Query;
            public string Body;
        }

        // Echoes each request as JSON; the path /bad answers text that is not JSON.
        private readonly LoopbackServer server = new LoopbackServer((request, body) =>
            request.Url.AbsolutePath == "/bad"
                ? (200, "<html>oops</html>")
                : (200, JsonConvert.SerializeObject(new Echo
                {
                    Method = request.HttpMethod,
                    ContentType = request.ContentType,
                    Query = request.Url.Query.TrimStart('?'),
                    Body = body
                })));

        public void Dispose()
        {
            server.Dispose();
        }

        private static Dictionary<string, string> Params()
        {
            // A fresh dictionary on each call, expected in the query as a=1&b=2, in insertion
            // order.
            return new Dictionary<string, string> { { "a", "1" }, { "b", "2" } };
        }

        [Fact]
        public async Task Get_SendsParamsAsQuery_AndParsesJsonOrReturnsText()
        {
            var request = new RestRequestContent { Type = RestRequestType.Get, Url = server.Url + "get", ParamDic = Params() };

            var echo = await RestClientManager.Instance.Request<Echo>(request);
            Assert.Equal("GET", echo.Method);
            Assert.Equal("a=1&b=2", echo.Query);

            // Asking for string returns the reply text unparsed, so the test parses it itself.
            var text = await RestClientManager.Instance.Request<string>(request);
            Assert.Equal("a=1&b=2", JsonConvert.DeserializeObject<Echo>(text).Query);

            // Keys and values are URL-encoded, so "&", "=", "#" and spaces stay inside the value.
            request.ParamDic = new Dictionary<string, string> { { "note", "a&b=c d#e" } };
            echo = await RestClientManager.Instance.Request<Echo>(request);
            // The echoed query is still percent-encoded, and ParseQueryString decodes it back to
            // the original value.
            Assert.Equal("a&b=c d#e", HttpUtility.ParseQueryString(echo.Query)["note"]);
        }

        [Fact]
        public async Task Post_SendsParamsAsForm_AndNullAsEmptyForm()
        {
            var request = new RestRequestContent
            {
                Type = RestRequestType.Post,
                Url = server.Url + "post",
                ParamDic = new Dictionary<string, string> { { "name", "张三" }, { "note", "a&b=c" } }
            };

            var echo = await RestClientManager.Instance.Request<Echo>(request);
            Assert.Equal("POST", echo.Method);
            // StartsWith, because a charset parameter may follow the media type.
            Assert.StartsWith("application/x-www-form-urlencoded", echo.ContentType);
            var form = HttpUtility.ParseQueryString(echo.Body);
            // The non-ASCII value travels percent-encoded as UTF-8 and is decoded here.
            Assert.Equal("张三", form["name"]);
            Assert.Equal("a&b=c", form["note"]);

            // A null ParamDic must still send a POST, with an empty body rather than an error.
            request.ParamDic = null;
            echo = await RestClientManager.Instance.Request<Echo>(request);
            Assert.Equal("POST", echo.Method);
            Assert.Equal("", echo.Body);
        }

        [Fact]
        public async Task Download_ReturnsReplyBody_WithParamsInQuery()
        {
            // Type is left unset, yet the reply must show a GET with the parameters in its query.
            var request = new RestRequestContent { Url = server.Url + "file", ParamDic = Params() };

            // The caller owns the returned stream and disposes it.
            using (var stream = await RestClientManager.Instance.Download(request))
            {
                var echo = JsonConvert.DeserializeObject<Echo>(new StreamReader(stream).ReadToEnd());
                Assert.Equal("GET", echo.Method);
                Assert.Equal("a=1&b=2", echo.Query);
            }
        }

        [Fact]
        public async Task Request_RaisesParseJsonException_ForReplyThatIsNotJson()
        {
            var request = new RestRequestContent { Type = RestRequestType.Get, Url = server.Url + "bad" };

            // ThrowsAsync demands exactly ParseJsonException, and the exception's Json must hold
            // the reply as sent.
            var exception = await Assert.ThrowsAsync<ParseJsonException>(() => RestClientManager.Instance.Request<Echo>(request));
            Assert.Equal("<html>oops</html>", exception.Json);
        }

        [Fact]
        public async Task Get_RefusesUrlEndingWithQuestionMark_WhenParamsGiven()
        {
            // A URL already ending in '?' combined with parameters must fail with
            // ArgumentException.
            var request = new RestRequestContent { Type = RestRequestType.Get, Url = server.Url + "get?", ParamDic = Params() };

            await Assert.ThrowsAsync<ArgumentException>(() => RestClientManager.Instance.Request<string>(request));
        }
    }
}
