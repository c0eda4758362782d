/*
 * Assembles a monitoring client from a base URL by creating its HTTP client, cache, assembly and
 * configuration providers, evaluators and AutoMapper mapper. ConfigureAppConfiguration must be
 * called before Build. Build hands MonitoringUrl to MonitoringConfigurationProvider, which throws
 * on a null or empty URL.
 */
using AutoMapper;
using Brimeto.MonSol.ClientLib.Caching;
using Brimeto.MonSol.ClientLib.Contracts;
using Brimeto.MonSol.ClientLib.DTO;
using Brimeto.MonSol.ClientLib.Implementation;
using Brimeto.MonSol.HttpApiClient;

namespace Brimeto.MonSol.ClientLib
{
	public class MonitoringClientBuilder
	{

		public string MonitoringUrl { get; private set; }

		public MonitoringClientBuilder ConfigureAppConfiguration(string monitoringUrl)
		{
			MonitoringUrl = monitoringUrl;

			return this;
		}

		public IMonitoringClient Build()
		{
			// The configuration provider and the client share this one HTTP client instance.
			var httpClient = new HttpApiClient.HttpApiClient();
			var applicationCache = new ApplicationCache();
			var assemblyProvider = new AssemblyProvider();
			var configurationProvider = new MonitoringConfigurationProvider(MonitoringUrl, httpClient);
			var displacementEvaluator = new DisplacementEvaluator(new ThresholdEvaluator());
			var mapper = BuildAutoMapper();
			return new MonitoringClient(httpClient, configurationProvider,displacementEvaluator, mapper, applicationCache, assemblyProvider);
		}

		private IMapper BuildAutoMapper()
		{
			// Only MappingProfile is registered, so every mapping the client uses must be declared
			// there.
			var config = new MapperConfiguration(cfg => { cfg.AddProfile<MappingProfile>(); });
			return config.CreateMapper();

		}
	}
}
