// The location's coordinate prompt, a point typed or picked in a view, or a keyword.
using System;
using System.Threading.Tasks;
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.UI.Commands.LinestringHelpers.Locations
{
    internal static class CoordinateInput
    {
        internal static Task<IPlatformResponse<Point3D, ICoordinateEditControl>> GetPointFromCoordinateOrVisualSelectionKeyword(this ICommandLineCommandPlatform platform,
            string prompt, IKeywordGroup[] keywords, Action<ICoordinateEditControl> configureInputAction, Func<ICoordinateEditControl, bool> validateInputFunc, ShowGdiCursorHandler handler)
            => platform.GetCoordinateOrKeyword(prompt, keywords, null, configureInputAction, validateInputFunc, handler);
    }
}
