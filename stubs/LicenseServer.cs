// Stand-in for the licence server, which can't be had here. It always refuses: every request gets
// 403 and a plain refusal text that is not JSON. It listens on 127.0.0.1 at a free port; tests
// start it and point AppSettings.LicenseServerUrl at Url.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace MeetGuard.Stubs
{
    public sealed class LicenseServer : IDisposable
    {
        public const string RefusalText = "Refused: this stand-in licence server grants nothing.";

        private readonly HttpListener _listener = new HttpListener();

        public LicenseServer()
        {
            Url = "http://127.0.0.1:" + FreePort() + "/";
            _listener.Prefixes.Add(Url);
            _listener.Start();
            _listener.BeginGetContext(OnRequest, null);
        }

        public string Url { get; }

        public void Dispose()
        {
            _listener.Close();
        }

        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private void OnRequest(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = _listener.EndGetContext(result);
                _listener.BeginGetContext(OnRequest, null);
            }
            catch (Exception ex) when (ex is HttpListenerException || ex is ObjectDisposedException)
            {
                return;
            }
            byte[] body = Encoding.UTF8.GetBytes(RefusalText);
            context.Response.StatusCode = 403;
            context.Response.ContentType = "text/plain; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
