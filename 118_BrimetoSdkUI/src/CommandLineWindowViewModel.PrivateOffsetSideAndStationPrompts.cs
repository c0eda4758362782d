/*
 * Private prompt helpers ask the command line for an offset distance, a left or right side, or a
 * station. Each one fetches the next input control from CommandLineViewModel using NextInput,
 * prepares it, and passes it to the shared Get routine along with a lambda giving 0.0 or
 * Side.None. The "OrDefault" variants build a keyword whose display text shows the default value
 * and pass it down as the default keyword. They then run the response through IsItDefault with
 * that same keyword and the default value. Side and station prompts attach the caller's station
 * computation to the control's StationProvider before calling Get.
 */
using System;
using System.Reactive.Subjects;
using System.Reactive.Linq;
using System.ComponentModel.Composition;
using System.Resources;
using System.Threading.Tasks;
using DynamicData;
using ReactiveUI;
using Brimeto.Vce;
using Brimeto.Vce.Display;
using Brimeto.Vce.Drawing;
using Brimeto.Vce.Drawing.WinForms;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Input;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Drawing;
using Brimeto.Vce.Interfaces.Text;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Text;
using Brimeto.Vce.UI.Properties;
using Brimeto.Vce.UI.UserCommand;
using Brimeto.Vce.UI.Views.CommandLine;
using Brimeto.Vce.UI.Views.CommandLine.Controls;

namespace Brimeto.Sdk.UI {
    using Brimeto.Vce.UI.Controller;

    /// <summary>
    /// Provides that platform implementation for a command line window.
    /// </summary>
    public sealed partial class CommandLineWindowViewModel : ReactiveObject, ICommandLineCommandPlatform, IDisposable {
        /// <summary>
        /// Builds the default keyword itself, with text formatted from defaultOffset in the assumed
        /// project's linear units, then defers to GetOffsetOrKeyword.
        /// </summary>
        private async Task<IPlatformResponse<double, IOffsetEditControl>> GetOffsetOrDefaultOffsetOrKeyword(string prompt, IKeywordGroup[] keywords, double defaultOffset, Action<IOffsetEditControl> configureInputAction, Func<IOffsetEditControl, bool> validateInputFunc, ShowGdiCursorHandler handler) {
            IKeyword defaultKeyword = null;
            try {
                // Needs _currentCommand and its InputSettings.AssumedProject to be set, since the
                // units are read from there on every call.
                Brimeto.Vce.Interfaces.Units.IUnits units = _currentCommand.InputSettings.AssumedProject.Units;
                defaultKeyword = new Keyword("", string.Empty, units.Linear.Format(defaultOffset));

                var response =
                    await GetOffsetOrKeyword(prompt, keywords, defaultKeyword, configureInputAction, validateInputFunc, handler);

                // The same keyword instance that was offered as the default is given to
                // IsItDefault, together with the numeric default, so the response can be matched
                // against exactly that keyword.
                return response.IsItDefault(defaultKeyword, defaultOffset);
            }
            finally {
                defaultKeyword = null;
            }
        }

        /// <summary>
        /// Same as the overload above, but the caller supplies the default keyword, so its text is
        /// not derived from the project's units.
        /// </summary>
        private async Task<IPlatformResponse<double, IOffsetEditControl>> GetOffsetOrDefaultOffsetOrKeyword(string prompt, IKeywordGroup[] keywords, IKeyword defaultKeyword, double defaultOffset, Action<IOffsetEditControl> configureInputAction, Func<IOffsetEditControl, bool> validateInputFunc, ShowGdiCursorHandler handler) {
            var response =
                await GetOffsetOrKeyword(prompt, keywords, defaultKeyword, configureInputAction, validateInputFunc, handler);

            return response.IsItDefault(defaultKeyword, defaultOffset);
        }

        private async Task<IPlatformResponse<double, IOffsetEditControl>> GetOffsetOrKeyword(string prompt, IKeywordGroup[] keywords, IKeyword defaultKeyword, Action<IOffsetEditControl> configureInputAction, Func<IOffsetEditControl, bool> validateInputFunc, ShowGdiCursorHandler handler) {
            // A control is fetched for each prompt, keyed by the current NextInput value.
            var customControl = CommandLineViewModel.GetControl<IOffsetEditControl>(NextInput);

            // No extra setup action is given, and the boolean is fixed to false, whereas
            // GetStation passes handler.IsDigitizingInInput().
            return await Get(prompt, keywords, defaultKeyword, configureInputAction, validateInputFunc, customControl, () => 0.0, () => { }, false, handler);
        }

