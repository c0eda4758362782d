// Stand-in for Brimeto.Vce.UI.Controls.CreateLinePanel of the host application's SDK: a plain version with only the members the parts call.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    /// <summary>The panel that takes the points of a new line: a plain user control.</summary>
    public class CreateLinePanel : UserControl
    {
        public delegate void StreamingMouseUpEventHandler();

        /// <summary>How the line is closed when it ends.</summary>
        public enum CloseLineModes
        {
            None,
            Close,
        }

        public event StreamingMouseUpEventHandler StreamingMouseUp;
        public event System.EventHandler AnchorPointChanged;
        public event MethodInvoker LineEnded;

        public Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition LockedCoordinateSystem { get; set; }
        public string NameLabelText { get; set; }
        public string NameSettingKey { get; set; }
        public string LayerSettingKey { get; set; }
        public string CommandCaption { get; set; }
        public PolylineCreateLinePanelHelper CreateLinePanelHelper { get; set; }
        public bool AutoIncrementName { get; set; }
        /// <summary>The layer picker (the layer control, a combo box).</summary>
        public ComboBox LayerControl { get; set; }
        public Control NewButtonControl { get; set; }
        public StatusProvider StatusProvider { get; set; }
        public bool UseElevation { get; set; }
        public CloseLineModes CloseLineMode { get; set; }
        public Control FocusAfterAddPointControl { get; set; }
        public Control FocusAfterEndLineControl { get; set; }
        public string NameOfLine { get; set; }

        /// <summary>The points picked so far (the stand-in has no view to pick in: whoever drives it adds them with AddPoint).</summary>
        public System.Collections.Generic.List<Brimeto.Vce.Geometry.Point3D> Points { get; } = new System.Collections.Generic.List<Brimeto.Vce.Geometry.Point3D>();

        public bool LineInProgress => Points.Count > 0;

        public void AddPoint(Brimeto.Vce.Geometry.Point3D point)
        {
            Points.Add(point);
            AnchorPointChanged?.Invoke(this, System.EventArgs.Empty);
            StreamingMouseUp?.Invoke();
        }

        /// <summary>Ends the line in progress: the helper writes it (closed where the mode says) into the current project; null
        /// where fewer than two points were picked.</summary>
        public Brimeto.Vce.Interfaces.SnapIn.ISnapIn EndLine()
        {
            Brimeto.Vce.Interfaces.SnapIn.ISnapIn line = null;
            if (Points.Count >= 2)
            {
                var points = new System.Collections.Generic.List<Brimeto.Vce.Geometry.Point3D>(Points);
                if (CloseLineMode == CloseLineModes.Close) points.Add(points[0]);
                line = (CreateLinePanelHelper ?? new PolylineCreateLinePanelHelper()).CreateLine(
                    Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject, points);
            }
            Points.Clear();
            LineEnded?.Invoke();
            return line;
        }
    }
}
