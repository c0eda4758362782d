// 027's own clipping that the clip-lines panel calls (ClipLines.ClipMethod, ClipLines.Clip). The panel's three
// choices are the UI SDK's line clipper's (094) methods: cut inside removes the lines' parts inside the closed boundaries,
// cut outside the parts outside them, make common breaks the lines where the (open or closed) clipping lines cross them.
// Boundaries clip only the lines of their own view. The result line is made from the part's string table.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.SnapIn;
using SdkClipLines = Brimeto.Sdk.UI.Commands.CommandLine.ClipLines;

namespace Takeoff.UI
{
    public partial class ClipLines
    {
        public enum ClipMethod
        {
            Cut = 0,
            CutOutside = 1,
            MakeCommon = 2
        }

        public static bool Clip(Brimeto.Vce.Core.Components.Project project, List<ISnapIn> clippingLines, List<ISnapIn> linesToClip, ClipMethod method, Action<string> writeResult)
        {
            SdkClipLines.ClipMethod sdkMethod = method == ClipMethod.Cut ? SdkClipLines.ClipMethod.Inside
                : method == ClipMethod.CutOutside ? SdkClipLines.ClipMethod.Outside : SdkClipLines.ClipMethod.Break;

            bool result = false;
            int clipped = 0, selected = 0, deleted = 0, notClosed = 0;
            foreach (var boundaries in clippingLines.GroupBy(x => ISnapInHelpers.GetViewSite(x, out ISnapIn _)))
            {
                List<ISnapIn> lines = linesToClip.Where(x => ISnapInHelpers.GetViewSite(x, out ISnapIn _) == boundaries.Key).ToList();
                if (lines.Count == 0)
                    continue;
                var lineClip = new SdkClipLines.LineClip(project, sdkMethod, boundaries.ToList(), lines);
                result = lineClip.Clip();
                clipped += lineClip.ClippedLines;
                selected += lineClip.SelectedLines;
                deleted += lineClip.Deleted;
                notClosed += lineClip.NotClosed;
            }

            string message = AssemblyContext.GetResourceString(method == ClipMethod.MakeCommon ? "ClipLines_LabelLinesBreak" : "ClipLines_LabelLinesClip")
                + ": " + clipped + " / " + selected;
            if (deleted > 0)
                message += Environment.NewLine + AssemblyContext.GetResourceString("ClipLines_Deleted") + ": " + deleted;
            if (notClosed > 0)
                message += Environment.NewLine + AssemblyContext.GetResourceString("ClipLines_BoundaryNotClosed") + ": " + notClosed;
            writeResult(message);
            return result;
        }
    }
}
