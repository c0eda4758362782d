/*
 * Collects the input for one arc segment of a linestring from the command line and returns a
 * setter that later applies it to the new element. GetSetValueMethod first asks for a radius,
 * accepting close or segment-type keywords along the way, and then asks for the arc side and large
 * or small choice. The answers are captured in a closure that runs SetArc, which writes them to
 * the arc segment. SetArc also saves them in the command settings, so the next arc offers them as
 * defaults.
 */
using System;
using System.Threading.Tasks;
using Brimeto.Sdk.Alignment.Linestring;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Alignment.Parameters;
using Brimeto.Vce.Extensions;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Internal.Geometry;
using Brimeto.Vce.Properties;
using Brimeto.Vce.Options;

namespace Brimeto.Sdk.UI.Commands.LinestringHelpers.Segments
{
    public class Arc : SegmentBase
    {
        private const string LeftKeyword = "left";
        private const string RightKeyword = "right";
        private const string LargeKeyword = "Large";
        private const string SmallKeyword = "Small";
        private const string RadiusSettingKey = "Arc_Constant_Radius";
        private const string SideSettingKey = "Arc_Constant_Side";
        private const string LargeSmallSettingKey = "Arc_Constant_LargeSmall";

        public override Type SegmentType { get { return typeof (IArcSegment); } }

        public override bool NeedInput
        {
            get
            {
                return true;
            }
        }

        public override async Task<(bool, Action<IElement>)> GetSetValueMethod( ICommandLineCommandPlatform platform, InputHelper inputHelper)
        {
            var radius = GetDefaultRadius(platform.ClientSupport.CommandSettings);
            // Holds the close keywords, which are offered only when the linestring can be closed;
            // ProcessResponse also receives this group so it can recognise them.
            var linestringClosableKeywordAndOpenKeywords = new ClassifiedKeywordGroups(null, null);

            if (inputHelper.CanClose)
            {
                linestringClosableKeywordAndOpenKeywords.Add(inputHelper.CloseKeyword);
                linestringClosableKeywordAndOpenKeywords.Add(inputHelper.CloseKeyword.Keywords[0].Value);
            }

            // The radius prompt accepts the close keywords plus the segment-type and current-type
            // groups, so the user can switch segment kind instead of typing a radius.
            var keywordGroups1 = linestringClosableKeywordAndOpenKeywords.GetKeywords(new KeywordGroup[] { inputHelper.SegmentType, inputHelper.CurrentTypeKeyword });

            // When the linestring already has an end point and a view exists, the end point
            // becomes the anchor, so a picked distance is measured from there.
            Action<IDistanceEditControl> setDistanceEditControl = control =>
            {
                control.CursorStyle = CursorStyle.MouseAndGdiCoordinateSnap;
                if (!inputHelper.EndOfLinestring.IsUndefined && !inputHelper.TargetView.IsNull())
                    control.AnchorPoint = new MousePosition(inputHelper.TargetView, inputHelper.EndOfLinestring, inputHelper.CoordinateSystem);
            };

            // A NaN distance prints an invalid-input error and is rejected; zero or negative
            // distances are rejected without a message.
            Func<IDistanceEditControl, bool> isValidEditControl = control =>
            {
                if (double.IsNaN(control.Distance))
                {
                    platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidInput);
                    return false;
                }

                return control.Distance <= 0 ? false : true;
            };

            // Re-prompts until ProcessResponse reports that a radius was accepted. Item1 is the
            // radius, Item2 asks for another prompt, and Item3 aborts the whole segment.
            while (platform.CommandRunning)
            {
                IPlatformResponse<double, IDistanceEditControl> inputResponse = null;
                // NaN means no radius has been stored yet, so the prompt offers no default;
                // otherwise the last used radius is the default.
                if (double.IsNaN(radius))
                    inputResponse = await platform.GetDistanceOrKeyword(StringTable.CommandLine_LinestringHelpers_Prompt_EnterRadius, keywordGroups1, null, setDistanceEditControl, isValidEditControl, null);
                else
                    inputResponse = await platform.GetDistanceOrDefaultDistanceOrKeyword(StringTable.CommandLine_LinestringHelpers_Prompt_EnterRadius, keywordGroups1, radius, setDistanceEditControl, isValidEditControl, null);

                var result = inputHelper.ProcessResponse(platform, inputResponse, linestringClosableKeywordAndOpenKeywords);

                radius = result.Item1;

                var promptAgain = result.Item2;

                if (result.Item3)
                    return (false, null);
                else if (!promptAgain)
                    break;
            }

