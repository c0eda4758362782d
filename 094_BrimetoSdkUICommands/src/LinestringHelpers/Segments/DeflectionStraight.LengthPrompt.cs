// The deflection straight's length prompt, in the form of its angle prompt.
using System.Threading.Tasks;
using Brimeto.Sdk.UI.Commands.CommandLine;

namespace Brimeto.Sdk.UI.Commands.LinestringHelpers.Segments
{
    public partial class DeflectionStraight
    {
        /// <summary>Asks for the straight's length (the last one given as the default), the preview drawn at the angle given.</summary>
        private static async Task<(bool HandleResult, double Length)> GetSegmentLength(ICommandLineCommandPlatform platform, InputHelper inputHelper, KeywordGroup defType, KeywordGroup elevationKeywords, double angle)
        {
            // NaN stands for "no default" here; the prompt below is picked by checking for it.
            var defaultLength = GetDefaultLength(platform.ClientSupport.CommandSettings);

            ClassifiedKeywordGroups keywordGroups = new ClassifiedKeywordGroups(null, null);
            keywordGroups.Add(defType);
            if (elevationKeywords != null)
                keywordGroups.Add(elevationKeywords);
            // Close is offered only when CanClose is true; its group and its first keyword's value
            // are both added, so CloseKeyword must hold at least one keyword.
            if (inputHelper.CanClose == true)
            {
                keywordGroups.Add(inputHelper.CloseKeyword);
                keywordGroups.Add(inputHelper.CloseKeyword.Keywords[0].Value);
            }
            var keywords = keywordGroups.GetKeywords(new KeywordGroup[] { inputHelper.SegmentType, inputHelper.CurrentTypeKeyword });

            System.Action<IDistanceEditControl> cursorEvent = (editControl) => DistanceControlCursorEvent(editControl, inputHelper);
            System.Func<IDistanceEditControl, bool> changedEvent = (editControl) => DistanceControlChangedEvent(editControl, platform);
            // The preview captures the angle passed in, so the length being typed is drawn along
            // that fixed direction.
            ShowGdiCursorHandler preview = (sender, e) => DistancePreviewEvent(sender, e, platform, inputHelper, defType, angle);

            while (platform.CommandRunning)
            {
                var response =
                    (double.IsNaN(defaultLength)) ?
                    await platform.GetDistanceOrKeyword(StringTable.CommandLine_LinestringHelpers_Prompt_DeflectionStraight_EnterLength, keywords, null, cursorEvent, changedEvent, preview) :
                    await platform.GetDistanceOrDefaultDistanceOrKeyword(StringTable.CommandLine_LinestringHelpers_Prompt_DeflectionStraight_EnterLength, keywords, defaultLength, cursorEvent, changedEvent, preview);
                // An exit request wins over a repeat; only a response that asks for neither gives
                // the length.
                var (length, repeat, setExit) = inputHelper.ProcessResponse(platform, response, keywordGroups);
                if (setExit)
                    return (false, double.NaN);
                if (repeat == false)
                    return (true, length);
            }
            // Reached once the command stops running, with the same result as an exit.
            return (false, double.NaN);
        }
    }
}
