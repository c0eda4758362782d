using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Interface for the current running platform is used to filter the command plugins to only those compatible with the active platform.
    /// </summary>
    public interface ICommandLineCommandPlatform
    {
        /// <summary>
        /// Gets a value indicating whether the current command is transparent, and a transparent command is running (moving the command line).
        /// </summary>
        bool IsTransparentCommandRunning { get; }
        /// <summary>
        /// Gets the draggingservice for the Win/Phone Dragger
        /// </summary>
        IDraggingService DraggingService { get; }
        /// <summary>
        /// Gets all commands.
        /// </summary>
        IEnumerable<ICommandLineCommand> Commands { get; }
        /// <summary>
        /// Gets the client support.
        /// </summary>
        IClientSupport ClientSupport { get; }
        /// <summary>
        /// Gets the observable object that notifies when waiting for user input.
        /// </summary>
        IObservable<bool> IsWaitingForUserInputObservable { get; }
        /// <summary>
        /// Gets the command output.
        /// </summary>
        object CommandOutput { get; }
        /// <summary>
        /// Gets and sets to acknowledge the command line interrupt with the break of the command.
        /// </summary>
        bool CommandRunning { get; set; }
        /// <summary>
        /// Gets the control key pressed observable.
        /// </summary>
        IObservable<bool> ControlKeyPressedObservable { get; }
        /// <summary>
        /// Gets the current command line.
        /// </summary>
        ICommandLine CurrentCommandLine { get; }
        /// <summary>
        /// Gets the buffer added command observable.
        /// </summary>
        IObservable<ICommandLine> CommandLineAddedToBufferObservable { get; }
        /// <summary>
        /// Gets and sets the current input string.
        /// </summary>
        string CurrentInputString { get; set; }
        /// <summary>
        /// Gets and sets the selected color.
        /// </summary>
        Color SelectedColor { get; set; }
        /// <summary>
        /// Gets the selected color observable.
        /// </summary>
        IObservable<Color> SelectedColorObservable { get; }
        /// <summary>
        /// Gets the selected Layer Serial Number.
        /// </summary>
        uint SelectedLayerSerialNumber { get; }
        /// <summary>
        /// Gets the observable that is triggered when the Selected Layer Serial Number changes, this observable outputs a tuple (selected layer serial number, input method).
        /// </summary>
        IObservable<(uint, InputMethod)> SelectedLayerSerialNumberObservable { get; }
        /// <summary>
        /// Gets the line style picker control.
        /// </summary>
        INamedSnapInPickerControl LineStylePickerControl { get; }
        /// <summary>
        /// Gets the layer picker control.
        /// </summary>
        INamedSnapInPickerControl LayerPickerControl { get; }
        /// <summary>
        /// Gets the selected linestyle serial number.
        /// </summary>
        uint SelectedLinestyleSerialNumber { get; }
        /// <summary>
        /// Gets the observable that is triggered when the Selected LineStyle Serial Number changes, this observable outputs a tuple (selected LineStyle serial number, input method).
        /// </summary>
        IObservable<(uint, InputMethod)> SelectedLinestyleSerialObservable { get; }
        /// <summary>
        /// Gets and sets whether to use floating input.
        /// </summary>
        bool UseFloatingInput { get; set; }
        /// <summary>
        /// Cancels the current input.
        /// </summary>
        void CancelCurrentInput();
        /// <summary>
        /// Sets the focus to the current input control.
        /// </summary>
        void Focus();
        /// <summary>
        /// Gets an angle.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the angle value and the input control are returned in the response.</returns>
        Task<IPlatformResponse<double, IAngularEditControl>> GetAngle(string prompt, Action<IAngularEditControl> configureInputAction = null, Func<IAngularEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets an angle or a keyword.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="keywords">The keywords.</param>
        /// <param name="defaultKeyword">The default keyword.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the angle value or keyword and the input control are returned in the response (if a keyword is returned, the response result will be NaN).</returns>
        Task<IPlatformResponse<double, IAngularEditControl>> GetAngleOrKeyword(string prompt, IKeywordGroup[] keywords = null, IKeyword defaultKeyword = null, Action<IAngularEditControl> configureInputAction = null, Func<IAngularEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets the angle or default angle.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="defaultDistance">The default distance.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the angle value and the input control are returned in the response.</returns>
        Task<IPlatformResponse<double, IAngularEditControl>> GetAngleOrDefaultAngle(string prompt, double defaultDistance, Action<IAngularEditControl> configureInputAction = null, Func<IAngularEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets the angle or default angle or keyword.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="keywords">The keywords.</param>
        /// <param name="defaultAngle">The default angle.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the angle value, input control, or keyword are returned in the response (if a keyword is returned, the response result will be NaN).</returns>
        Task<IPlatformResponse<double, IAngularEditControl>> GetAngleOrDefaultAngleOrKeyword(string prompt, IKeywordGroup[] keywords, double defaultAngle, Action<IAngularEditControl> configureInputAction = null, Func<IAngularEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets a bearing.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the bearing value and the input control are returned in the response.</returns>
        Task<IPlatformResponse<double, IBearingEditControl>> GetBearing(string prompt, Action<IBearingEditControl> configureInputAction = null, Func<IBearingEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets the bearing or keyword.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="keywords">The keywords.</param>
        /// <param name="defaultKeyword">The default keyword.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the bearing value or keyword and the input control are returned in the response (if a keyword is returned, the response result will be NaN).</returns>
        Task<IPlatformResponse<double, IBearingEditControl>> GetBearingOrKeyword(string prompt, IKeywordGroup[] keywords = null, IKeyword defaultKeyword = null, Action<IBearingEditControl> configureInputAction = null, Func<IBearingEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets the bearing or default bearing.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="defaultBearing">The default bearing.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the bearing value and the input control are returned in the response.</returns>
        Task<IPlatformResponse<double, IBearingEditControl>> GetBearingOrDefaultBearing(string prompt, double defaultBearing, Action<IBearingEditControl> configureInputAction = null, Func<IBearingEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets the bearing or default bearing or keyword.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="keywords">The keywords.</param>
        /// <param name="defaultBearing">The default bearing.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the bearing value, input control, or keyword are returned in the response (if a keyword is returned, the response result will be NaN).</returns>
        Task<IPlatformResponse<double, IBearingEditControl>> GetBearingOrDefaultBearingOrKeyword(string prompt, IKeywordGroup[] keywords, double defaultBearing, Action<IBearingEditControl> configureInputAction = null, Func<IBearingEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets a coordinate.
        /// </summary>
        /// <param name="coordinatePrompt">The coordinate prompt.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateCoordFunc">The validate coordinate function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the coordinate point and the input control are returned in the response.</returns>
        Task<IPlatformResponse<Point3D, ICoordinateEditControl>> GetCoordinate(string coordinatePrompt, Action<ICoordinateEditControl> configureInputAction = null, Func<ICoordinateEditControl, bool> validateCoordFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets a coordinate or keyword.
        /// </summary>
        /// <param name="coordinatePrompt">The coordinate prompt.</param>
        /// <param name="keywords">The keywords.</param>
        /// <param name="defaultKeyword">The default keyword.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="cursorHandler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the coordinate point or keyword and the input control are returned in the response (if a keyword is returned, the response result will be a NaN filled Point3D).</returns>
        Task<IPlatformResponse<Point3D, ICoordinateEditControl>> GetCoordinateOrKeyword(string coordinatePrompt, IKeywordGroup[] keywords = null, IKeyword defaultKeyword = null, Action<ICoordinateEditControl> configureInputAction = null, Func<ICoordinateEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler cursorHandler = null);
        /// <summary>
        /// Gets a distance.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the distance value and the input control are returned in the response.</returns>
        Task<IPlatformResponse<double, IDistanceEditControl>> GetDistance(string prompt, Action<IDistanceEditControl> configureInputAction = null, Func<IDistanceEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets the distance or default distance.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="defaultDistance">The default distance.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the distance value and the input control are returned in the response.</returns>
        Task<IPlatformResponse<double, IDistanceEditControl>> GetDistanceOrDefaultDistance(string prompt, double defaultDistance, Action<IDistanceEditControl> configureInputAction = null, Func<IDistanceEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets the distance or keyword.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="keywords">The keywords.</param>
        /// <param name="defaultKeyword">The default keyword</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the distance value or keyword and the input control are returned in the response (if a keyword is returned, the response result will be double.NaN).</returns>
        Task<IPlatformResponse<double,IDistanceEditControl>> GetDistanceOrKeyword(string prompt, IKeywordGroup[] keywords = null, IKeyword defaultKeyword = null, Action<IDistanceEditControl> configureInputAction = null, Func<IDistanceEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets the distance or default distance or keyword.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="keywords">The keywords.</param>
        /// <param name="defaultDistance">The default distance.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the distance value, input control, or keyword are returned in the response (if a keyword is returned, the response result will be double.NaN).</returns>
        Task<IPlatformResponse<double, IDistanceEditControl>> GetDistanceOrDefaultDistanceOrKeyword(string prompt, IKeywordGroup[] keywords, double defaultDistance = double.NaN, Action<IDistanceEditControl> configureInputAction = null, Func<IDistanceEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets an offset.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the offset value and the input control are returned in the response.</returns>
        Task<IPlatformResponse<double, IOffsetEditControl>> GetOffset(string prompt, Action<IOffsetEditControl> configureInputAction = null, Func<IOffsetEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets the offset or default offset.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="defaultOffset">The default offset.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the offset value and the input control are returned in the response.</returns>
        Task<IPlatformResponse<double, IOffsetEditControl>> GetOffsetOrDefaultOffset(string prompt, double defaultOffset, Action<IOffsetEditControl> configureInputAction = null, Func<IOffsetEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets the offset or keyword.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="keywords">The keywords.</param>
        /// <param name="defaultKeyword">The default keyword.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the offset value or keyword and the input control are returned in the response (if a keyword is returned, the response result will be double.NaN).</returns>
        Task<IPlatformResponse<double, IOffsetEditControl>> GetOffsetOrKeyword(string prompt, IKeywordGroup[] keywords = null, IKeyword defaultKeyword = null, Action<IOffsetEditControl> configureInputAction = null, Func<IOffsetEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets the offset or default offset or keyword.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="keywords">The keywords.</param>
        /// <param name="defaultOffset">The default offset.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the offset value, input control, or keyword and the input control are returned in the response (if a keyword is returned, the response result will be double.NaN).</returns>
        Task<IPlatformResponse<double, IOffsetEditControl>> GetOffsetOrDefaultOffsetOrKeyword(string prompt, IKeywordGroup[] keywords, double defaultOffset = double.NaN, Action<IOffsetEditControl> configureInputAction = null, Func<IOffsetEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets an elevation.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the elevation value and the input control are returned in the response.</returns>
        Task<IPlatformResponse<double, IElevationEditControl>> GetElevation(string prompt, Action<IElevationEditControl> configureInputAction = null, Func<IElevationEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets the elevation or keyword.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="keywords">The keywords.</param>
        /// <param name="defaultKeyword">The default keyword.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the elevation value or keyword and the input control are returned in the response (if a keyword is returned, the response result will be double.NaN).</returns>
        Task<IPlatformResponse<double, IElevationEditControl>> GetElevationOrKeyword(string prompt, IKeywordGroup[] keywords = null, IKeyword defaultKeyword = null, Action<IElevationEditControl> configureInputAction = null, Func<IElevationEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets the elevation or default elevation.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="defaultElevation">The default elevation.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the elevation value and the input control are returned in the response.</returns>
        Task<IPlatformResponse<double, IElevationEditControl>> GetElevationOrDefaultElevation(string prompt, double defaultElevation, Action<IElevationEditControl> configureInputAction = null, Func<IElevationEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets the elevation or default elevation or keyword.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="keywords">The keywords.</param>
        /// <param name="defaultElevation">The default elevation.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the elevation value, input control, or keyword are returned in the response (if a keyword is returned, the response result will be double.NaN).</returns>
        Task<IPlatformResponse<double, IElevationEditControl>> GetElevationOrDefaultElevationOrKeyword(string prompt, IKeywordGroup[] keywords, double defaultElevation, Action<IElevationEditControl> configureInputAction = null, Func<IElevationEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets an entity.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the entity serial number, its serial number, and the input control are returned in the response.</returns>
        /// <seealso cref="Brimeto.Vce.Interfaces.SnapIn.ISnapIn"/>
        Task<IPlatformResponse<Brimeto.Vce.Interfaces.SnapIn.ISnapIn, ISelectEntityControl>> GetEntity(string prompt, Action<ISelectEntityControl> configureInputAction = null, Func<ISelectEntityControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets the entity or keyword.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="keywords">The keywords.</param>
        /// <param name="defaultKeyword">The default keyword.</param>
        /// <param name="configureInputaction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the entity value, its serial number, or keyword and the input control are returned in the response (if a keyword is returned, the response result will be a SnapIn with a serial number of 0).</returns>
        /// <seealso cref="Brimeto.Vce.Interfaces.SnapIn.ISnapIn"/>
        Task<IPlatformResponse<Brimeto.Vce.Interfaces.SnapIn.ISnapIn, ISelectEntityControl>> GetEntityOrKeyword(string prompt, IKeywordGroup[] keywords = null, IKeyword defaultKeyword = null, Action<ISelectEntityControl> configureInputaction = null, Func<ISelectEntityControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets the entity collection.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <param name="waitForUser">if set to <c>true</c> [wait for user].</param>
        /// <returns>The results are asynchronous and the collection of entities, its serial numbers, and the input control are returned in the response. If the results contain no entities, the result value will be a ICollectionOfEntities with a null Entities property.</returns>
        /// <seealso cref="Brimeto.Vce.Interfaces.SnapIn.ICollectionOfEntities"/>
        Task<IPlatformResponse<Brimeto.Vce.Interfaces.SnapIn.ICollectionOfEntities, IMemberSelectionControl>> GetEntityCollection(string prompt, Action<IMemberSelectionControl> configureInputAction = null, Func<IMemberSelectionControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null, bool waitForUser = false);
        /// <summary>
        /// Gets the entity collection or keyword.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="keywords">The keywords.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <param name="waitForUser">if set to <c>true</c> [wait for user].</param>
        /// <returns>The results are asynchronous and the collection of entities, its serial numbers, and the input control are returned in the response. If the results contain no entities, the result value will be a ICollectionOfEntities with a null Entities property.
        /// If a keyword is returned, the response result will be a ICollectionOfEntities with a null Entities property.
        /// </returns>
        /// <seealso cref="Brimeto.Vce.Interfaces.SnapIn.ICollectionOfEntities"/>
        Task<IPlatformResponse<Brimeto.Vce.Interfaces.SnapIn.ICollectionOfEntities, IMemberSelectionControl>> GetEntityCollectionOrKeyword(string prompt, IKeywordGroup[] keywords = null, Action<IMemberSelectionControl> configureInputAction = null, Func<IMemberSelectionControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null, bool waitForUser = false);
        /// <summary>
        /// Gets a name or default name.
        /// </summary>
        /// <param name="enterNamePrompt">The enter name prompt.</param>
        /// <param name="defaultString">The default string.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateNameFunc">The validate name function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the name entered and the input control are returned in the response.</returns>
        Task<IPlatformResponse<string, INameEditControl>> GetNameOrDefaultName(string enterNamePrompt, string defaultString, Action<INameEditControl> configureInputAction = null, Func<INameEditControl, bool> validateNameFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets a side.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="stationComputation">The station computation.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateSideFunc">The validate side function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the side value and the input control are returned in the response.</returns>
        Task<IPlatformResponse<Side, ILeftRightEditControl>> GetSide(string prompt, Brimeto.Vce.Interfaces.Client.IStationComputation stationComputation, Action<ILeftRightEditControl> configureInputAction = null, Func<ILeftRightEditControl, bool> validateSideFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets the side or keyword.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="stationComputation">The station computation.</param>
        /// <param name="keywords">The keywords.</param>
        /// <param name="defaultKeyword">The default keyword.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the side value or keyword and the input control are returned in the response (if a keyword is returned, the response result will be Side.None).</returns>
        Task<IPlatformResponse<Side, ILeftRightEditControl>> GetSideOrKeyword(string prompt, Brimeto.Vce.Interfaces.Client.IStationComputation stationComputation, IKeywordGroup[] keywords, IKeyword defaultKeyword = null, Action<ILeftRightEditControl> configureInputAction = null, Func<ILeftRightEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets the side or default side.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="stationComputation">The station computation.</param>
        /// <param name="defaultSide">The default side.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the side value and the input control are returned in the response.</returns>
        Task<IPlatformResponse<Side, ILeftRightEditControl>> GetSideOrDefaultSide(string prompt, Brimeto.Vce.Interfaces.Client.IStationComputation stationComputation, Side defaultSide, Action<ILeftRightEditControl> configureInputAction = null, Func<ILeftRightEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets the side or default side or keyword.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="stationComputation">The station computation.</param>
        /// <param name="keywords">The keywords.</param>
        /// <param name="defaultSide">The default side.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the side value, input control, or keyword are returned in the response (if a keyword is returned, the response result will be Side.None).</returns>
        Task<IPlatformResponse<Side, ILeftRightEditControl>> GetSideOrDefaultSideOrKeyword(string prompt, Brimeto.Vce.Interfaces.Client.IStationComputation stationComputation, IKeywordGroup[] keywords, Side defaultSide, Action<ILeftRightEditControl> configureInputAction = null, Func<ILeftRightEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets an angle station.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="stationComputation">The station computation.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateSideFunc">The validate side function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the station value and the input control are returned in the response.</returns>
        Task<IPlatformResponse<double, IStationEditControl>> GetStation(string prompt, Brimeto.Vce.Interfaces.Client.IStationComputation stationComputation, Action<IStationEditControl> configureInputAction = null, Func<IStationEditControl, bool> validateSideFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets the station or keyword.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="stationComputation">The station computation.</param>
        /// <param name="keywords">The keywords.</param>
        /// <param name="defaultKeyword">The default keyword.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the station value or keyword and the input control are returned in the response (if a keyword is returned, the result will be NaN).</returns>
        Task<IPlatformResponse<double, IStationEditControl>> GetStationOrKeyword(string prompt, Brimeto.Vce.Interfaces.Client.IStationComputation stationComputation, IKeywordGroup[] keywords = null, IKeyword defaultKeyword = null, Action<IStationEditControl> configureInputAction = null, Func<IStationEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets the station or default station.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="stationComputation">The station computation.</param>
        /// <param name="defaultStation">The default station.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the station value and the input control are returned in the response.</returns>
        Task<IPlatformResponse<double, IStationEditControl>> GetStationOrDefaultStation(string prompt, Brimeto.Vce.Interfaces.Client.IStationComputation stationComputation, double defaultStation, Action<IStationEditControl> configureInputAction = null, Func<IStationEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets the station or default station or keyword.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="stationComputation">The station computation.</param>
        /// <param name="keywords">The keywords.</param>
        /// <param name="defaultStation">The default station.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the station value, input control, or keyword and the input control are returned in the response (if a keyword is returned, the response result will be double.NaN).</returns>
        Task<IPlatformResponse<double, IStationEditControl>> GetStationOrDefaultStationOrKeyword(string prompt, Brimeto.Vce.Interfaces.Client.IStationComputation stationComputation, IKeywordGroup[] keywords, double defaultStation, Action<IStationEditControl> configureInputAction = null, Func<IStationEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets a vertical angle.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the vertical angle value and the input control are returned in the response.</returns>
        Task<IPlatformResponse<double, IVerticalAngleEditControl>> GetVerticalAngle(string prompt, Action<IVerticalAngleEditControl> configureInputAction = null, Func<IVerticalAngleEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets the vertical angle or keyword.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="keywords">The keywords.</param>
        /// <param name="defaultKeyword">The default keyword.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the vertical angle value or keyword and the input control are returned in the response (if a keyword is returned, the response result will be double.NaN).</returns>
        Task<IPlatformResponse<double, IVerticalAngleEditControl>> GetVerticalAngleOrKeyword(string prompt, IKeywordGroup[] keywords = null, IKeyword defaultKeyword = null, Action<IVerticalAngleEditControl> configureInputAction = null, Func<IVerticalAngleEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets the vertical angle or default vertical angle.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="defaultVerticalAngle">The default vertical angle.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the vertical angle value and the input control are returned in the response.</returns>
        Task<IPlatformResponse<double, IVerticalAngleEditControl>> GetVerticalAngleOrDefaultVerticalAngle(string prompt, double defaultVerticalAngle, Action<IVerticalAngleEditControl> configureInputAction = null, Func<IVerticalAngleEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets the vertical angle or default vertical angle or keyword.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="keywords">The keywords.</param>
        /// <param name="defaultVerticalAngle">The default vertical angle.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the vertical angle value, input control, or keyword are returned in the response (if a keyword is returned, the response result will be double.NaN).</returns>
        Task<IPlatformResponse<double, IVerticalAngleEditControl>> GetVerticalAngleOrDefaultVerticalAngleOrKeyword(string prompt, IKeywordGroup[] keywords, double defaultVerticalAngle, Action<IVerticalAngleEditControl> configureInputAction = null, Func<IVerticalAngleEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Writes to console.
        /// </summary>
        /// <param name="message">The message.</param>
        void WriteToConsole(string message);
        /// <summary>
        /// Draws the cursor.
        /// </summary>
        /// <param name="cursor">The cursor.</param>
        void DrawCursor(ICursor cursor);
        /// <summary>
        /// Gets an integer.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <returns>The results are asynchronous and the integer value and the input control are returned in the response.</returns>
        Task<IPlatformResponse<int, INumericEditControl>> GetInteger(string prompt, Action<INumericEditControl> configureInputAction = null, Func<INumericEditControl, bool> validateInputFunc = null);
        /// <summary>
        /// Gets the integer or keyword.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="keywordGroups">The keyword groups.</param>
        /// <param name="defaultKeyword">The default keyword.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <returns>The results are asynchronous and the integer value or keyword and the input control are returned in the response (if a keyword is returned, the response result will be int.MinValue).</returns>
        Task<IPlatformResponse<int, INumericEditControl>> GetIntegerOrKeyword(string prompt, IKeywordGroup[] keywordGroups = null, IKeyword defaultKeyword = null, Action<INumericEditControl> configureInputAction = null, Func<INumericEditControl, bool> validateInputFunc = null);
        /// <summary>
        /// Gets the integer or default integer.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="defaultInteger">The default integer.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <returns>The results are asynchronous and the integer value and the input control are returned in the response.</returns>
        Task<IPlatformResponse<int, INumericEditControl>> GetIntegerOrDefaultInteger(string prompt, int defaultInteger, Action<INumericEditControl> configureInputAction = null, Func<INumericEditControl, bool> validateInputFunc = null);
        /// <summary>
        /// Gets the integer or default integer or keyword.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="keywords">The keywords.</param>
        /// <param name="defaultInteger">The default integer.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the integer value, keyword, or input control are returned in the response (if a keyword is returned, the response result will be int.MinValue).</returns>
        Task<IPlatformResponse<int, INumericEditControl>> GetIntegerOrDefaultIntegerOrKeyword(string prompt, IKeywordGroup[] keywords, int defaultInteger, Action<INumericEditControl> configureInputAction = null, Func<INumericEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets a double.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <returns>The results are asynchronous and the double value and the input control are returned in the response.</returns>
        Task<IPlatformResponse<double, INumericEditControl>> GetDouble(string prompt, Action<INumericEditControl> configureInputAction = null, Func<INumericEditControl, bool> validateInputFunc = null);
        /// <summary>
        /// Gets the double or keyword.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="keywordGroups">The keyword groups.</param>
        /// <param name="defaultKeyword">The default keyword.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <returns>The results are asynchronous and the integer value or keyword and the input control are returned in the response (if a keyword is returned, the response result will be double.NaN).</returns>
        Task<IPlatformResponse<double, INumericEditControl>> GetDoubleOrKeyword(string prompt, IKeywordGroup[] keywordGroups = null, IKeyword defaultKeyword = null, Action<INumericEditControl> configureInputAction = null, Func<INumericEditControl, bool> validateInputFunc = null);
        /// <summary>
        /// Gets the double or default double.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="defaultDouble">The default double.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <returns>The results are asynchronous and the double value and the input control are returned in the response.</returns>
        Task<IPlatformResponse<double, INumericEditControl>> GetDoubleOrDefaultDouble(string prompt, double defaultDouble, Action<INumericEditControl> configureInputAction = null, Func<INumericEditControl, bool> validateInputFunc = null);
        /// <summary>
        /// Gets the double or default double or keyword.
        /// </summary>
        /// <param name="prompt">The prompt.</param>
        /// <param name="keywords">The keywords.</param>
        /// <param name="defaultDouble">The default integer.</param>
        /// <param name="configureInputAction">The configure input action.</param>
        /// <param name="validateInputFunc">The validate input function.</param>
        /// <param name="handler">The show GDI cursor handler.</param>
        /// <returns>The results are asynchronous and the double value, keyword, or input control are returned in the response (if a keyword is returned, the response result will be double.NaN).</returns>
        Task<IPlatformResponse<double, INumericEditControl>> GetDoubleOrDefaultDoubleOrKeyword(string prompt, IKeywordGroup[] keywords, double defaultDouble, Action<INumericEditControl> configureInputAction = null, Func<INumericEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler handler = null);
        /// <summary>
        /// Gets the project the command works in.
        /// </summary>
        Brimeto.Vce.Core.Components.Project SelectedProject { get; }
        /// <summary>
        /// Gets the holder of the command settings.
        /// </summary>
        IClientSupport SettingsController { get; }
    }
} 
