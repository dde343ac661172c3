/*
 * Wires the client's modules, the settings, two sample timelines and the startup service into an
 * Autofac container, then runs them once from the console. It first tests the server at the URL
 * given as the first argument. It then starts the service, sets the remaining arguments as replica
 * keys and stops the service. Finally it prints each timeline's role.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using ManicTime.Client.ServerCommunication;
using ManicTime.Client.Synchronization;
using Oblatix.ManicTime.Shared.AppSettings;
using Oblatix.ManicTime.Shared.StartupServices;
using Shared.Storage.Timelines;

namespace Example
{
    /// <summary>
    /// Plays the host program's part: builds the container and starts the startup service.
    /// Arguments: the server's URL, then the keys of the timelines whose master copy is on the server.
    /// </summary>
    public static class Program
    {
        public static async Task Main(string[] args)
        {
            var builder = new ContainerBuilder();
            builder.RegisterAssemblyModules(typeof(ClientStorageServerCommunicationModule).Assembly);
            builder.RegisterType<GlobalAppSettings>().SingleInstance();
            builder.RegisterInstance(new Timeline { TimelineKey = "ComputerUsage" });
            builder.RegisterInstance(new Timeline { TimelineKey = "Tags" });
            builder.RegisterType<TimelineMasterAndReplicaChanger>();
            builder.RegisterType<TimelineMasterAndReplicaChangeService>().As<IStartupService>();

            using (var container = builder.Build())
            {
                // args[0] is read without a check, so this throws when no argument is given.
                // TestServerConnection is not registered in this file, so it comes from the
                // assembly modules.
                var answers = await container.Resolve<TestServerConnection>().TestAsync(new Uri(args[0]), CancellationToken.None);
                Console.WriteLine("Server answers: " + answers);

                var service = container.Resolve<IStartupService>();
                await service.StartAsync(CancellationToken.None);
                // With the arguments being a URL and then Tags, the keys become just Tags; with
                // the URL alone they become an empty array.
                container.Resolve<GlobalAppSettings>().ReplicaTimelineKeys = args.Skip(1).ToArray();
                await service.StopAsync(CancellationToken.None);

                foreach (var timeline in container.Resolve<IEnumerable<Timeline>>())
                {
                    Console.WriteLine(timeline.TimelineKey + ": " + (timeline.IsReplica ? "replica" : "master"));
                }
            }
        }
    }
}
