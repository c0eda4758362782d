/*
 * Resolves service and user-interface base URLs from a service list fetched over HTTP from the
 * monitoring host. The list is loaded on the first read of any URL property and then kept for the
 * life of the instance. Each property picks the single entry matching both a type and a name.
 * Single throws if that entry is absent or appears more than once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Brimeto.MonSol.ClientLib.Contracts;
using Brimeto.MonSol.ClientLib.Model;
using Brimeto.MonSol.HttpApiClient;

namespace Brimeto.MonSol.ClientLib.Implementation
{
	class MonitoringConfigurationProvider : IMonitoringConfigurationProvider
	{
		private const string _SettingsUrl = "/api/system/configuration/settings/services";
		private readonly string _SystemsServiceUrl;
		private readonly IHttpApiClient _HttpApiClient;
		private IEnumerable<ServiceDefinition> _Services;

  
		public string AdminServiceUrl =>
			Services.Single(s => s.Type == "MicroService" && s.Name == "Admin").Url;
		public string GatewayServiceUrl =>
			Services.Single(s => s.Type == "MicroService" && s.Name == "Gateway").Url;
		public string ProjectAssetsServiceUrl =>
			Services.Single(s => s.Type == "MicroService" && s.Name == "ProjectAsset").Url;
		public string PositionServiceUrl =>
			Services.Single(s => s.Type == "MicroService" && s.Name == "Positioning").Url;
		public string MonitoringServiceUrl =>
			Services.Single(s => s.Type == "MicroService" && s.Name == "Monitoring").Url;
		public string ReportsServiceUrl =>
			Services.Single(s => s.Type == "MicroService" && s.Name == "Report").Url;
		public string MonitoringAppUrl =>
			Services.Single(s => s.Type == "UserInterface" && s.Name == "Monitoring").Url;

			private IEnumerable<ServiceDefinition> Services
		{
			// The null-coalescing assignment stores the fetched list, so only the first read goes
			// to the network.
			get => _Services ?? (_Services = LoadConfiguration());
		}



		public MonitoringConfigurationProvider(string monitoringUrl, IHttpApiClient httpClient)
		{
			if (string.IsNullOrEmpty(monitoringUrl))
			{
				throw new ArgumentException("Monitoring url is empty.Please check configuration file");
			}
			_HttpApiClient = httpClient;
			// Example: a base of X gives X/api/system/configuration/settings/services. A trailing
			// slash on the base would produce a double slash.
			_SystemsServiceUrl = monitoringUrl + _SettingsUrl;
		}
		
		
		private IEnumerable<ServiceDefinition> LoadConfiguration()
		{
			// Runs the async GET on the thread pool, passing OK as the status argument, and blocks
			// on Result, so the getter is synchronous. A failure surfaces wrapped in an
			// AggregateException.
			return Task.Run(() => _HttpApiClient.HttpGetAsync<IEnumerable<ServiceDefinition>>(_SystemsServiceUrl, HttpStatusCode.OK))
				.Result;
		}
	}
}