            // Cleared only after a radius is accepted, so a cancelled radius prompt leaves the
            // flag unchanged.
            inputHelper.IsFirstInput = false;

            var sideKeyword = GetDefaultSideKeyword(platform.ClientSupport.CommandSettings);
            var arcSideKeywordGroup = GetDefaultLargeSmallKeyword(platform.ClientSupport.CommandSettings);

            var keywordGroups = new KeywordGroup[] { sideKeyword, arcSideKeywordGroup };

            // The default side shown in the prompt comes from the stored side keyword; anything
            // other than the right keyword counts as left.
            var side = sideKeyword.CurrentKeyword == Resources.Common_Keyword_Right ? Side.Right : Side.Left;

            while (platform.CommandRunning)
            {
                // Loop exits only on a side choice: accepting the default or typing a side
                // keyword. A large or small keyword only changes that group and prompts again.
                var sideResponse = await platform.GetSideOrDefaultSideOrKeyword(StringTable.CommandLine_Common_Prompt_ArcSide, inputHelper.Linestring, keywordGroups, side, null, null, null);

                if (sideResponse.Status == PlatformResponseStatus.Cancel)
                {
                    return (false, null);
                }

                // Accepting the default side, or clicking a side, copies that side into the
                // keyword group, because the direction below is read from the group and not from
                // the response.
                if (sideResponse.Status == PlatformResponseStatus.Default)
                {
                    if (sideResponse.Value == Side.Right)
                        sideKeyword.SetCurrentKeyword(Resources.Common_Keyword_Right);
                    else
                        sideKeyword.SetCurrentKeyword(Resources.Common_Keyword_Left);
                    break;
                }
                else if (sideResponse.Status == PlatformResponseStatus.Keyword)
                {
                    // SetCurrentKeyword reports whether the typed value belongs to the group; the
                    // side group is tried first, then the large or small group.
                    if (sideKeyword.SetCurrentKeyword(sideResponse.Keyword.Value))
                    {
                        break;
                    }
                    else if (arcSideKeywordGroup.SetCurrentKeyword(sideResponse.Keyword.Value))
                    {
                    }
                    else {
                        platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
                    }
                }
                else
                {
                    // Statuses other than cancel, default and keyword are not expected here and
                    // stop the command.
                    throw new Exception($"Unexpected {nameof(PlatformResponseStatus)} value when requesting side input prompt in {nameof(Arc)}");
                }
            }

            // Copied to a local so the closure captures the final radius.
            var radiusToPass = radius;

            // Right maps to clockwise; every other keyword, including the stored left, maps to
            // counter-clockwise.
            var dir = sideKeyword.CurrentKeyword == Resources.Common_Keyword_Right ? Direction.Clockwise : Direction.CounterClockwise;

            // Large is the fallback: only an exact match on the small keyword gives Small.
            var ls = arcSideKeywordGroup.CurrentKeyword == KeywordConstants.ArcSmall ? ArcLargeSmall.Small : ArcLargeSmall.Large;

            // Nothing is applied yet; the caller runs this action on the element it creates.
            return (true, (Action<IElement>)((element) => SetArc(element, platform, radiusToPass, dir, ls)));
        }

        /// <summary>
        /// Throws if the element is not an arc segment. Otherwise it sets radius, direction and
        /// size, then stores them as the defaults for the next arc.
        /// </summary>
        private void SetArc(IElement element, ICommandLineCommandPlatform platform, double radius, Direction direction, ArcLargeSmall ls)
        {
            var arc = element as IArcSegment;
            if (arc == null)
            {
                throw new Exception("Element should be IArcSegment");
            }

            arc.Radius = radius;
            arc.LeftRight = direction;
            arc.LargeSmall = ls;

            SetDefaultValues(
                platform.ClientSupport.CommandSettings,
                radius,
                direction,
                ls);
        }