        private async Task<IPlatformResponse<Side, ILeftRightEditControl>> GetSide(string prompt, Brimeto.Vce.Interfaces.Client.IStationComputation stationComputation, Action<ILeftRightEditControl> configureInputAction,
            Func<ILeftRightEditControl, bool> validateSideFunc, ShowGdiCursorHandler handler) {
            CommandLineLeftRightEdit leftRightEdit = CommandLineViewModel.GetControl<ILeftRightEditControl>(NextInput);
            // The station computation is set on the control before the control is handed to Get.
            leftRightEdit.Control.StationProvider = stationComputation;

            // Null keyword groups and a null default keyword, so this prompt offers only side
            // input.
            return await Get(prompt, null, null, configureInputAction, validateSideFunc, leftRightEdit, () => Side.None, () => { }, false, handler);
        }

        private async Task<IPlatformResponse<Side, ILeftRightEditControl>> GetSideOrDefaultSide(string prompt, Brimeto.Vce.Interfaces.Client.IStationComputation stationComputation, Side defaultSide, Action<ILeftRightEditControl> configureInputAction, Func<ILeftRightEditControl, bool> validateInputFunc, ShowGdiCursorHandler handler) {
            // Passes an empty keyword array rather than null, so Get receives a non-null keyword
            // list here, unlike GetSide.
            var response = await GetSideOrDefaultSideOrKeyword(prompt, stationComputation, new IKeywordGroup[0], defaultSide, configureInputAction, validateInputFunc, handler);
            return response;
        }

        private async Task<IPlatformResponse<Side, ILeftRightEditControl>> GetSideOrDefaultSideOrKeyword(string prompt, Brimeto.Vce.Interfaces.Client.IStationComputation stationComputation, IKeywordGroup[] keywords, Side defaultSide, Action<ILeftRightEditControl> configureInputAction, Func<ILeftRightEditControl, bool> validateInputFunc, ShowGdiCursorHandler handler) {
            IKeyword defaultKeyword = null;
            try {
                // Only Side.Left maps to the Left text; any other value, including Side.None,
                // shows the Right text as the default.
                string defaultSideAsString = defaultSide == Side.Left ? StringTable.CommandLineWindowViewModel_GetSideOrDefaultSideOrKeyword_Left : StringTable.CommandLineWindowViewModel_GetSideOrDefaultSideOrKeyword_Right;
                defaultKeyword = new Keyword("", string.Empty, defaultSideAsString);

                var response =
                    await GetSideOrKeyword(prompt, stationComputation, keywords, defaultKeyword, configureInputAction, validateInputFunc, handler);

                // The result is checked against the keyword built above and defaultSide, which may
                // differ from the displayed text when defaultSide is Side.None.
                return response.IsItDefault(defaultKeyword, defaultSide);
            }
            finally {
                defaultKeyword = null;
            }
        }

        private async Task<IPlatformResponse<Side, ILeftRightEditControl>> GetSideOrKeyword(string prompt, Brimeto.Vce.Interfaces.Client.IStationComputation stationComputation, IKeywordGroup[] keywords, IKeyword defaultKeyword, Action<ILeftRightEditControl> configureInputAction, Func<ILeftRightEditControl, bool> validateInputFunc, ShowGdiCursorHandler handler) {
            // Unlike GetSide, this path passes keywords and a default keyword through to Get.
            CommandLineLeftRightEdit leftRightEdit = CommandLineViewModel.GetControl<ILeftRightEditControl>(NextInput);
            leftRightEdit.Control.StationProvider = stationComputation;

            return await Get(prompt, keywords, defaultKeyword, configureInputAction, validateInputFunc, leftRightEdit, () => Side.None, () => { }, false, handler);
        }

        private async Task<IPlatformResponse<double, IStationEditControl>> GetStation(string prompt, Brimeto.Vce.Interfaces.Client.IStationComputation stationComputation, Action<IStationEditControl> configureInputAction, Func<IStationEditControl, bool> validateSideFunc, ShowGdiCursorHandler handler) {
            CommandLineStationEdit stationEdit = CommandLineViewModel.GetControl<IStationEditControl>(NextInput);
            stationEdit.Control.StationProvider = stationComputation;
            // handler is dereferenced here to get the boolean argument, so a null handler fails in
            // this method, while the other prompts only pass it along.
            return await Get(prompt, null, null, configureInputAction, validateSideFunc, stationEdit, () => 0.0, () => { }, handler.IsDigitizingInInput(), handler);
        }
    }
}
