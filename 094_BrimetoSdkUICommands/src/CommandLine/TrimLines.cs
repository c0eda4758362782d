/*
 * Runs an interactive trim on the command line: it reads the stored method and distance settings,
 * then repeatedly asks the helper for trim input while the command is running. Each non-empty
 * input is handed to the observer as an action that performs the trim and records the affected
 * ids. The collected ids are returned once input ends, and highlighting is cleared however the
 * loop exits.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Sdk.UI.Commands.LinestringHelpers;
using Brimeto.Vce.License;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
	public class TrimLines : ICommandLineCommand, ILicense
	{
		private Action commandCancelledAction;

		private const string MethodSettingKey = "CommandLineTrimLines_Constant_Method";

		private const string DistanceSettingKey = "CommandLineTrimLines_Constant_Distance";

		public static Feature[] LicenseFeatures;

		public string ImageName => StringTable.AutoVCE_Ext_CommandLine_TrimLines_ImageName;

		public string Key => StringTable.CommandLine_TrimLines_Key;

		public string CommandName => StringTable.CommandLine_TrimLines_CommandName;

		public async Task<object> Execute(ICommandLineCommandPlatform platform, IPlatformActionObserver observer)
		{
			// Without an assumed project nothing is trimmed, and the caller gets null rather than
			// an empty array.
			if (platform.ClientSupport.InputSettings.AssumedProject == null)
			{
				platform.WriteToConsole(StringTable.TrimLine_Execute_Project_required_to_trim_lines_);
				return null;
			}
			// Missing settings fall back to the distance method with a distance of 0.0.
			TrimExtendInputData trimExtendInputData = new TrimExtendInputData
			{
				ByBoundingLine = platform.ClientSupport.CommandSettings.GetBoolean(MethodSettingKey, defaultValue: false),
				UsedDistance = platform.ClientSupport.CommandSettings.GetDouble(DistanceSettingKey, 0.0)
			};
			var list = new System.Collections.Generic.List<uint>();
			try
			{
				while (platform.CommandRunning)
				{
					// The previous input is passed back in, so each round starts from the last
					// choices.
					trimExtendInputData = await TrimExtendCommandHelper.CreateTrimExtendInputDatas(platform, trimExtendInputData, isTrim: true);
					if (trimExtendInputData == null || !trimExtendInputData.Any())
					{
						break;
					}
					((IObserver<Action>)observer).OnNext(delegate
					{
						// This runs only when the observer invokes the action, so the list fills
						// at that point.
						foreach (uint item in TrimExtendCommandHelper.DoTrimExtend(platform, trimExtendInputData, StringTable.CommandLine_Trim_Execute, StringTable.CommandLine_Trim_Action_Description))
						{
							// Skipping ids already present keeps each id once, in the order it was
							// first seen.
							if (!list.Contains(item))
							{
								list.Add(item);
							}
						}
					});
				}
			}
			finally
			{
				// In finally, so the highlight is removed even if input is cancelled or throws.
				TrimExtendCommandHelper.HideHighLight(platform);
			}
			return list.ToArray();
		}

		public string Caption => StringTable.CommandLine_TrimLines_Caption;

		public string HelpTopic => StringTable.AutoVCE_Ext_CommandLine_TrimLines_HelpTopic;

		public Action CommandCancelledAction
		{
			get
			{
				return commandCancelledAction;
			}
			set
			{
				commandCancelledAction = value;
			}
		}

		public Feature[] LicenseCodes => LicenseFeatures;

		public bool IsLicenseValid()
		{
			return true;
		}

		static TrimLines()
		{
			Feature[] licenseFeatures = new Feature[2]
			{
				(Feature)1,
				(Feature)13
			};
			LicenseFeatures = licenseFeatures;
		}
	}
}
