/*
 * Checks whether a server answers by sending one GET to its URL. The GET goes through a client
 * from ServerHttpClientFactory, so it carries the shared headers.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using JetBrains.Annotations;

namespace ManicTime.Client.ServerCommunication
{
    public class TestServerConnection
    {
        [NotNull] private readonly ServerHttpClientFactory _httpClientFactory;

        public TestServerConnection([NotNull] ServerHttpClientFactory httpClientFactory)
        {
            _httpClientFactory = httpClientFactory;
        }

        /// <summary>
        /// True when the server answers with a success status; false on an error status or when
        /// it can't be reached.
        /// </summary>
        public async Task<bool> TestAsync(Uri serverUrl, CancellationToken cancellationToken)
        {
            using (var httpClient = _httpClientFactory.CreateHttpClient(serverUrl))
            {
                try
                {
                    using (var response = await httpClient.GetAsync(serverUrl, cancellationToken).ConfigureAwait(false))
                    {
                        // A 404 or 500 answer returns false here without any exception being
                        // thrown.
                        return response.IsSuccessStatusCode;
                    }
                }
                catch (HttpRequestException)
                {
                    // Only HttpRequestException is caught, so cancellation through the token and
                    // timeouts still propagate to the caller.
                    return false;
                }
            }
        }
    }
}
