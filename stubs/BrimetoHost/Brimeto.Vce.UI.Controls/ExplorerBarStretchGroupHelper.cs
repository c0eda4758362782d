// Stand-in for Brimeto.Vce.UI.Controls.ExplorerBarStretchGroupHelper of the host application's SDK: stretches one group of an explorer bar to fill the bar's free height.
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;

namespace Brimeto.Vce.UI.Controls
{
    /// <summary>Keeps one group's container as tall as the bar's height left by the other groups (never below its first height).</summary>
    public class ExplorerBarStretchGroupHelper
    {
        private readonly UltraExplorerBar bar;
        private readonly string groupKey;
        private readonly int minimumHeight;

        public ExplorerBarStretchGroupHelper(Control owner, UltraExplorerBar explorerBar, int minimumHeight, string groupKey, Control bottomControl)
        {
            bar = explorerBar;
            this.groupKey = groupKey;
            this.minimumHeight = minimumHeight;
            bar.Resize += (s, e) => Stretch();
            Stretch();
        }

        private void Stretch()
        {
            UltraExplorerBarGroup group = bar.Groups[groupKey];
            int used = 0;
            foreach (UltraExplorerBarGroup other in bar.Groups)
            {
                if (other == group || other.Container == null || !other.Visible || !other.Expanded) continue;
                used += other.Container.Height;
            }
            group.Settings.ContainerHeight = Math.Max(minimumHeight, bar.ClientSize.Height - used);
        }
    }
}