        #region Command Settings Accessors

        /// <summary>
        /// NaN is the fallback when no radius is stored, and it selects the prompt without a
        /// default.
        /// </summary>
        private static double GetDefaultRadius(ICommandSettings settings)
        {
            return settings.GetDouble(
                Resources.CommandSettings_Grading_StringDouble_Arc_Radius_Default,
                double.NaN);
        }

        /// <summary>
        /// Builds the small or large choice and preselects the stored keyword, falling back to the
        /// small short keyword.
        /// </summary>
        private static KeywordGroup GetDefaultLargeSmallKeyword(ICommandSettings commandSettings)
        {
            var keywords = new Keyword[]
            {
                new Keyword(
                    Resources.CommandLineCommand_Keyword_Small_Short,
                    Resources.CommandLineCommand_Keyword_Small_Long,
                    StringTable.CommandLine_LinestringHelpers_Arc_KeywordCaption_Small),
                new Keyword(
                    Resources.CommandLineCommand_Keyword_Large_Short,
                    Resources.CommandLineCommand_Keyword_Large_Long,
                    StringTable.CommandLine_LinestringHelpers_Arc_KeywordCaption_Large)
            };

            var keywordGroup = new KeywordGroup(
                keywords,
                StringTable.CommandLine_LinestringHelpers_Arc_KeywordCaption_SmallLarge,
                true);

            var value = commandSettings.GetString(KeywordConstants.ArcLargeSmall, Resources.CommandLineCommand_Keyword_Small_Short);

            keywordGroup.SetCurrentKeyword(value);

            return keywordGroup;
        }

        /// <summary>
        /// Builds the left or right choice and preselects the stored keyword, falling back to the
        /// left short keyword.
        /// </summary>
        private static KeywordGroup GetDefaultSideKeyword(ICommandSettings commandSettings)
        {
            var keywords = new Keyword[]
            {
                new Keyword(
                    Resources.CommandLineCommand_Keyword_Left_Short,
                    Resources.CommandLineCommand_Keyword_Left_Long,
                    StringTable.CommandLineWindowViewModel_GetSideOrDefaultSideOrKeyword_Left),
                new Keyword(
                    Resources.CommandLineCommand_Keyword_Right_Short,
                    Resources.CommandLineCommand_Keyword_Right_Long,
                    StringTable.CommandLineWindowViewModel_GetSideOrDefaultSideOrKeyword_Right)
            };

            var keywordGroup = new KeywordGroup(
                keywords,
                StringTable.CommandLine_LinestringHelpers_Arc_KeywordCaption_ArcSide,
                false);

            var value = commandSettings.GetString(KeywordConstants.ArcSide, Resources.CommandLineCommand_Keyword_Left_Short);

            keywordGroup.SetCurrentKeyword(value);

            return keywordGroup;
        }

        /// <summary>
        /// Stores the short keywords that GetDefaultSideKeyword and GetDefaultLargeSmallKeyword
        /// read back. Clockwise is stored as right and anything else as left; Small is stored as
        /// small and anything else as large.
        /// </summary>
        private static void SetDefaultValues(ICommandSettings commandSettings, double radius, Direction direction, ArcLargeSmall largeSmall)
        {
            commandSettings.SetDouble(Resources.CommandSettings_Grading_StringDouble_Arc_Radius_Default, radius);
            commandSettings.SetString(
                KeywordConstants.ArcSide,
                direction == Direction.Clockwise ? Resources.CommandLineCommand_Keyword_Right_Short : Resources.CommandLineCommand_Keyword_Left_Short);
            commandSettings.SetString(
                KeywordConstants.ArcLargeSmall,
                largeSmall == ArcLargeSmall.Small ? Resources.CommandLineCommand_Keyword_Small_Short : Resources.CommandLineCommand_Keyword_Large_Short);
        }

        #endregion
    }
}
