// Stand-in for Brimeto.Vce.UI.Controls.ProjectExplorer.ExplorerCheckbox of the host application: the check box a project
// explorer node draws beside its text (shown, hidden, or a third image while undecided); a press toggles it.
using System;
using System.Drawing;
using System.Windows.Input;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Vce.UI.Controls.ProjectExplorer
{
    public class ExplorerCheckbox : IProjectTreeControl
    {
        private readonly IRasterBitmap checkedImage;
        private readonly IRasterBitmap uncheckedImage;
        private readonly IRasterBitmap undecidedImage;

        public ExplorerCheckbox(string name, object parent, IUIElementAdapter controlAdapter, Point offset, IRasterBitmap checkedImage, IRasterBitmap uncheckedImage, IRasterBitmap undecidedImage, Action refresh)
        {
            Name = name;
            Parent = parent;
            ControlAdapter = controlAdapter;
            Offset = offset;
            this.checkedImage = checkedImage;
            this.uncheckedImage = uncheckedImage;
            this.undecidedImage = undecidedImage;
            Refresh = refresh;
        }

        public string Name { get; }

        public IUIElementAdapter ControlAdapter { get; }

        public object Parent { get; }

        public Point Offset { get; }

        public Action Refresh { get; }

        public Action<CuiModifierKeys> OnMouseDownAction { get; set; }
        public Action OnMouseEnterAction { get; set; }
        public Action OnMouseLeaveAction { get; set; }
        public Action<CuiModifierKeys> OnMouseClickAction { get; set; }
        public Action<CuiModifierKeys> OnMouseDoubleClickAction { get; set; }
        public Action<Point> OnMouseMoveAction { get; set; }

        public IRasterBitmap ControlImage
        {
            get
            {
                var isChecked = (ControlAdapter as ExplorerUICheckBoxAdapter)?.IsChecked;
                return isChecked == null ? undecidedImage : isChecked.Value ? checkedImage : uncheckedImage;
            }
        }

        /// <summary>A left press on an enabled box toggles it (an undecided box becomes checked).</summary>
        public void PerformMousePress(MouseButton button, ModifierKeys keyboardModifiers, Point screenPoint)
        {
            if (button != MouseButton.Left || !(ControlAdapter is ExplorerUICheckBoxAdapter adapter) || !adapter.IsEnabled)
                return;
            adapter.IsChecked = adapter.IsChecked != true;
            Refresh?.Invoke();
        }
    }
}
