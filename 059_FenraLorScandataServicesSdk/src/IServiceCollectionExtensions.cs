using Microsoft.Extensions.DependencyInjection;
using System;


namespace FenraLor.ScandataServices.Sdk
{
    /// <summary>
    /// Registration helpers for the SDK client.
    /// </summary>
    public static class IServiceCollectionExtensions
    {
        /// <summary>
        /// Adds a configured <see cref="IClient" /> to the dependency injection.
        /// </summary>
        public static void AddScandataServicesSdkClients(this IServiceCollection services, Action<ClientOptions> configureOptions)
        {
            // The options are bound through IOptions, and the delegate runs when the options are
            // first resolved.
            services.Configure(configureOptions);
            // One client is shared by the whole container, so it has to be usable from many
            // threads at once.
            services.AddSingleton<IClient, Client>();
        }
    }
}
