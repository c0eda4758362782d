/*
 * Registers the scanning extraction services with an Autofac container builder: the indoor/outdoor
 * classifier command as IGenericClassifier, plus ExtractionTools and ECogExtractionUtil under
 * their interfaces. Each registration shares one instance per lifetime scope tagged
 * BrimetoOffice.LifetimeScope.
 */
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Data.SDE;
using Brimeto.Vce.FeatureExtraction;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Scanning.Classification;
using Brimeto.Vce.UI.UIManager;
using static Brimeto.Vce.UI.UIManager.BrimetoOffice;


namespace Brimeto.Vce.UI.ScanningCommands.DataExtraction
{
	[System.Runtime.InteropServices.Guid("09BC6201-CA78-4166-86C2-38AB8DB82562")]
	[DependencyInjector]
	public class DependencyInjector : IDependencyInjector
	{
		/// <summary>
		/// Returns an empty sequence, so this injector contributes no external object SDK
		/// integrations.
		/// </summary>
		public IEnumerable<IExternalObjectSdkIntegration> GetExternalObjectSdkIntegrations() => Enumerable.Empty<IExternalObjectSdkIntegration>();

		public void Inject(ContainerBuilder containerBuilder, IProductInfoModel productInfo)
		{
			// Resolving any of these outside a scope carrying that tag makes Autofac throw.
			containerBuilder.RegisterType<IndoorOutdoorClassifierCmd>().As<IGenericClassifier>().InstancePerMatchingLifetimeScope(BrimetoOffice.LifetimeScope);
			containerBuilder.RegisterType<ExtractionTools>().As<IExtractionTools>().InstancePerMatchingLifetimeScope(BrimetoOffice.LifetimeScope);

			containerBuilder.RegisterType<ECogExtractionUtil>().As<IeCogExtractionUtil>().InstancePerMatchingLifetimeScope(BrimetoOffice.LifetimeScope);

		}
	}
}
