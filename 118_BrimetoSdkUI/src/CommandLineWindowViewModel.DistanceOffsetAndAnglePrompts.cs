/*
 * Exposes the distance, offset, elevation and angle prompts of the command-line view model. Each
 * one hands its arguments to the shared GetDouble routine on a thread-pool thread through Task.Run
 * and returns that task. The methods differ only in the RequestType they pass, whether a default
 * value is allowed, and whether keyword groups and a default keyword are forwarded. Where no
 * default is permitted, double.NaN fills the default-value argument. The edit control type in each
 * returned response matches the request kind: distance, offset, elevation or angular.
 */
using System;
using System.Reactive;
using System.Threading.Tasks;
using ReactiveUI;
using Planar = Brimeto.Sdk.Geometry.Planar;
using Brimeto.Sdk;
namespace Brimeto.Sdk.UI
{
public sealed partial class CommandLineWindowViewModel :
    ReactiveObject,
    ICommandLineCommandPlatform,
    IDisposable
{
/// <summary>
/// Plain distance prompt with no keywords and no default, so isDefaultAllowed is false and NaN
/// occupies the default slot.
/// </summary>
public Task<IPlatformResponse<double, IDistanceEditControl>> GetDistance(
    string prompt,
    Action<IDistanceEditControl>? configureInputAction = null,
    Func<IDistanceEditControl, bool>? validateInputFunc = null,
    ShowGdiCursorHandler? handler = null)
{
    // Task.Run runs GetDouble off the caller's thread, so awaiting callers are not blocked while
    // input is gathered; an exception thrown by GetDouble surfaces through the returned task.
    return Task.Run(() => GetDouble(
        prompt,
        RequestType.Distance,
        isDefaultAllowed: false,
        double.NaN,
        keywords: null,
        defaultKeyword: null,
        configureInputAction,
        validateInputFunc,
        handler));
}

/// <summary>
/// Both keywords and defaultKeyword may be null, in which case GetDouble receives exactly the same
/// arguments as from GetDistance.
/// </summary>
public Task<IPlatformResponse<double, IDistanceEditControl>> GetDistanceOrKeyword(
    string prompt,
    IKeywordGroup[]? keywords = null,
    IKeyword? defaultKeyword = null,
    Action<IDistanceEditControl>? configureInputAction = null,
    Func<IDistanceEditControl, bool>? validateInputFunc = null,
    ShowGdiCursorHandler? handler = null)
{
    return Task.Run(() => GetDouble(
        prompt,
        RequestType.Distance,
        isDefaultAllowed: false,
        double.NaN,
        keywords,
        defaultKeyword,
        configureInputAction,
        validateInputFunc,
        handler));
}

/// <summary>
/// A default is always allowed here, so defaultDistance is forwarded with isDefaultAllowed true
/// even when the caller passes NaN.
/// </summary>
public Task<IPlatformResponse<double, IDistanceEditControl>> GetDistanceOrDefaultDistance(
    string prompt,
    double defaultDistance,
    Action<IDistanceEditControl>? configureInputAction = null,
    Func<IDistanceEditControl, bool>? validateInputFunc = null,
    ShowGdiCursorHandler? handler = null)
{
    return Task.Run(() => GetDouble(
        prompt,
        RequestType.Distance,
        isDefaultAllowed: true,
        defaultDistance,
        keywords: null,
        defaultKeyword: null,
        configureInputAction,
        validateInputFunc,
        handler));
}

/// <summary>
/// keywords is non-nullable here, while defaultDistance is optional and defaults to NaN.
/// </summary>
public Task<IPlatformResponse<double, IDistanceEditControl>> GetDistanceOrDefaultDistanceOrKeyword(
    string prompt,
    IKeywordGroup[] keywords,
    double defaultDistance = double.NaN,
    Action<IDistanceEditControl>? configureInputAction = null,
    Func<IDistanceEditControl, bool>? validateInputFunc = null,
    ShowGdiCursorHandler? handler = null)
{
    // The default flag is derived from the value: defaultDistance 2.5 gives isDefaultAllowed true,
    // while the NaN default gives false. The call then matches GetDistanceOrKeyword with no
    // default keyword, because defaultKeyword is always null on this path.
    return Task.Run(() => GetDouble(
        prompt,
        RequestType.Distance,
        !double.IsNaN(defaultDistance),
        defaultDistance,
        keywords,
        defaultKeyword: null,
        configureInputAction,
        validateInputFunc,
        handler));
}

/// <summary>
/// Offset counterpart of GetDistance: same arguments apart from RequestType.Offset and the
/// IOffsetEditControl type of the callbacks and response.
/// </summary>
public Task<IPlatformResponse<double, IOffsetEditControl>> GetOffset(
    string prompt,
    Action<IOffsetEditControl>? configureInputAction = null,
    Func<IOffsetEditControl, bool>? validateInputFunc = null,
    ShowGdiCursorHandler? handler = null)
{
    return Task.Run(() => GetDouble(
        prompt,
        RequestType.Offset,
        isDefaultAllowed: false,
        double.NaN,
        keywords: null,
        defaultKeyword: null,
        configureInputAction,
        validateInputFunc,
        handler));
}

/// <summary>
/// Either keyword argument may be left null, which reduces this call to GetOffset.
/// </summary>
public Task<IPlatformResponse<double, IOffsetEditControl>> GetOffsetOrKeyword(
    string prompt,
    IKeywordGroup[]? keywords = null,
    IKeyword? defaultKeyword = null,
    Action<IOffsetEditControl>? configureInputAction = null,
    Func<IOffsetEditControl, bool>? validateInputFunc = null,
    ShowGdiCursorHandler? handler = null)
{
    return Task.Run(() => GetDouble(
        prompt,
        RequestType.Offset,
        isDefaultAllowed: false,
        double.NaN,
        keywords,
        defaultKeyword,
        configureInputAction,
        validateInputFunc,
        handler));
}

/// <summary>
/// isDefaultAllowed is fixed to true, so defaultOffset is forwarded as given.
/// </summary>
public Task<IPlatformResponse<double, IOffsetEditControl>> GetOffsetOrDefaultOffset(
    string prompt,
    double defaultOffset,
    Action<IOffsetEditControl>? configureInputAction = null,
    Func<IOffsetEditControl, bool>? validateInputFunc = null,
    ShowGdiCursorHandler? handler = null)
{
    return Task.Run(() => GetDouble(
        prompt,
        RequestType.Offset,
        isDefaultAllowed: true,
        defaultOffset,
        keywords: null,
        defaultKeyword: null,
        configureInputAction,
        validateInputFunc,
        handler));
}

public Task<IPlatformResponse<double, IOffsetEditControl>> GetOffsetOrDefaultOffsetOrKeyword(
    string prompt,
    IKeywordGroup[] keywords,
    double defaultOffset = double.NaN,
    Action<IOffsetEditControl>? configureInputAction = null,
    Func<IOffsetEditControl, bool>? validateInputFunc = null,
    ShowGdiCursorHandler? handler = null)
{
    // As with distances, a NaN defaultOffset turns the default off and a real number such as 0.5
    // turns it on; no default keyword is passed.
    return Task.Run(() => GetDouble(
        prompt,
        RequestType.Offset,
        !double.IsNaN(defaultOffset),
        defaultOffset,
        keywords,
        defaultKeyword: null,
        configureInputAction,
        validateInputFunc,
        handler));
}

/// <summary>
/// Elevation prompt with neither keywords nor a default value, using RequestType.Elevation and
/// IElevationEditControl.
/// </summary>
public Task<IPlatformResponse<double, IElevationEditControl>> GetElevation(
    string prompt,
    Action<IElevationEditControl>? configureInputAction = null,
    Func<IElevationEditControl, bool>? validateInputFunc = null,
    ShowGdiCursorHandler? handler = null)
{
    return Task.Run(() => GetDouble(
        prompt,
        RequestType.Elevation,
        isDefaultAllowed: false,
        double.NaN,
        keywords: null,
        defaultKeyword: null,
        configureInputAction,
        validateInputFunc,
        handler));
}

/// <summary>
/// Angle prompt that accepts optional keyword groups and a default keyword, both of which may be
/// null.
/// </summary>
public Task<IPlatformResponse<double, IAngularEditControl>> GetAngleOrKeyword(
    string prompt,
    IKeywordGroup[]? keywords = null,
    IKeyword? defaultKeyword = null,
    Action<IAngularEditControl>? configureInputAction = null,
    Func<IAngularEditControl, bool>? validateInputFunc = null,
    ShowGdiCursorHandler? handler = null)
{
    return Task.Run(() => GetDouble(
        prompt,
        RequestType.Angle,
        isDefaultAllowed: false,
        double.NaN,
        keywords,
        defaultKeyword,
        configureInputAction,
        validateInputFunc,
        handler));
}

/// <summary>
/// Plain angle prompt: no keywords, no default, and NaN in the default slot.
/// </summary>
public Task<IPlatformResponse<double, IAngularEditControl>> GetAngle(
    string prompt,
    Action<IAngularEditControl>? configureInputAction = null,
    Func<IAngularEditControl, bool>? validateInputFunc = null,
    ShowGdiCursorHandler? handler = null)
{
    return Task.Run(() => GetDouble(
        prompt,
        RequestType.Angle,
        isDefaultAllowed: false,
        double.NaN,
        keywords: null,
        defaultKeyword: null,
        configureInputAction,
        validateInputFunc,
        handler));
}

/// <summary>
/// The parameter named defaultDistance is forwarded as the angle default, with isDefaultAllowed
/// always true.
/// </summary>
public Task<IPlatformResponse<double, IAngularEditControl>> GetAngleOrDefaultAngle(
    string prompt,
    double defaultDistance,
    Action<IAngularEditControl>? configureInputAction = null,
    Func<IAngularEditControl, bool>? validateInputFunc = null,
    ShowGdiCursorHandler? handler = null)
{
    return Task.Run(() => GetDouble(
        prompt,
        RequestType.Angle,
        isDefaultAllowed: true,
        defaultDistance,
        keywords: null,
        defaultKeyword: null,
        configureInputAction,
        validateInputFunc,
        handler));
}

/// <summary>
/// Unlike the distance and offset counterparts, defaultAngle has no default value, so callers must
/// pass it explicitly; passing NaN still disables the default.
/// </summary>
public Task<IPlatformResponse<double, IAngularEditControl>> GetAngleOrDefaultAngleOrKeyword(
    string prompt,
    IKeywordGroup[] keywords,
    double defaultAngle,
    Action<IAngularEditControl>? configureInputAction = null,
    Func<IAngularEditControl, bool>? validateInputFunc = null,
    ShowGdiCursorHandler? handler = null)
{
    // isDefaultAllowed comes from !double.IsNaN(defaultAngle), so a value of 90 enables the
    // default and NaN disables it; defaultKeyword is always null here.
    return Task.Run(() => GetDouble(
        prompt,
        RequestType.Angle,
        !double.IsNaN(defaultAngle),
        defaultAngle,
        keywords,
        defaultKeyword: null,
        configureInputAction,
        validateInputFunc,
        handler));
}
}
}
