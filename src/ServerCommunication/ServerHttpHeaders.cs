using System.Net.Http.Headers;
using JetBrains.Annotations;

namespace ManicTime.Client.ServerCommunication
{
    public class ServerHttpHeaders
    {
        /// <summary>
        /// Adds the headers that every request to the server carries.
        /// </summary>
        public void AddTo([NotNull] HttpRequestHeaders headers)
        {
            headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }
    }
}
