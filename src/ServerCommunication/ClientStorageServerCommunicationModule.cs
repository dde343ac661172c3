/*
 * Registers the server HTTP client factory, HTTP headers and test connection types with Autofac,
 * each as a single instance shared across the container.
 */
using Autofac;
using JetBrains.Annotations;

namespace ManicTime.Client.ServerCommunication
{
    [UsedImplicitly]
    public class ClientStorageServerCommunicationModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<ServerHttpClientFactory>().SingleInstance();
            builder.RegisterType<ServerHttpHeaders>().SingleInstance();
            builder.RegisterType<TestServerConnection>().SingleInstance();
        }
    }
}
