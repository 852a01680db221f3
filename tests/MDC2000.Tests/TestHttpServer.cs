// Small HTTP listener on 127.0.0.1 for the proxy tests: it plays the server, answering each request
// through the handler the test gives, and keeps what it received.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace MDC2000.Tests
{
    sealed class TestHttpServer : IDisposable
    {
        public sealed class Request { public string Method, Path, ApiKey, Authorization, Body; }

        readonly HttpListener _listener = new HttpListener();
        public ConcurrentQueue<Request> Requests { get; } = new ConcurrentQueue<Request>();
        public string Url { get; }

        public TestHttpServer(Func<Request, (int Status, string Body)> handler)
        {
            // Binding to port 0 lets the system pick a free loopback port; the probe is stopped so
            // the HttpListener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _listener.Prefixes.Add(Url + "/");
            _listener.Start();
            // Requests are served one at a time on a background task while the listener is open;
            // each is queued before the handler answers it.
            Task.Run(async () =>
            {
                while (_listener.IsListening)
                {
                    var c = await _listener.GetContextAsync();
                    // ApiKey is read from the api_key query parameter, and the whole body is read
                    // as text for the handler to match on.
                    var r = new Request { Method = c.Request.HttpMethod, Path = c.Request.Url.AbsolutePath, ApiKey = c.Request.QueryString["api_key"],
                        Authorization = c.Request.Headers["Authorization"], Body = new StreamReader(c.Request.InputStream).ReadToEnd() };
                    Requests.Enqueue(r);
                    var (status, body) = handler(r);
                    var bytes = Encoding.UTF8.GetBytes(body);
                    c.Response.StatusCode = status;
                    // Every response is labelled JSON, whatever the handler returns, including
                    // plain-text error bodies.
                    c.Response.ContentType = "application/json";
                    c.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    c.Response.Close();
                }
            });
        }

        public static async Task Until(Func<bool> condition)
        {
            // Checks the condition every 50 ms, up to 400 times (about 20 seconds), then checks it
            // once more and throws TimeoutException if it still fails.
            for (var i = 0; i < 400 && !condition(); i++) await Task.Delay(50);
            if (!condition()) throw new TimeoutException();
        }

        /// <summary>
        /// Closing the listener stops IsListening, so the serving loop ends.
        /// </summary>
        public void Dispose() => _listener.Close();
    }
}
