/*
 * Builds HttpClient instances aimed at a server, each already carrying the shared request headers
 * from ServerHttpHeaders.
 */
using System;
using System.Net.Http;
using JetBrains.Annotations;

namespace ManicTime.Client.ServerCommunication
{
    public class ServerHttpClientFactory
    {
        [NotNull] private readonly ServerHttpHeaders _headers;

        public ServerHttpClientFactory([NotNull] ServerHttpHeaders headers)
        {
            _headers = headers;
        }

        public HttpClient CreateHttpClient(Uri serverUrl)
        {
            // Every call returns a new client, which the caller must dispose.
            var httpClient = new HttpClient { BaseAddress = serverUrl };
            _headers.AddTo(httpClient.DefaultRequestHeaders);
            return httpClient;
        }
    }
}
