/*
 * Asks the user for a PI arc radius and hands back a setter that applies it to an element.
 * GetSetValueMethod starts from the radius stored in command settings and offers it as a default
 * unless it is NaN. Each answer goes through the InputHelper. The returned setter writes the
 * radius onto an IPIArcSegment and stores it back as the next default.
 */
using System;
using System.Threading.Tasks;
using Brimeto.Sdk.UI.Commands.CommandLine;
using Brimeto.Sdk.UI.Commands.LinestringHelpers.Segments.ModifyArc;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Units;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Sdk.UI.Commands.Core;

namespace Brimeto.Sdk.UI.Commands.LinestringHelpers.Segments
{
    /// <inheritdoc />
    public class PIArc : SegmentBase
    {
        /// <summary>
        /// Settings key shared by GetDefaultRadius and SetDefaultRadius, so a radius applied once
        /// becomes the default offered by the next prompt.
        /// </summary>
        private const string s_PIArcConstantRadius = "PIArc_Constant_Radius";

        /// <inheritdoc />
        public override Type SegmentType => typeof(IPIArcSegment);

        /// <inheritdoc />
        public override bool NeedInput => true;

        /// <inheritdoc />
        public override async Task<(bool isComplete, Action<IElement> setValue)> GetSetValueMethod(ICommandLineCommandPlatform platform, InputHelper inputHelper)
        {
            var radius = GetDefaultRadius(platform.ClientSupport.CommandSettings);

            var keywords = new ClassifiedKeywordGroups();

            if (!inputHelper.CanClose)
            {
                keywords.Add(inputHelper.CloseKeyword);
                keywords.Add(inputHelper.CloseKeyword.Keywords[0].Value);
            }

            KeywordGroup[] keywordGroups = keywords.GetKeywords(new[] { inputHelper.SegmentType, inputHelper.CurrentTypeKeyword });

            // Returns true only for a non-positive distance, after printing an invalid-input
            // error; NaN and positive distances return false.
            bool verifyInput(IDistanceEditControl x)
            {
                if (double.IsNaN(x.Distance))
                {
                    return false;
                }
                else if (x.Distance <= 0)
                {
                    platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidInput);
                    return true;
                }

                return false;
            }

            double radius2;
            IPlatformResponse<double, IDistanceEditControl> response;

            // Each pass keeps the processed answer as radius, so a repeated prompt offers it as
            // the default. A close request returns at once with no setter, and an answer the
            // helper marks incomplete ends the loop.
            while (platform.CommandRunning)
            {
                // NaN means there is no default to show, so the prompt accepts only a distance or
                // a keyword.
                if (double.IsNaN(radius))
                {
                    response = await platform.GetDistanceOrKeyword(StringTable.CommandLine_LinestringHelpers_Prompt_EnterRadius, keywordGroups, validateInputFunc: verifyInput);
                }
                else
                {
                    response = await platform.GetDistanceOrDefaultDistanceOrKeyword(StringTable.CommandLine_LinestringHelpers_Prompt_EnterRadius, keywordGroups, radius, validateInputFunc: verifyInput);
                }

                (radius2, bool isComplete, var shouldClose) = inputHelper.ProcessResponse<double, IDistanceEditControl>(platform, response, keywords);

                radius = radius2;

                if (shouldClose)
                {
                    return (true, null);
                }
                else if (!isComplete)
                {
                    break;
                }
            }

            inputHelper.IsFirstInput = true;

            // The setter captures radius, so it applies the value held when the loop ended.
            void SetValue(IElement x)
            {
                SetRadius(x, platform, radius);
            }

            return (false, SetValue);
        }

        private void SetRadius(IElement e, ICommandLineCommandPlatform platform, double radius)
        {
            // Any element other than an IPIArcSegment throws before the stored default is touched.
            if (!(e is IPIArcSegment element))
            {
                throw new Exception(StringTable.CommandLine_LinestringHelpers_Error_InvalidOperation);
            }

            element.Radius = radius;

            SetDefaultRadius(platform.ClientSupport.CommandSettings, radius);
        }

        private static double GetDefaultRadius(ICommandSettings commandSettings)
        {
            return commandSettings.GetDouble(s_PIArcConstantRadius, DoubleMath.DefaultDistance);
        }

        private static void SetDefaultRadius(ICommandSettings commandSettings, double radius)
        {
            commandSettings.SetDouble(s_PIArcConstantRadius, radius);
        }
    }
}
