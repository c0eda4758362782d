/*
 * Reads and saves the finished-surface report's standard settings through the host's command
 * settings. Client support is resolved again on every call, and settings are loaded fresh on every
 * property read, with no caching between reads.
 */
using System.Collections.Generic;
using System.Linq;
using GARTEBEX.ViewModel.Helpers;
using GARTEBEX.ViewModel.Interfaces;
using Brimeto.Vce.Core;

namespace GARTEBEX.UI.Commands.ClientSupport;

public class StandardSettingSupport : IStandardSettingSupport
{
	public IEnumerable<IEarthworkItem> EarthworkItems
	{
		get
		{
			Brimeto.Sdk.UI.IClientSupport? clientSupport = ((Brimeto.Vce.Core.IManageLifetimeScope)Server.TheServer).ServiceProvider.GetService(typeof(Brimeto.Sdk.UI.IClientSupport)) as Brimeto.Sdk.UI.IClientSupport;
			Brimeto.Vce.Interfaces.ICommandSettings? commandSettings = clientSupport?.CommandSettings;

			// When client support can't be resolved, the null command settings object is passed
			// straight to the loader.
			FinishedSurfaceReportSettings settings = FinishedSurfaceReportSettings.LoadSettings(commandSettings);

			return settings.EarthworkItems;
		}
	}

	public IEnumerable<IToleranceSettings> ToleranceSettings
	{
		get
		{
			Brimeto.Sdk.UI.IClientSupport? clientSupport = ((Brimeto.Vce.Core.IManageLifetimeScope)Server.TheServer).ServiceProvider.GetService(typeof(Brimeto.Sdk.UI.IClientSupport)) as Brimeto.Sdk.UI.IClientSupport;
			Brimeto.Vce.Interfaces.ICommandSettings? commandSettings = clientSupport?.CommandSettings;
			List<StandardSetting> settings = FinishedSurfaceReportSettings.LoadSettings(commandSettings).Settings;

			// Select is deferred: the settings list is loaded here, but ToleranceSettings copies
			// are built on each enumeration, so enumerating twice yields distinct objects.
			return settings.Select(x => new ToleranceSettings
			{
				Protected = x.Protected,
				Name = x.Name,
				EarthworkItem = x.EarthworkItem,
				IsSlope = x.IsSlope,
				Title = x.Title,
				MaxAverageTolerance = x.MaxAverageTolerance,
				MinAverageTolerance = x.MinAverageTolerance,
				MaximumTolerance = x.MaximumTolerance,
				MinimumTolerance = x.MinimumTolerance,
				MinRequiredDataCount = x.MinRequiredDataCount,
				MaxRejectableDataRatio = x.MaxRejectableDataRatio
			});
		}
	}

	public void SaveSerializedFlag()
	{
		Brimeto.Sdk.UI.IClientSupport? clientSupport = ((Brimeto.Vce.Core.IManageLifetimeScope)Server.TheServer).ServiceProvider.GetService(typeof(Brimeto.Sdk.UI.IClientSupport)) as Brimeto.Sdk.UI.IClientSupport;
		Brimeto.Vce.Interfaces.ICommandSettings? commandSettings = clientSupport?.CommandSettings;

		// This follows the same resolution path as the getters, so a missing client support also
		// passes null to the saver.
		FinishedSurfaceReportSettings.SaveSerializedFlag(commandSettings);
	}
}
