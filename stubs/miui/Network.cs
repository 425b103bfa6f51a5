// Stand-in for the host program (GIS application): its web requests. The stand-in is offline:
// every request fails without touching the network.
using System;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;

namespace TeltaTro.MiPro.micm
{
    public class CredentialManager
    {
        public static CredentialManager DefaultCredentialManager { get; } = new CredentialManager();

        /// <summary>
        /// Always fails: the stand-in is offline.
        /// </summary>
        public WebResponse MakeRequest(IntPtr owner, Uri uri, int connectTimeoutSeconds, int readTimeoutSeconds, bool interactive)
        {
            throw new WebException($"Offline: no request is sent to {uri}.", WebExceptionStatus.ConnectFailure);
        }
    }

    public static class JsonRequestFactory
    {
        /// <summary>
        /// Reads a JSON response body as <typeparamref name="T"/>.
        /// </summary>
        public static T GetJsonResponse<T>(WebResponse response, DataContractJsonSerializerSettings settings)
        {
            using (Stream stream = response.GetResponseStream())
            {
                return (T)new DataContractJsonSerializer(typeof(T), settings ?? new DataContractJsonSerializerSettings()).ReadObject(stream);
            }
        }
    }
}
