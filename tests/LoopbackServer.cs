/*
 * Serves HTTP on the loopback interface for tests. The constructor finds a free port, starts an
 * HttpListener on it, and runs a background loop. For each request, the loop reads the body, asks
 * handle for a status and reply, and writes the reply back as UTF-8. Requests are answered one at
 * a time, in arrival order. Dispose closes the listener, which ends the loop.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace BackEnd.Tests
{
    /// <summary>
    /// An HttpListener on 127.0.0.1 at a free port; handle gives each request's status and reply
    /// from the request and its body.
    /// </summary>
    public sealed class LoopbackServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();

        public LoopbackServer(Func<HttpListenerRequest, string, (int status, string reply)> handle)
        {
            // Port 0 lets the system choose a free port. The probe is stopped so that the
            // HttpListener can bind that port under the prefix.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
            probe.Stop();
            listener.Prefixes.Add(Url);
            listener.Start();
            Task.Run(async () =>
            {
                while (true)
                {
                    HttpListenerContext context;
                    // This throws once Dispose closes the listener, and the task then returns.
                    try { context = await listener.GetContextAsync(); }
                    catch (Exception) { return; }
                    // The whole body is read before handle runs, so handle gets it as a finished
                    // string.
                    string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    var (status, reply) = handle(context.Request, body);
                    byte[] bytes = Encoding.UTF8.GetBytes(reply);
                    context.Response.StatusCode = status;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    // Closing sends the response, so the client's call completes.
                    context.Response.Close();
                }
            });
        }

        /// <summary>
        /// The server's root, ending with "/".
        /// </summary>
        public string Url { get; }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
