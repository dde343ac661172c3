/*
 * Tests converting a version 2 tag combination list to version 3. Also tests checking a server
 * over real HTTP against a local HttpListener that demands the JSON Accept header.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using ManicTime.Client.ServerCommunication;
using ManicTime.Client.ServerCommunication.V2.Resources;
using ManicTime.Client.Storage.ServerCommunication.V3.Resources;
using Xunit;

namespace Client.Tests
{
    public class ServerCommunicationTests
    {
        [Fact]
        public void ConvertsV2TagCombinationList()
        {
            var v2 = new TagCombinationListResource
            {
                TagCombinations = new[] { "Work, Meeting" },
                Links = new[] { new Link { Rel = "self", Href = "/tagcombinations" } }
            };

            var v3 = V3TagCombinationListResource.CreateFromV2TagCombinationResource(v2);

            // The same reference is expected: the conversion shares the tag array instead of
            // copying it.
            Assert.Same(v2.TagCombinations, v3.TagCombinations);
            var link = Assert.Single(v3.Links);
            Assert.Equal(("self", "/tagcombinations"), (link.Rel, link.Href));
            // A null version 2 resource is expected to convert to null.
            Assert.Null(V3TagCombinationListResource.CreateFromV2TagCombinationResource(null));
        }

        [Fact]
        public async Task TestServerConnectionTellsWhetherServerAnswers()
        {
            var builder = new ContainerBuilder();
            builder.RegisterModule<ClientStorageServerCommunicationModule>();
            using var container = builder.Build();
            var connection = container.Resolve<TestServerConnection>();
            // Resolving twice must give one instance, so the module is expected to register
            // TestServerConnection as a single instance.
            Assert.Same(connection, container.Resolve<TestServerConnection>());

            // Port 0 lets the system pick a free port. The listener is stopped at once so that
            // HttpListener can bind that port.
            var portListener = new TcpListener(IPAddress.Loopback, 0);
            portListener.Start();
            var serverUrl = new Uri($"http://127.0.0.1:{((IPEndPoint)portListener.LocalEndpoint).Port}/");
            portListener.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add(serverUrl.ToString());
            listener.Start();
            var answer = Task.Run(async () =>
            {
                var context = await listener.GetContextAsync();
                // The listener sends status 200 only when Accept is exactly application/json. A
                // true result therefore shows that the factory applied ServerHttpHeaders.
                context.Response.StatusCode = context.Request.Headers["Accept"] == "application/json" ? 200 : 406;
                context.Response.Close();
            });

            Assert.True(await connection.TestAsync(serverUrl, CancellationToken.None));
            await answer;
            listener.Close();
            // With the listener closed nothing answers, and the test expects false rather than an
            // exception.
            Assert.False(await connection.TestAsync(serverUrl, CancellationToken.None));
        }
    }
}
