/*
 * Registers the SDK command infrastructure with an Autofac ContainerBuilder: the command factory,
 * the command and licensed-command resolvers, the scanner configuration, the execute processor and
 * the scanner. Each registration is shared within a lifetime scope tagged "CoSelenium". Resolving
 * one of them where no scope with that tag is open fails in Autofac.
 */
using System.Collections.Generic;
using Autofac;
using Brimeto.Sdk.Core.Interfaces;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
    [DependencyInjector()]
    [System.Runtime.InteropServices.GuidAttribute( "6ED9A226-8406-4170-882D-0B1F5228FE7F" )]
    public class DependencyInjector : IDependencyInjector
    {
        /// <inheritdoc /> 
        public void Inject( ContainerBuilder containerBuilder, IProductInfoModel productInfo )
        {
            containerBuilder.RegisterType<DefaultCommandFactory>().AsImplementedInterfaces().InstancePerMatchingLifetimeScope("CoSelenium" );

            // OnActivated calls PopulateCommands once on each new resolver instance, before the
            // instance is given to any consumer.
            containerBuilder.RegisterType<DefaultCommandResolver>()
                .OnActivated(cp => { cp.Instance.PopulateCommands(); })
                .AsImplementedInterfaces()
                .InstancePerMatchingLifetimeScope("CoSelenium" );

            containerBuilder.RegisterType<DefaultLicensedCommandResolver>().AsImplementedInterfaces()
                .InstancePerMatchingLifetimeScope("CoSelenium" );

            // The scanner configuration names the three SDK assemblies to scan for commands and
            // the label "Sdk Commands".
            containerBuilder.Register(r =>
                    new CommandScannerConfiguration(new List<string>()
                    {
                        "Brimeto.Sdk.Configuration", "Brimeto.Sdk.Core", "Brimeto.Sdk.UI"
                    },
                        "Sdk Commands"))
                .AsSelf()
                .InstancePerMatchingLifetimeScope("CoSelenium");

            // Register command processor
            containerBuilder.RegisterType<DefaultExecuteCommandProcessor>().AsImplementedInterfaces()
                .InstancePerMatchingLifetimeScope("CoSelenium" );

            // Register command scanner
            containerBuilder.RegisterType<DefaultCommandScanner>().AsImplementedInterfaces()
                .InstancePerMatchingLifetimeScope("CoSelenium" );
        }

        /// <inheritdoc />
        public IEnumerable<IExternalObjectSdkIntegration> GetExternalObjectSdkIntegrations()
        {
            // This injector provides no external-object integrations, so callers get an empty
            // sequence.
            yield break;
        }
    }
}
