using System.Reactive.Linq;
using System;
using System.Threading.Tasks;
using ReactiveUI;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
    // The prompts of ICommandLineCommandPlatform that none of the built files of this class holds (see the project file):
    // each asks the command line control of its kind through GetValueOrKeyword, as the kept prompts do.
    public sealed partial class CommandLineWindowViewModel : ReactiveObject, ICommandLineCommandPlatform, IDisposable
    {
        /// <summary>
        /// The wrapper overloads pass null keywords and no default keyword.
        /// </summary>
        public Task<IPlatformResponse<double, IBearingEditControl>> GetBearing(string prompt, Action<IBearingEditControl> configureInputAction = null, Func<IBearingEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null)
            => GetBearingOrKeyword(prompt, null, null, configureInputAction, validateInputFunc, handler);

        public Task<IPlatformResponse<double, IBearingEditControl>> GetBearingOrDefaultBearing(string prompt, double defaultBearing, Action<IBearingEditControl> configureInputAction = null, Func<IBearingEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null)
            => GetBearingOrDefaultBearingOrKeyword(prompt, new IKeywordGroup[0], defaultBearing, configureInputAction, validateInputFunc, handler);

        public Task<IPlatformResponse<Point3D, ICoordinateEditControl>> GetCoordinate(string coordinatePrompt, Action<ICoordinateEditControl> configureInputAction = null, Func<ICoordinateEditControl, bool> validateCoordFunc = null, ShowGdiCursorHandler handler = null)
            => GetCoordinateOrKeyword(coordinatePrompt, null, null, configureInputAction, validateCoordFunc, handler);

        public async Task<IPlatformResponse<double, IElevationEditControl>> GetElevationOrKeyword(string prompt, IKeywordGroup[] keywords = null, IKeyword defaultKeyword = null, Action<IElevationEditControl> configureInputAction = null, Func<IElevationEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null)
        {
            var customControl = _commandLineControlService.GetControl<IElevationEditControl>(NextInput);
            // The elevation control is cleared through the clear action.
            return await GetValueOrKeyword(prompt, keywords, defaultKeyword, configureInputAction, validateInputFunc, customControl,
                () => customControl.Control.Elevation, () => customControl.Control.Clear(), false, handler);
        }

        public Task<IPlatformResponse<double, IElevationEditControl>> GetElevationOrDefaultElevation(string prompt, double defaultElevation, Action<IElevationEditControl> configureInputAction = null, Func<IElevationEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null)
            => GetElevationOrDefaultElevationOrKeyword(prompt, new IKeywordGroup[0], defaultElevation, configureInputAction, validateInputFunc, handler);

        public async Task<IPlatformResponse<double, IElevationEditControl>> GetElevationOrDefaultElevationOrKeyword(string prompt, IKeywordGroup[] keywords, double defaultElevation, Action<IElevationEditControl> configureInputAction = null, Func<IElevationEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null)
        {
            // The default keyword's text is the default elevation formatted in the project's
            // linear units. IsItDefault maps choosing it to defaultElevation.
            var defaultKeyword = new Keyword("", string.Empty, clientSupport.InputSettings.AssumedProject.Units.Linear.Format(defaultElevation));
            var response = await GetElevationOrKeyword(prompt, keywords, defaultKeyword, configureInputAction, validateInputFunc, handler);
            return response.IsItDefault(defaultKeyword, defaultElevation);
        }

        public Task<IPlatformResponse<ISnapIn, ISelectEntityControl>> GetEntity(string prompt, Action<ISelectEntityControl> configureInputAction = null, Func<ISelectEntityControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null)
            => GetEntityOrKeyword(prompt, null, null, configureInputAction, validateInputFunc, handler);

        public async Task<IPlatformResponse<ISnapIn, ISelectEntityControl>> GetEntityOrKeyword(string prompt, IKeywordGroup[] keywords = null, IKeyword defaultKeyword = null, Action<ISelectEntityControl> configureInputaction = null, Func<ISelectEntityControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null)
        {
            var customControl = _commandLineControlService.GetControl<ISelectEntityControl>(NextInput);
            // The entity control has no clear action.
            return await GetValueOrKeyword(prompt, keywords, defaultKeyword, configureInputaction, validateInputFunc, customControl,
                () => customControl.Control.Entity, () => { }, false, handler);
        }

        public Task<IPlatformResponse<ICollectionOfEntities, IMemberSelectionControl>> GetEntityCollection(string prompt, Action<IMemberSelectionControl> configureInputAction = null, Func<IMemberSelectionControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null, bool waitForUser = false)
            => GetEntityCollectionOrKeyword(prompt, null, configureInputAction, validateInputFunc, handler, waitForUser);

        public async Task<IPlatformResponse<ICollectionOfEntities, IMemberSelectionControl>> GetEntityCollectionOrKeyword(string prompt, IKeywordGroup[] keywords = null, Action<IMemberSelectionControl> configureInputAction = null, Func<IMemberSelectionControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null, bool waitForUser = false)
        {
            var customControl = _commandLineControlService.GetControl<IMemberSelectionControl>(NextInput);
            // Collections have no default keyword. The selected members are resolved in the
            // assumed project when the answer is read.
            return await GetValueOrKeyword(prompt, keywords, null, configureInputAction, validateInputFunc, customControl,
                () => customControl.Control.SelectedMembers(clientSupport.InputSettings.AssumedProject), () => { }, waitForUser, handler);
        }

        public async Task<IPlatformResponse<string, INameEditControl>> GetNameOrDefaultName(string enterNamePrompt, string defaultString, Action<INameEditControl> configureInputAction = null, Func<INameEditControl, bool> validateNameFunc = null, ShowGdiCursorHandler handler = null)
        {
            var nameEdit = _commandLineControlService.GetControl<INameEditControl>(NextInput);
            // The text box starts out holding defaultString, and the answer is read through
            // ResultTextFunc.
            nameEdit.SetTextBoxText(defaultString);
            return await GetValueOrKeyword(enterNamePrompt, new IKeywordGroup[0], null, configureInputAction, validateNameFunc, nameEdit,
                () => nameEdit.ResultTextFunc(), () => { }, false, handler);
        }

        public Task<IPlatformResponse<Side, ILeftRightEditControl>> GetSide(string prompt, Brimeto.Vce.Interfaces.Client.IStationComputation stationComputation, Action<ILeftRightEditControl> configureInputAction = null, Func<ILeftRightEditControl, bool> validateSideFunc = null, ShowGdiCursorHandler handler = null)
            => GetSideOrKeyword(prompt, stationComputation, null, null, configureInputAction, validateSideFunc, handler);

        public async Task<IPlatformResponse<Side, ILeftRightEditControl>> GetSideOrKeyword(string prompt, Brimeto.Vce.Interfaces.Client.IStationComputation stationComputation, IKeywordGroup[] keywords, IKeyword defaultKeyword = null, Action<ILeftRightEditControl> configureInputAction = null, Func<ILeftRightEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null)
        {
            var leftRightEdit = _commandLineControlService.GetControl<ILeftRightEditControl>(NextInput);
            // The station provider is set on the control before the prompt is shown.
            leftRightEdit.Control.StationProvider = stationComputation;
            return await GetValueOrKeyword(prompt, keywords, defaultKeyword, configureInputAction, validateInputFunc, leftRightEdit,
                () => leftRightEdit.Control.Side, () => { }, false, handler);
        }

        public Task<IPlatformResponse<Side, ILeftRightEditControl>> GetSideOrDefaultSide(string prompt, Brimeto.Vce.Interfaces.Client.IStationComputation stationComputation, Side defaultSide, Action<ILeftRightEditControl> configureInputAction = null, Func<ILeftRightEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null)
            => GetSideOrDefaultSideOrKeyword(prompt, stationComputation, new IKeywordGroup[0], defaultSide, configureInputAction, validateInputFunc, handler);

        public async Task<IPlatformResponse<Side, ILeftRightEditControl>> GetSideOrDefaultSideOrKeyword(string prompt, Brimeto.Vce.Interfaces.Client.IStationComputation stationComputation, IKeywordGroup[] keywords, Side defaultSide, Action<ILeftRightEditControl> configureInputAction = null, Func<ILeftRightEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null)
        {
            // The default keyword's text is the label for the default side, Left or Right.
            var defaultKeyword = new Keyword("", string.Empty, defaultSide == Side.Left
                ? StringTable.CommandLineWindowViewModel_GetSideOrDefaultSideOrKeyword_Left
                : StringTable.CommandLineWindowViewModel_GetSideOrDefaultSideOrKeyword_Right);
            var response = await GetSideOrKeyword(prompt, stationComputation, keywords, defaultKeyword, configureInputAction, validateInputFunc, handler);
            return response.IsItDefault(defaultKeyword, defaultSide);
        }

        public Task<IPlatformResponse<double, IVerticalAngleEditControl>> GetVerticalAngle(string prompt, Action<IVerticalAngleEditControl> configureInputAction = null, Func<IVerticalAngleEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null)
            => GetVerticalAngleOrKeyword(prompt, null, null, configureInputAction, validateInputFunc, handler);

        public Task<IPlatformResponse<double, IVerticalAngleEditControl>> GetVerticalAngleOrDefaultVerticalAngle(string prompt, double defaultVerticalAngle, Action<IVerticalAngleEditControl> configureInputAction = null, Func<IVerticalAngleEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null)
            => GetVerticalAngleOrDefaultVerticalAngleOrKeyword(prompt, new IKeywordGroup[0], defaultVerticalAngle, configureInputAction, validateInputFunc, handler);

        public Task<IPlatformResponse<int, INumericEditControl>> GetInteger(string prompt, Action<INumericEditControl> configureInputAction = null, Func<INumericEditControl, bool> validateInputFunc = null)
            => GetIntegerOrKeyword(prompt, null, null, configureInputAction, validateInputFunc);

        public async Task<IPlatformResponse<int, INumericEditControl>> GetIntegerOrKeyword(string prompt, IKeywordGroup[] keywordGroups = null, IKeyword defaultKeyword = null, Action<INumericEditControl> configureInputAction = null, Func<INumericEditControl, bool> validateInputFunc = null)
        {
            var control = _commandLineControlService.GetControl<INumericEditControl>(NextInput);
            // The cast truncates toward zero: 2.9 gives 2 and -2.9 gives -2. Integer prompts pass
            // no cursor handler.
            return await GetValueOrKeyword(prompt, keywordGroups, defaultKeyword, configureInputAction, validateInputFunc, control,
                () => (int)control.Control.Value, () => control.Control.Clear(), false, null);
        }

        public Task<IPlatformResponse<int, INumericEditControl>> GetIntegerOrDefaultInteger(string prompt, int defaultInteger, Action<INumericEditControl> configureInputAction = null, Func<INumericEditControl, bool> validateInputFunc = null)
            => GetIntegerOrDefaultIntegerOrKeyword(prompt, new IKeywordGroup[0], defaultInteger, configureInputAction, validateInputFunc);

        public async Task<IPlatformResponse<int, INumericEditControl>> GetIntegerOrDefaultIntegerOrKeyword(string prompt, IKeywordGroup[] keywords, int defaultInteger, Action<INumericEditControl> configureInputAction = null, Func<INumericEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null)
        {
            var defaultKeyword = new Keyword("", string.Empty, defaultInteger.ToString());
            var response = await GetIntegerOrKeyword(prompt, keywords, defaultKeyword, configureInputAction, validateInputFunc);
            return response.IsItDefault(defaultKeyword, defaultInteger);
        }

        public Task<IPlatformResponse<double, INumericEditControl>> GetDouble(string prompt, Action<INumericEditControl> configureInputAction = null, Func<INumericEditControl, bool> validateInputFunc = null)
            => GetDoubleOrKeyword(prompt, null, null, configureInputAction, validateInputFunc);

        public async Task<IPlatformResponse<double, INumericEditControl>> GetDoubleOrKeyword(string prompt, IKeywordGroup[] keywordGroups = null, IKeyword defaultKeyword = null, Action<INumericEditControl> configureInputAction = null, Func<INumericEditControl, bool> validateInputFunc = null)
        {
            var control = _commandLineControlService.GetControl<INumericEditControl>(NextInput);
            // The numeric control is switched to doubles here. GetIntegerOrKeyword does not set
            // InputType.
            control.Control.InputType = NumericType.Double;
            return await GetValueOrKeyword(prompt, keywordGroups, defaultKeyword, configureInputAction, validateInputFunc, control,
                () => control.Control.Value, () => control.Control.Clear(), false, null);
        }

        public Task<IPlatformResponse<double, INumericEditControl>> GetDoubleOrDefaultDouble(string prompt, double defaultDouble, Action<INumericEditControl> configureInputAction = null, Func<INumericEditControl, bool> validateInputFunc = null)
            => GetDoubleOrDefaultDoubleOrKeyword(prompt, new IKeywordGroup[0], defaultDouble, configureInputAction, validateInputFunc);

        public async Task<IPlatformResponse<double, INumericEditControl>> GetDoubleOrDefaultDoubleOrKeyword(string prompt, IKeywordGroup[] keywords, double defaultDouble, Action<INumericEditControl> configureInputAction = null, Func<INumericEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null)
        {
            // ToString follows the current culture, so 1.5 may be shown as "1,5".
            var defaultKeyword = new Keyword("", string.Empty, defaultDouble.ToString());
            var response = await GetDoubleOrKeyword(prompt, keywords, defaultKeyword, configureInputAction, validateInputFunc);
            return response.IsItDefault(defaultKeyword, defaultDouble);
        }
    
        /// <summary>
        /// Asks the command line control of the prompt's kind for a number (or a keyword); where a default is allowed it is
        /// offered as the default keyword, shown in the project's units, and answered with the default value.
        /// </summary>
        private async Task<IPlatformResponse<double, TControl>> GetDouble<TControl>(string prompt, RequestType requestType, bool isDefaultAllowed, double defaultValue,
            IKeywordGroup[] keywords, IKeyword defaultKeyword, Action<TControl> configureInputAction, Func<TControl, bool> validateInputFunc, ShowGdiCursorHandler handler)
            where TControl : class, ICustomControl
        {
            // TControl must implement the interface that ValueOf casts to for this requestType.
            // Otherwise reading the value throws InvalidCastException.
            var customControl = _commandLineControlService.GetControl<TControl>(NextInput);
            if (isDefaultAllowed)
            {
                var units = clientSupport.InputSettings.AssumedProject.Units;
                // When a default is allowed, any defaultKeyword passed in is replaced. Angles use
                // angular units; distance, offset and elevation use linear units.
                defaultKeyword = new Keyword("", string.Empty, requestType == RequestType.Angle ? units.Angular.Format(defaultValue) : units.Linear.Format(defaultValue));
            }

            var response = await GetValueOrKeyword(prompt, keywords, defaultKeyword, configureInputAction, validateInputFunc, customControl,
                () => ValueOf(customControl.Control, requestType), () => { }, false, handler);
            return isDefaultAllowed ? response.IsItDefault(defaultKeyword, defaultValue) : response;
        }

        private static double ValueOf(ICustomControl control, RequestType requestType)
        {
            switch (requestType)
            {
                case RequestType.Distance: return ((IDistanceEditControl)control).Distance;
                case RequestType.Offset: return ((IOffsetEditControl)control).Offset;
                case RequestType.Elevation: return ((IElevationEditControl)control).Elevation;
                // Every request type other than Distance, Offset and Elevation reads Angle.
                default: return ((IAngularEditControl)control).Angle;
            }
        }

        /// <summary>
        /// Shows the prompt with its control and waits for the user's answer through GetCommandLineInput; a value typed
        /// comes back as ResponseStatus.Value, with the control.
        /// </summary>
        private async Task<PlatformResponse<TValue, T>> GetValueOrKeyword<T, TValue>(string prompt, Action<T> configureInputAction, Func<T, bool> validateValueFunc,
            ICommandLineControl<T> commandLineControl, bool waitForUser, ShowGdiCursorHandler handler)
            where T : class, ICustomControl
        {
            // A null validator accepts every answer. There are no keywords, the default value is
            // default(TValue), and Observable.Never means no other source ends the prompt.
            var response = await GetCommandLineInput<T, TValue>(prompt, null, null, configureInputAction, validateValueFunc ?? (_ => true), commandLineControl,
                () => default(TValue), () => Observable.Never<PlatformResponse<TValue, T>>(), waitForUser, handler);
            // A Normal status is reported as Value; other statuses pass through unchanged.
            if (response.Status == ResponseStatus.Normal)
            {
                response.Status = ResponseStatus.Value;
            }
            // The control is attached whatever the status.
            response.Control = commandLineControl.Control;
            return response;
        }
}
}
