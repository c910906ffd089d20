// Stand-in for the Unity engine's web requests: http(s) through HttpClient, file:// from disk. The
// request completes inside SendWebRequest; yielding its operation waits one frame.
using System;
using System.IO;
using System.Net.Http;

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        public byte[] data { get; internal set; }
    }

    public class UnityWebRequestAsyncOperation : YieldInstruction
    {
        internal override bool KeepWaiting(float deltaTime) => false;
    }

    public class UnityWebRequest
    {
        static readonly HttpClient http = new HttpClient();

        public string url;
        public string error;
        public DownloadHandler downloadHandler = new DownloadHandler();

        public static UnityWebRequest Get(string uri) => new UnityWebRequest { url = uri };

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            try
            {
                Uri uri = new Uri(url);
                downloadHandler.data = uri.IsFile ? File.ReadAllBytes(uri.LocalPath) : http.GetByteArrayAsync(uri).Result;
            }
            catch (Exception e)
            {
                error = e.GetBaseException().Message;
            }
            return new UnityWebRequestAsyncOperation();
        }
    }
}
