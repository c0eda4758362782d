using System;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Brimeto.ExternalService.Core;
using Brimeto.ExternalService.Core.Activity;
using Brimeto.ExternalService.Core.Messaging;
using Brimeto.ExternalService.Messaging;

namespace Brimeto.ExternalService.Worker
{
    /// <summary>Start of the worker: builds <see cref="ExecutionRunnerService"/> from its classes and runs it until stopped.</summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // appsettings.json is required and is read from the program's own folder, not the
            // working directory. Command line values are added last, so they override the file.
            var configuration = new ConfigurationBuilder()
                .SetBasePath(AppDomain.CurrentDomain.BaseDirectory)
                .AddJsonFile("appsettings.json")
                .AddCommandLine(args)
                .Build();

            // Run blocks until the console lifetime ends the host, so the logger factory is
            // disposed only after the service has stopped.
            using (var loggerFactory = LoggerFactory.Create(b => b.AddConfiguration(configuration.GetSection("Logging")).AddConsole()))
            {
                // the activity runners this code has: none of its activities has one yet
                var service = CreateService(configuration, loggerFactory, new List<IActivityRunner>());

                new HostBuilder()
                    .ConfigureServices(services => services.AddSingleton<IHostedService>(service))
                    .UseConsoleLifetime()
                    .Build()
                    .Run();
            }
        }

        public static ExecutionRunnerService CreateService(IConfiguration configuration, ILoggerFactory loggerFactory, List<IActivityRunner> activities)
        {
            // One messaging service, on the ExternalService SQLite connection string, is shared by
            // every execution context that the factory makes.
            var messagingService = new MessagingService(options => options.UseSqlite(configuration.GetConnectionString("ExternalService")));
            var contextFactory = new Factory<IExecutionContext>(() => new ExecutionContext(
                loggerFactory.CreateLogger<ExecutionContext>(), configuration, new Factory<IMessage>(() => new ActivityMessage()), messagingService));

            return new ExecutionRunnerService(loggerFactory, configuration, activities, contextFactory);
        }
    }
}
