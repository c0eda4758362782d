// The keyword groups the line-string inputs share.
using Brimeto.Vce.Interfaces;

namespace Brimeto.Sdk.UI.Commands.LinestringHelpers
{
    internal static class CommonElementsCreator
    {
        /// <summary>The elevation input mode: the auto-advanced elevation keyword, selected as the settings last left it.</summary>
        internal static KeywordGroup GetElevationInputKeywordGroup(ICommandSettings settings) => Locations.LocationBase.GetAutoAdvancedElevationKeyword(settings);
    }
}
