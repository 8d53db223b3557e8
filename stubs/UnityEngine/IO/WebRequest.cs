// Stand-in for UnityEngine.Networking's UnityWebRequest, its async operation, download/upload handlers, and WWWForm: real reads from disk or HTTP.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    // A file (file://, jar:file:// or a plain path) is read at once, in chunks; http(s) runs on a worker task.
    // The worker only queues bytes: handlers get them on the main thread, at the start of each frame (Host.Step).
    public class UnityWebRequest : IDisposable
    {
        static readonly HttpClient client = new HttpClient();
        internal static readonly List<UnityWebRequest> live = new List<UnityWebRequest>();
        readonly Dictionary<string, string> headers = new Dictionary<string, string>();
        readonly ConcurrentQueue<byte[]> chunks = new ConcurrentQueue<byte[]>();
        readonly CancellationTokenSource cancel = new CancellationTokenSource();
        volatile bool ended, netError;
        volatile int length = -1;
        volatile string failure;
        bool started, finished, lengthSent;
        long code;

        public UnityWebRequest(string url) : this(url, "GET")
        {
        }

        public UnityWebRequest(string url, string method)
        {
            this.url = url;
            this.method = method;
        }

        public string url { get; set; }
        public string method { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }
        /// <summary>
        /// This value is stored and nothing reads it, so it has no effect on how a request is sent.
        /// </summary>
        public bool chunkedTransfer { get; set; }
        public bool disposeDownloadHandlerOnDispose { get; set; } = true;
        public long responseCode => code;
        public bool isDone => finished;
        public bool isError => netError;
        public string error => failure;

        public static UnityWebRequest Get(string url) => new UnityWebRequest(url) { downloadHandler = new DownloadHandlerBuffer() };

        public static UnityWebRequest Post(string url, WWWForm form) => new UnityWebRequest(url, "POST")
        {
            downloadHandler = new DownloadHandlerBuffer(),
            uploadHandler = new UploadHandlerRaw(form.data) { contentType = "application/x-www-form-urlencoded" },
        };

        public static UnityWebRequest GetAudioClip(string url, AudioType audioType) =>
            new UnityWebRequest(url) { downloadHandler = new DownloadHandlerAudioClip(url, audioType) };

        public void SetRequestHeader(string name, string value) => headers[name] = value;

        public UnityWebRequestAsyncOperation Send()
        {
            // A second call starts nothing and returns a new operation over the same request,
            // while Unity throws when a request is sent twice.
            if (!started)
            {
                started = true;
                live.Add(this);
                string path = LocalPath(url);
                if (path == null)
                {
                    Task.Run(Fetch);
                }
                else if (File.Exists(path))
                {
                    ReadFile(path);
                }
                else
                {
                    Fail("Cannot open file: " + path);
                }
            }
            return new UnityWebRequestAsyncOperation(this);
        }

        // "jar:file://<apk>!/<path>" is read as the plain file "<apk>!<path>": the same folder as ResourceManager.BasePathURL
        // (dataPath + "!assets/"), which Initialize.StreamingAssetsPath ("jar:file://" + dataPath + "!/assets/") addresses.
        static string LocalPath(string url)
        {
            if (url.StartsWith("jar:file://"))
            {
                return url.Substring(11).Replace("!/", "!");
            }
            if (url.StartsWith("file://"))
            {
                return url.Substring(7);
            }
            return url.Contains("://") ? null : url;
        }

        // A "Range: bytes=N-" header starts the read at N, as a server's partial answer (206) does.
        void ReadFile(string path)
        {
            using (FileStream fs = File.OpenRead(path))
            {
                code = 200;
                if (headers.TryGetValue("Range", out string range) && range.StartsWith("bytes=") && range.EndsWith("-"))
                {
                    fs.Position = long.Parse(range.Substring(6, range.Length - 7));
                    code = 206;
                }
                length = (int)(fs.Length - fs.Position);
                var buf = new byte[64 * 1024];
                int n;
                while ((n = fs.Read(buf, 0, buf.Length)) > 0)
                {
                    chunks.Enqueue(buf.AsSpan(0, n).ToArray());
                }
            }
            ended = true;
        }

        async Task Fetch()
        {
            try
            {
                var msg = new HttpRequestMessage(new HttpMethod(method), url);
                if (uploadHandler != null)
                {
                    msg.Content = new ByteArrayContent(uploadHandler.data);
                    msg.Content.Headers.TryAddWithoutValidation("Content-Type", uploadHandler.contentType);
                }
                foreach (var h in headers)
                {
                    if (!msg.Headers.TryAddWithoutValidation(h.Key, h.Value))
                    {
                        msg.Content?.Headers.Remove(h.Key);
                        msg.Content?.Headers.TryAddWithoutValidation(h.Key, h.Value);
                    }
                }
                using (HttpResponseMessage res = await client.SendAsync(msg, HttpCompletionOption.ResponseHeadersRead, cancel.Token))
                {
                    code = (long)res.StatusCode;
                    if (!res.IsSuccessStatusCode)
                    {
                        failure = "HTTP/1.1 " + code + " " + res.ReasonPhrase;
                    }
                    length = (int)(res.Content.Headers.ContentLength ?? -1);
                    Stream s = await res.Content.ReadAsStreamAsync(cancel.Token);
                    var buf = new byte[64 * 1024];
                    int n;
                    while ((n = await s.ReadAsync(buf, cancel.Token)) > 0)
                    {
                        chunks.Enqueue(buf.AsSpan(0, n).ToArray());
                    }
                }
                ended = true;
            }
            catch (Exception e)
            {
                Fail(cancel.IsCancellationRequested ? "Request aborted" : e.Message);
            }
        }

        void Fail(string message)
        {
            failure = message;
            netError = true;
            ended = true;
        }

        internal static void PumpAll()
        {
            foreach (UnityWebRequest r in live.ToArray())
            {
                try
                {
                    r.Pump();
                }
                catch (Exception e)
                {
                    Host.Report(e);
                }
            }
            live.RemoveAll(r => r.finished);
        }

        // Hands queued bytes to the download handler; the request is done once the worker has ended and all bytes are handed on.
        void Pump()
        {
            if (finished)
            {
                return;
            }
            bool end = ended;
            while (chunks.TryDequeue(out byte[] c))
            {
                if (!lengthSent && length >= 0)
                {
                    lengthSent = true;
                    downloadHandler?.ReceiveContentLength(length);
                }
                if (downloadHandler != null && !downloadHandler.Receive(c))
                {
                    Abort();
                    return;
                }
            }
            if (end)
            {
                finished = true;
                if (!netError)
                {
                    downloadHandler?.CompleteContent();
                }
            }
        }

        public void Abort()
        {
            if (!finished)
            {
                cancel.Cancel();
                Fail("Request aborted");
                finished = true;
            }
        }

        public void Dispose()
        {
            cancel.Cancel();
            if (disposeDownloadHandlerOnDispose)
            {
                downloadHandler?.Dispose();
            }
        }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        readonly UnityWebRequest webRequest;

        internal UnityWebRequestAsyncOperation(UnityWebRequest request)
        {
            webRequest = request;
        }

        public override bool isDone => webRequest.isDone;
    }

    // The base of the handlers; a DownloadHandlerScript subclass overrides the protected hooks.
    public class DownloadHandler : IDisposable
    {
        public byte[] data => GetData();
        public string text => GetData() == null ? null : Encoding.UTF8.GetString(GetData());

        protected virtual byte[] GetData() => null;

        protected virtual bool ReceiveData(byte[] data, int dataLength) => true;
        protected internal virtual void ReceiveContentLength(int contentLength) { }
        protected internal virtual void CompleteContent() { }

        internal bool Receive(byte[] chunk) => ReceiveData(chunk, chunk.Length);

        /// <summary>
        /// This frees nothing, while Unity's Dispose releases the handler's native buffer.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class DownloadHandlerBuffer : DownloadHandler
    {
        readonly MemoryStream received = new MemoryStream();

        protected override bool ReceiveData(byte[] data, int dataLength)
        {
            received.Write(data, 0, dataLength);
            return true;
        }

        protected override byte[] GetData() => received.ToArray();
    }

    public class DownloadHandlerTexture : DownloadHandlerBuffer
    {
        /// <summary>
        /// The readable flag is ignored.
        /// </summary>
        public DownloadHandlerTexture(bool readable)
        {
        }

        // Nothing is decoded: the texture keeps the received image bytes.
        public Texture2D texture => AssetFactory.Texture(data);
    }

    public class DownloadHandlerAudioClip : DownloadHandlerBuffer
    {
        readonly string url;

        /// <summary>
        /// The audio type is ignored, and the received bytes are never decoded into sound.
        /// </summary>
        public DownloadHandlerAudioClip(string url, AudioType audioType)
        {
            this.url = url;
        }

        // A blank clip named after the file; nothing is decoded.
        public static AudioClip GetContent(UnityWebRequest www) =>
            new AudioClip { name = Path.GetFileNameWithoutExtension(((DownloadHandlerAudioClip)www.downloadHandler).url) };
    }

    public class DownloadHandlerScript : DownloadHandler
    {
    }

    public class UploadHandler
    {
        internal byte[] data;
        public string contentType { get; set; }
    }

    public class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data)
        {
            this.data = data;
        }
    }
}

namespace UnityEngine
{
    public class WWWForm
    {
        readonly StringBuilder body = new StringBuilder();

        public void AddField(string fieldName, string value)
        {
            body.Append(body.Length > 0 ? "&" : "").Append(Uri.EscapeDataString(fieldName)).Append('=').Append(Uri.EscapeDataString(value));
        }

        public byte[] data => Encoding.UTF8.GetBytes(body.ToString());
    }

    // A GET through UnityWebRequest: after a failure (transport or HTTP status) error is set and bytes is empty.
    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly Networking.UnityWebRequest request;

        public WWW(string url)
        {
            request = Networking.UnityWebRequest.Get(url);
            request.Send();
        }

        public bool isDone => request.isDone;
        public string error => request.error;
        public byte[] bytes => isDone && error == null ? request.downloadHandler.data : new byte[0];
        public string text => Encoding.UTF8.GetString(bytes);
        public override bool keepWaiting => !isDone;
        public void Dispose() => request.Dispose();
    }
}
