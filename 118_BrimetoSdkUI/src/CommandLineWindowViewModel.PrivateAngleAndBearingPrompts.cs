/*
 * Dispatches typed command names to registered commands and provides prompt helpers that ask the
 * user for an angle or bearing. The command handler resolves a name, checks licensing, runs the
 * command asynchronously, and routes the platform actions the command emits through a Subject to
 * HandlePlatformAction. The angle helpers narrow to GetAngleOrKeyword, which takes the angular
 * edit control for NextInput and hands it to GetValueFromCustomControlOrAsync. The bearing helpers
 * forward in the same way to GetBearingOrKeyword.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel.Composition;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using System.Windows.Input;
using Autofac;
using Microsoft.Extensions.Logging;
using ReactiveUI;
using Brimeto.Sdk;
using Brimeto.Sdk.Coordinates;
using Brimeto.Sdk.Features;
using Brimeto.Sdk.GraphicsModel;
using Brimeto.Sdk.Infrastructure;
using Brimeto.Sdk.Interfaces.Analytics;
using Brimeto.Sdk.UI;
using Brimeto.Vce;
using Brimeto.Vce.Aec.NamedSnap;
using Brimeto.Vce.Events.CommandLineEvents;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Sdk.UI.ResilientReactiveUI;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Units.Standard;
using Brimeto.Vce.License;
using Brimeto.Sdk.Alignment;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Tags;
using Brimeto.Sdk.DependencyInjection;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// View model for command line window/panel
	/// </summary>
	public sealed partial class CommandLineWindowViewModel : ReactiveObject, ICommandLineCommandPlatform, IDisposable
	{
		/// <summary>
		/// A null or empty name reruns the command stored in LastKey. Otherwise the name is matched
		/// case-insensitively against dictionary keys first, then against each command's
		/// CommandName. For example, "line" finds a key "LINE" directly.
		/// </summary>
		private async Task CommandLine_CommandNameChoiceHandler(string cmdName)
		{
			if (string.IsNullOrEmpty(cmdName))
			{
				cmdName = LastKey;
			}

			string key = _commands.Keys.FirstOrDefault(s => String.Equals(s, cmdName, StringComparison.InvariantCultureIgnoreCase));

			if (key == null)
			{
				var command = _commands.Values.FirstOrDefault(s => String.Equals(s.CommandName, cmdName, StringComparison.InvariantCultureIgnoreCase));

				key = command?.Key;

				if (key == null)
				{
					// An unknown name echoes the upper-cased name with the invalid-command text,
					// then clears the input and returns before any command state is touched.
					WriteToConsole($"{SpecialCharacters.cmdIndicator} {cmdName.ToUpper()} {SpecialCharacters.cmdIndicator} {StringTable.CommandLine_InvalidCommand}");

					CurrentInputString = String.Empty;
					return;
				}
			}

			CurrentInputString = String.Empty;

			LastKey = key;
			CurrentCommand = _commands[key];

			if (CurrentCommand is ILicense)
			{
				// A command that implements ILicense stops here with a console message and an
				// error log when its license check fails, so Execute is never called.
				if (!_licenser.IsLicenseValid((ILicense)CurrentCommand, CurrentCommand.Caption))
				{
					WriteToConsole(string.Format(StringTable.CommandLine_UnlicensedCommand, CurrentCommand.Caption));
					_logger?.LogError("UI - User attempted to perform unlicensed command " + CurrentCommand.CommandName);
					return;
				}
			}

			_logger?.LogInformation("UI - User cue'd command " + CurrentCommand.CommandName);

			CurrentCommandLine = new CommandLineViewModel(CurrentCommand, $"Command :{CurrentCommand.Caption}", null, true);

			CommandRunning = true;

			try
			{
				CurrentCommandLine = null;
				_platformDisposer.Highlighting?.SetHighlightAction(null);

				using (Subject<(Action action, string message)> platformActionObserver = new Subject<(Action, string)>())
				{
					ITransactionControl transactionControl = null;
					Action platformActionDisposeAction = null;
					bool beginTransactionHappened = false;
					Action disposeAction = null;

					// HandlePlatformAction receives these locals by reference, so whatever it
					// records while the command runs can be read after Execute returns.
					_telemetryClient.Report("command error", CurrentCommand.Key, AnalyticsReportLevel.Error);

					// The subscription's Dispose method is captured as a delegate and passed into
					// each HandlePlatformAction call, so the handler can end its own subscription.
					platformActionDisposeAction = platformActionObserver.Subscribe(platformAction =>
						HandlePlatformAction(platformAction,
											 platformActionDisposeAction,
											 ref transactionControl,
											 ref beginTransactionHappened,
											 ref disposeAction)).Dispose;

					// The command gets this view model as its platform and pushes actions into the
					// Subject through the wrapping observer. The await keeps the Subject alive
					// until the command finishes.
					CommandOutput = await CurrentCommand.Execute(this, new PlatformActionObserver(platformActionObserver));

					disposeAction?.Invoke();

					// The end mark is added only when the flag was set. Otherwise
					// transactionControl may still be null.
					if (beginTransactionHappened)
					{
						transactionControl.AddEndMark(CommandGranularity.Other);
					}
				}
			}
			finally
			{
				// Runs whether the command completes or throws. It clears input, highlighting and
				// dragging state so the next command starts fresh, and lowers CommandRunning last.
				_inputFinisher = null;
				_platformDisposer.Highlighting?.SetHighlightAction(null);
				DraggingService.ClearDraggingAction();

				CurrentCommand = null;
				CurrentCommandLine = null;

				// Reset focus to command line after command finishes. #4147
				_inputControl.Focus();

				CommandRunning = false;
			}
		}

		private async Task<IPlatformResponse<double, IAngularEditControl>> GetAngleOrDefaultAngleOrKeyword(
			string prompt,
			IKeywordGroup[] keywords,
			double defaultAngle,
			Action<IAngularEditControl> configureInputAction,
			Func<IAngularEditControl, bool> validateInputFunc,
			ShowGdiCursorHandler handler)
		{
			IUnits units = _platformDisposer.InputSettings.AssumedProject.Units;
			// The default appears as a keyword named "Default", whose display text is the default
			// angle formatted in the assumed project's angular units.
			Keyword keyword = new Keyword("Default", string.Empty, units.Angular.Format(defaultAngle));

			var response = await GetAngleOrKeyword(prompt, keywords, keyword, configureInputAction, validateInputFunc, handler);
			// The response and the default keyword are passed to IsItDefault along with the
			// numeric default angle.
			return response.IsItDefault(keyword, defaultAngle);
		}

		/// <summary>
		/// Convenience overload with no keyword groups. The value passed as defaultDistance becomes
		/// the default angle.
		/// </summary>
		private Task<IPlatformResponse<double, IAngularEditControl>> GetAngleOrDefaultAngleOrKeyword(
			string prompt,
			double defaultDistance,
			Action<IAngularEditControl> configureInputAction,
			Func<IAngularEditControl, bool> validateInputFunc,
			ShowGdiCursorHandler handler)
		{
			return GetAngleOrDefaultAngleOrKeyword(prompt,
												   new IKeywordGroup[] {},
												   defaultDistance,
												   configureInputAction,
												   validateInputFunc,
												   handler);
		}

		private async Task<IPlatformResponse<double, IAngularEditControl>> GetAngleOrDefaultAngleOrKeyword(
			string prompt,
			Action<IAngularEditControl> configureInputAction,
			Func<IAngularEditControl, bool> validateInputFunc,
			ShowGdiCursorHandler handler)
		{
			// Null keywords and a null default keyword mean the prompt offers neither choices nor
			// a default.
			return await GetAngleOrKeyword(prompt, null, null, configureInputAction, validateInputFunc, handler);
		}

		private async Task<IPlatformResponse<double, IAngularEditControl>> GetAngleOrKeyword(
			string prompt,
			IKeywordGroup[] keywords,
			IKeyword defaultKeyword,
			Action<IAngularEditControl> configureInputAction,
			Func<IAngularEditControl, bool> validateInputFunc,
			ShowGdiCursorHandler handler)
		{
			// The control is fetched for whatever NextInput currently holds. The lambdas below
			// read its Value and call Focus when invoked, not at this point.
			IAngularEditControl customControl = _controlManager.GetControl<IAngularEditControl>(NextInput);

			var response = await GetValueFromCustomControlOrAsync<IAngularEditControl, double>(prompt,
																								keywords,
																								defaultKeyword,
																								configureInputAction,
																								validateInputFunc,
																								customControl,
																								() => customControl.Value,
																								() => customControl.Focus(),
																								false,
																								handler);

			return response;
		}

		private async Task<IPlatformResponse<double, IBearingEditControl>> GetBearingOrDefaultBearingOrKeyword(
			string prompt,
			Action<IBearingEditControl> configureInputAction,
			Func<IBearingEditControl, bool> validateInputFunc,
			ShowGdiCursorHandler handler)
		{
			// Like the angle version, this passes null keywords and a null default to
			// GetBearingOrKeyword.
			return await GetBearingOrKeyword(prompt, null, null, configureInputAction, validateInputFunc, handler);
		}

		private Task<IPlatformResponse<double, IBearingEditControl>> GetBearingOrDefaultBearingOrKeyword(
			string prompt,
			double defaultBearing,
			Action<IBearingEditControl> configureInputAction,
			Func<IBearingEditControl, bool> validateInputFunc,
			ShowGdiCursorHandler handler)
		{
			// Forwards with an empty keyword-group array and the given default bearing.
			return GetBearingOrDefaultBearingOrKeyword(prompt,
													   new IKeywordGroup[] {},
													   defaultBearing,
													   configureInputAction,
													   validateInputFunc,
													   handler);
		}
	}
}
