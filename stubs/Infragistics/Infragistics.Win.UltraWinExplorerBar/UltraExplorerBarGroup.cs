// Stand-in for Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup of the Infragistics WinForms controls: one group of an
// explorer bar, showing its container control (a plain object the bar lays out).
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public class UltraExplorerBarGroup : SubObjectBase
    {
        private bool visible = true;

        public UltraExplorerBarGroup()
        {
        }

        public UltraExplorerBarGroup(string key)
        {
            Key = key;
        }

        public string Key { get; set; }
        public string Text { get; set; }
        public UltraExplorerBarGroupSettings Settings { get; } = new UltraExplorerBarGroupSettings();
        public UltraExplorerBarContainerControl Container { get; set; }

        /// <summary>Whether the group shows; its container shows or hides with it.</summary>
        public bool Visible
        {
            get => visible;
            set
            {
                visible = value;
                if (Container != null) Container.Visible = value;
            }
        }

        public override string ToString() => Text ?? Key ?? base.ToString();
    }
}
