/*
 * Command-line prompts that ask the user for a coordinate, distance or bearing, each returning a
 * platform response that holds either a value or a chosen keyword. Coordinate prompts add a group
 * of point-command keywords; picking one starts that transparent command, which gets its own
 * coordinate control and produces the coordinate itself. The fields activeTransparentCommand and
 * IsTransparentCommandRunning are shared across calls, so a prompt issued from inside a running
 * transparent command cannot start another one. Bearing and coordinate input both go through
 * GetValueOrKeyword, with the edit control for NextInput fetched from the control service and
 * lambdas that read the value from it.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using ReactiveUI;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.Interfaces.Analytics;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Sdk.UI
{
  public sealed partial class CommandLineWindowViewModel : ReactiveObject, ICommandLineCommandPlatform, IDisposable
  {
    /// <inheritdoc cref="ICommandLineCommandPlatform.GetCoordinateOrDefaultCoordinateOrKeyword(string,global::Brimeto.Vce.Geometry.Point3D,global::Brimeto.Sdk.Interfaces.IKeywordGroup[],global::System.Action{global::Brimeto.Sdk.UI.ICoordinateEditControl},global::System.Func{global::Brimeto.Sdk.UI.ICoordinateEditControl,bool},global::Brimeto.Sdk.ShowGdiCursorHandler)"/>
    [ApiLevel(ApiLevel.Sdk3)]
    public async Task<IPlatformResponse<Point3D, ICoordinateEditControl>>
      GetCoordinateOrDefaultCoordinateOrKeyword(string coordinatePrompt, Point3D defaultCoordinate,
                                                IKeywordGroup[] keywords, Action<ICoordinateEditControl> configureInputAction,
                                                Func<ICoordinateEditControl, bool> validateCoordFunc,
                                                ShowGdiCursorHandler handler)
    {
      var response =
        await this.GetCoordinateOrKeyword(coordinatePrompt, null, null, configureInputAction, validateCoordFunc,
                                          handler);

      return response;
    }

    /// <inheritdoc />
    public async Task<IPlatformResponse<Point3D, ICoordinateEditControl>>
      GetCoordinateOrKeyword(string coordinatePrompt, IKeywordGroup[] keywords, IKeyword defaultKeyword,
                             Action<ICoordinateEditControl> configureInputAction, Func<ICoordinateEditControl, bool> validateInputFunc,
                             ShowGdiCursorHandler cursorHandler)
    {
      // Null keyword groups become an empty array so that the Append call inside the loop has a
      // sequence to extend.
      keywords = keywords ?? new IKeywordGroup[0];

      // The point commands are offered as one extra keyword group, ordered by shortcut key and
      // rebuilt on each call from the commands service.
      var pointCommandsKeywordGroup =
        new KeywordGroup(this._commandLineCommandsService.PointCommands.Select(x => x.Keyword).OrderBy(x => x.ShortcutKey).ToArray(), "Point Commands", false);

      IPlatformResponse<Point3D, ICoordinateEditControl> result = null;
      // The loop repeats until a result can be returned, for example when a transparent command
      // ends without a value and the user must be prompted again.
      while (true)
      {
        // The prompt is skipped when a transparent command is already active and none is running,
        // and that command is started directly below.
        if (this.activeTransparentCommand == null || this.IsTransparentCommandRunning)
        {
          ICommandLineControl<ICoordinateEditControl> customControl;
          // customControl is assigned inside the argument list so both lambdas capture the same
          // control, reading its Coordinate for the value and calling Clear to reset it.
          var theRealResult = await this.GetValueOrKeyword(coordinatePrompt, keywords.Append(pointCommandsKeywordGroup).ToArray(), defaultKeyword,
                                                           configureInputAction, validateInputFunc, customControl = this._commandLineControlService.GetControl<ICoordinateEditControl>(this.NextInput),
                                                           () => customControl.Control.Coordinate, () => customControl.Control.Clear(), false, cursorHandler);
          result = theRealResult;

          // Inside a nested prompt from a running transparent command the active command is left
          // untouched, so the nested answer cannot select a new one.
          if (!this.IsTransparentCommandRunning)
          {
            // A keyword that matches no point command leaves the field null, so the check below
            // returns the response as it is.
            this.activeTransparentCommand = this._commandLineCommandsService.PointCommands.FirstOrDefault(x => x.Keyword == result.Keyword);
          }
        }

        // A nested call returns here straight after prompting, so the outer call that is running
        // the transparent command receives the coordinate.
        if (this.IsTransparentCommandRunning || this.activeTransparentCommand == null)
        {
          return result;
        }

        // The flag is set before GetValue because the command gets this platform and may call this
        // method again; that nested call must see it as running.
        this.IsTransparentCommandRunning = true;
        var commandResponseControl = this._commandLineControlService.GetControl<ICoordinateEditControl>(this.NextInput);
        configureInputAction?.Invoke(commandResponseControl.Control);
        this.WriteToConsole($"{coordinatePrompt} ");
        this.analyticsReporter.Report("SNPH0060", $"Null returned by Transparent Command {this.activeTransparentCommand.Caption}",
                              string.Empty, AnalyticsReportLevel.Critical);
        var keywordResponse =
          await this.activeTransparentCommand.GetValue(this, commandResponseControl, validateInputFunc, cursorHandler);
        result = keywordResponse;
        this.IsTransparentCommandRunning = false;
        // Any status other than Value, such as a keyword or cancel inside the command, clears the
        // active command and loops back to the normal coordinate prompt.
        if (result.Status == ResponseStatus.Value)
        {
          return result;
        }

        this.activeTransparentCommand = null; // clear it
      }
    }

    /// <inheritdoc cref="ICommandLineCommandPlatform.GetDistanceOrDefaultDistanceOrKeyword"/>
    [ApiLevel(ApiLevel.Sdk3)]
    public async Task<IPlatformResponse<double, IDistanceEditControl>>
      GetDistanceOrDefaultDistanceOrKeyword(string prompt, double defaultDistance, IKeywordGroup[] keywords,
                                            Action<IDistanceEditControl> configureInputAction,
                                            Func<IDistanceEditControl, bool> validateInputFunc,
                                            ShowGdiCursorHandler handler)
    {
      return await this.GetDistanceOrKeyword(prompt, null, null, configureInputAction, validateInputFunc, handler);
    }

    /// <inheritdoc />
    public async Task<IPlatformResponse<double, IBearingEditControl>>
      GetBearingOrKeyword(string prompt, IKeywordGroup[] keywords, IKeyword defaultKeyword,
                          Action<IBearingEditControl> configureInputAction, Func<IBearingEditControl, bool> validateInputFunc,
                          ShowGdiCursorHandler handler)
    {
      // The control is fetched before the call so the Direction lambda captures it; the clear
      // action passed next does nothing for bearings.
      var customControl = this._commandLineControlService.GetControl<IBearingEditControl>(this.NextInput);
      return await this.GetValueOrKeyword(prompt, keywords, defaultKeyword, configureInputAction, validateInputFunc, customControl,
                                          () => customControl.Control.Direction, () => { }, false, handler);
    }

    /// <inheritdoc cref="ICommandLineCommandPlatform.GetBearingOrDefaultBearingOrKeyword"/>
    /// @a defaultBearing is returned if the user enters an empty string for a response.
    [ApiLevel(ApiLevel.Sdk3)]
    public async Task<IPlatformResponse<double, IBearingEditControl>>
      GetBearingOrDefaultBearingOrKeyword(string prompt, double defaultBearing, IKeywordGroup[] keywords,
                                          Action<IBearingEditControl> configureInputAction,
                                          Func<IBearingEditControl, bool> validateInputFunc,
                                          ShowGdiCursorHandler handler)
    {
      // Forwards to the overload that takes the keyword groups before the default bearing.
      return await this.GetBearingOrDefaultBearingOrKeyword(prompt, new IKeywordGroup[0], defaultBearing, configureInputAction, validateInputFunc, handler);
    }

    /// <inheritdoc cref="ICommandLineCommandPlatform.GetBearingOrDefaultBearingOrKeyword"/>
    /// @a defaultBearing is returned if the user enters an empty response.
    [ApiLevel(ApiLevel.Sdk3)]
    public async Task<IPlatformResponse<double, IBearingEditControl>>
      GetBearingOrDefaultBearingOrKeyword(string prompt, IKeywordGroup[] keywords, double defaultBearing,
                                          Action<IBearingEditControl> configureInputAction,
                                          Func<IBearingEditControl, bool> validateInputFunc,
                                          ShowGdiCursorHandler handler)
    {
      // The default bearing is wrapped as a keyword whose third argument is the bearing formatted
      // in the assumed project's direction units, and it is passed as the default keyword.
      var defaultResponse = new Keyword("\u23CE", string.Empty,
                                        this.clientSupport.InputSettings.AssumedProject.Units.Direction.Format(defaultBearing));
      var response = await this.GetBearingOrKeyword(prompt, keywords, defaultResponse, configureInputAction, validateInputFunc, handler);
      // The same keyword instance and the numeric default go to IsItDefault, letting the response
      // be related back to defaultBearing when that keyword was the answer.
      return response.IsItDefault(defaultResponse, defaultBearing);
    }
  }
}
