/*
 * Registers monitoring services in an Autofac container, but only for the two product names
 * checked in Inject; any other product gets no registrations. Inject reads a monitoring
 * configuration string from app settings and throws if it is missing. It then registers a
 * monitoring client built from that string at resolve time. Nearly all registrations are shared
 * per lifetime scope tagged "Contextual", and two of them receive the product info as a
 * constructor argument. GetExternalObjectSdkIntegrations contributes nothing.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using Autofac;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.DiskIO;
using Brimeto.MonSol.ClientLib;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Services.Monitoring;
using Brimeto.Vce.Services.Monitoring.Interfaces;

namespace Brimeto.Vce.UI.MonitoringCommands
{
  [DependencyInjector]
  [System.Runtime.InteropServices.Guid("70D2A742-4B12-44D0-9680-9B795C465190")]
  public class MonitoringDependencyInjector : IDependencyInjector
  {
    public IEnumerable<IExternalObjectSdkIntegration> GetExternalObjectSdkIntegrations()
    {
        // Returns an empty sequence, so this injector adds no external object integrations.
        return Enumerable.Empty<IExternalObjectSdkIntegration>();
    }

    public void Inject(ContainerBuilder containerBuilder, IProductInfoModel productInfo)
    {
      // The comparison is exact and case-sensitive. An early return leaves the builder untouched,
      // so resolving any monitoring type for another product fails.
      if (productInfo.ProductName != "Loadspreader Survey Card" && productInfo.ProductName != "Damage Survey Card")
      { 
        return;
      }

      var monitoringConfig = ConfigurationHelper.AppSettings["MonitoringConfig"];

      // A null or empty setting stops injection before anything is registered.
      if (string.IsNullOrEmpty(monitoringConfig))
      {
        throw new ConfigurationErrorsException("Monitoring: No configuration for MonitoringClient was found");
      }

      // The lambda captures the configuration string and runs on first resolve inside each
      // "Contextual" scope. Autofac throws when it is resolved outside such a scope.
      containerBuilder.Register(a => new MonitoringClientBuilder().ConfigureAppConfiguration(monitoringConfig).Build()).As<Brimeto.MonSol.ClientLib.Contracts.IMonitoringClient>().InstancePerMatchingLifetimeScope("Contextual");

      // Services
      containerBuilder.RegisterType<MonitoringProjectService>().AsImplementedInterfaces().InstancePerMatchingLifetimeScope("Contextual");
      // The As registration exposes only the named interface, while AsImplementedInterfaces
      // exposes every interface the type implements.
      containerBuilder.RegisterType<MonitoringCloudClient>().As<IMonitoringCloudClient>().InstancePerMatchingLifetimeScope("Contextual");
      containerBuilder.RegisterType<MonitoringPointsCollectionService>().AsImplementedInterfaces().InstancePerMatchingLifetimeScope("Contextual");
      containerBuilder.RegisterType<MonitoringDeleteManager>().AsImplementedInterfaces().InstancePerMatchingLifetimeScope("Contextual");
      containerBuilder.RegisterType<MonitoringService>().AsImplementedInterfaces().InstancePerMatchingLifetimeScope("Contextual");
      containerBuilder.RegisterType<MonitoringPointRenderer>().As<IMonitoringPointRenderer>().InstancePerMatchingLifetimeScope("Contextual");
      containerBuilder.RegisterType<MonitoringObjectsCollectionService>().AsImplementedInterfaces().InstancePerMatchingLifetimeScope("Contextual");
      // The TypedParameter passes the productInfo given to Inject to any IProductInfoModel
      // constructor parameter, instead of resolving it from the container.
      containerBuilder.RegisterType<MonitoringVersionCompatibilityValidator>().AsImplementedInterfaces().WithParameter(new TypedParameter(typeof(IProductInfoModel), productInfo)).InstancePerMatchingLifetimeScope("Contextual");
      containerBuilder.RegisterType<MonitoringCloudSynchronizationService>().AsImplementedInterfaces().WithParameter(new TypedParameter(typeof(IProductInfoModel), productInfo)).InstancePerMatchingLifetimeScope("Contextual");
      containerBuilder.RegisterType<MonitoringSettingsService>().AsImplementedInterfaces().InstancePerMatchingLifetimeScope("Contextual");
      containerBuilder.RegisterType<MonitoringMapper>().AsImplementedInterfaces().InstancePerMatchingLifetimeScope("Contextual");

      // Point renderers
      containerBuilder.RegisterType<TunnelConvergenceMonitoringPointRenderer>().As<ITunnelConvergenceMonitoringPointRenderer>();
    }
  }
}
