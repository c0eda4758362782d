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
            /// <summary>The line is always closed (an area's boundary).</summary>
            AlwaysClose = Close,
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
                if (ValidateCreationProperties?.Invoke() == true) { Points.Clear(); return null; }
                line = (CreateLinePanelHelper ?? new PolylineCreateLinePanelHelper()).CreateLine(
                    Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject, points);
            }
            Points.Clear();
            if (line != null) ApplyCreationProperties?.Invoke(line);
            LineEnded?.Invoke();
            return line;
        }

        /// <summary>Checks the caller's settings before a line is made: true where they are wrong (no line is made).</summary>
        public delegate bool ValidateCreationPropertiesHandler();
        /// <summary>Gives the caller the line just made.</summary>
        public delegate void ApplyCreationPropertiesHandler(Brimeto.Vce.Interfaces.SnapIn.ISnapIn newEntity);

        public event ValidateCreationPropertiesHandler ValidateCreationProperties;
        public event ApplyCreationPropertiesHandler ApplyCreationProperties;

        /// <summary>The note and prompt shown while the next points are picked.</summary>
        public string NextPointsNote { get; set; }
        public string NextPointsText { get; set; }
        /// <summary>The edit that takes typed values while the line is picked.</summary>
        public Control NumericControl { get; set; }
        /// <summary>Whether the undo marks take the command's caption.</summary>
        public bool UseCreationCaption { get; set; }

        /// <summary>Makes the panel's new-line button the form's accept button (where the panel has one and sits on a form).</summary>
        public void SetNewButtonAsAcceptButton(Control owner)
        {
            if (owner?.FindForm() is Form form && NewButtonControl is IButtonControl button) form.AcceptButton = button;
        }
    }
}
