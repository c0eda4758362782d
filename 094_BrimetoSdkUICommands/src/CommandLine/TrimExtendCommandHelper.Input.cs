using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    // The two input flows CreateTrimExtendInputDatas runs. Each gives the data
    // gathered, and whether the caller asks again (the method keyword was switched; the data is then null).
    public static partial class TrimExtendCommandHelper
    {
        // By bounding lines: the boundaries already chosen (picked before the command, or in an earlier round) stay; else they are
        // asked for. Then the lines to trim or extend are picked, on the side to cut away or the end to lengthen, until one of them
        // can be trimmed or extended against the boundaries (those that can't are reported).
        private static async Task<(TrimExtendInputData, bool)> GetInputByBoundingLine(KeywordGroup methodKeywords, ICommandLineCommandPlatform platform, bool isTrim, TrimExtendInputData defaultSetting)
        {
            List<IPolyseg> boundaries = defaultSetting.UsedBoundaries;
            if (boundaries == null || !boundaries.Any())
            {
                bool keepAsking;
                (boundaries, keepAsking) = await SelectBoundaries(platform, StringTable.CommandLine_TrimExtend_Prompt_SelectBoundingLine, methodKeywords);
                if (boundaries == null || !boundaries.Any())
                {
                    if (!keepAsking)
                        platform.WriteToConsole(StringTable.CommandLine_TrimExtend_NoBoundarySelected);
                    return (null, keepAsking);
                }
            }

            while (platform.CommandRunning)
            {
                List<TrimExtendInputData.EntityWithCrossedPoints> lines = await SelectTrimExtendLines(platform, isTrim);
                if (lines == null)
                    return (null, false);

                var data = new TrimExtendInputData { ByBoundingLine = true, UsedDistance = defaultSetting.UsedDistance };
                if (data.AddTrimExtendLines(boundaries, lines, isTrim))
                    return (data, false);
                WriteNoTrimExtendResults(platform.WriteToConsole, data.LineAddedResults);
            }
            return (null, false);
        }

        // By distance: the distance (the last one offered as the default), then the lines, each picked near the end (or ends) to
        // trim or extend by it, until one of them can be.
        private static async Task<(TrimExtendInputData, bool)> GetInputByDistance(KeywordGroup methodKeywords, ICommandLineCommandPlatform platform, bool isTrim, TrimExtendInputData defaultSetting)
        {
            double defaultDistance = Math.Abs(defaultSetting.UsedDistance) > MinimumLength ? defaultSetting.UsedDistance : double.NaN;
            (double distance, bool keepAsking) = await GetDistance(platform, StringTable.CommandLine_TrimExtend_Prompt_InputDistance, methodKeywords, defaultDistance);
            if (double.IsNaN(distance))
                return (null, keepAsking);

            while (platform.CommandRunning)
            {
                List<TrimExtendInputData.EntityWithCrossedPoints> lines = await SelectTrimExtendLines(platform, isTrim);
                if (lines == null)
                    return (null, false);

                var data = new TrimExtendInputData { ByBoundingLine = false, UsedBoundaries = defaultSetting.UsedBoundaries };
                if (data.AddTrimExtendLines(distance, lines, isTrim))
                    return (data, false);
                WriteNoTrimExtendResults(platform.WriteToConsole, data.LineAddedResults);
            }
            return (null, false);
        }
    }
}
