/*
 * Serves HTTP on a loopback port found by briefly opening a TcpListener on port 0, from one
 * background thread. Each request body is read as UTF-8 and added to Requests before the handler's
 * answer is written, so a test can inspect what was sent. Dispose closes the listener, which ends
 * the serving loop.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace AlnoZa.Tests
{
    /// <summary>
    /// A web server on a free loopback port that answers each request with the handler's
    /// (status, content type, body).
    /// </summary>
    public sealed class LoopbackHttp : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        public readonly string BaseUrl;
        public readonly System.Collections.Generic.List<string> Requests = new System.Collections.Generic.List<string>();

        public LoopbackHttp(Func<HttpListenerRequest, Tuple<int, string, byte[]>> handler)
        {
            // Port 0 yields a free port, which is released at once so HttpListener can bind it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BaseUrl = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        HttpListenerContext context = listener.GetContext();
                        // Additions take the list's lock because tests read the list from their
                        // own threads.
                        lock (Requests)
                        {
                            Requests.Add(new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd());
                        }
                        // The body is read before the handler runs, so the handler can rely on the
                        // URL and headers but gets an input stream that has already been read.
                        Tuple<int, string, byte[]> answer = handler(context.Request);
                        context.Response.StatusCode = answer.Item1;
                        context.Response.ContentType = answer.Item2;
                        context.Response.OutputStream.Write(answer.Item3, 0, answer.Item3.Length);
                        context.Response.Close();
                    }
                    catch (Exception)
                    {
                        // Closing the listener makes GetContext throw, and that ends the thread.
                        // Any other failure ends it as well.
                        return;
                    }
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            // Closing stops the listener, so IsListening turns false and the serving thread leaves
            // its loop.
            listener.Close();
        }
    }
}
