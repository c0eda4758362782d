// Stand-in for Brimeto.Vce.UI.Controls.DistanceEdit of the host application: the edit box the property grid embeds for such values (a plain text box).
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public class DistanceEdit : AnchoredMouseInputContainerDefault
    {
        /// <summary>The distance typed (current culture), NaN where the text is none or lies outside the limits.</summary>
        public double Distance
        {
            get
            {
                double value;
                if (!double.TryParse(Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentCulture, out value)) return double.NaN;
                return value < DistanceMin || value > DistanceMax ? double.NaN : value;
            }
        }

        public void SetDistance(double distance, Brimeto.Vce.Interfaces.Client.IProject project)
        {
            Text = double.IsNaN(distance) ? string.Empty : distance.ToString(System.Globalization.CultureInfo.CurrentCulture);
        }

        public double DistanceMin { get; set; } = double.MinValue;
        public double DistanceMax { get; set; } = double.MaxValue;
        public bool ShowCircleCursor { get; set; }
        public StatusProvider StatusProvider { get; set; }
        public int TabsNeeded { get; set; }
        public bool AutoTabInGrid { get; set; }
        public bool UseVisualSnaps { get; set; }

        public string ClientAreaText { get; set; }
        /// <summary>The cursor the view shows while the box is active (the UI SDK's CursorStyle value).</summary>
        public System.Enum CursorStyle { get; set; }
        /// <summary>The box's state for the embedding grid (an IEmbeddableControlBehaviorData of the UI SDK, when set).</summary>
        public object Data { get; set; }
        /// <summary>Raised when the text changes (handlers take the sender and the change arguments).</summary>
        public ControlValueChangedEvent ValueChanged { get; set; } = new ControlValueChangedEvent();
        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            ValueChanged?.Raise(this, e);
        }

        /// <summary>The panels lay the box on their background (a transparent back colour).</summary>
        public DistanceEdit()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>The unit the distance is shown in.</summary>
        public Brimeto.Vce.Interfaces.Units.LinearType DisplayUnit { get; set; }
    

        /// <summary>The kind of distance the edit takes (the UI SDK's DistanceType, an assembly above this one).</summary>
        public System.Enum DistanceType { get; set; }

        /// <summary>Empty while the distance typed is valid, else what is wrong with it.</summary>
        public override string StatusMessage => double.IsNaN(Distance) ? "Enter a distance" : string.Empty;
    

        /// <summary>How the distance is shown (decimals, suffix).</summary>
        public Brimeto.Vce.Interfaces.Units.LinearDesignerProperties FormatProperty { get; } = new Brimeto.Vce.Interfaces.Units.LinearDesignerProperties();

        /// <summary>Whether the text is a distance inside the limits.</summary>
        public bool IsValid => !double.IsNaN(Distance);

        /// <summary>Raised when the view draws the edit's cursor (handlers of the UI SDK's ShowGdiCursorHandler, kept as the
        /// value-changed handlers are).</summary>
        public ControlValueChangedEvent ShowGdiCursor { get; set; } = new ControlValueChangedEvent();

        public Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition LockedCoordinateSystem { get; set; }
    

        /// <summary>Whether the focus moves on once a distance is entered.</summary>
        public bool AutoTab { get; set; }

        private object anchorPoint;

        /// <summary>The point picked in a view the distance is measured from (the UI SDK's MousePosition, an assembly above this
        /// one: read through its Position), or null.</summary>
        public dynamic AnchorPoint
        {
            get { return anchorPoint; }
            set { anchorPoint = value; AnchorPointChanged?.Invoke(this, System.EventArgs.Empty); }
        }

        /// <summary>Raised when a point picked in a view becomes the anchor point.</summary>
        public event System.EventHandler AnchorPointChanged;

        /// <summary>Forgets the anchor point (without raising AnchorPointChanged).</summary>
        public void ClearAnchorPoint() => anchorPoint = null;

        /// <summary>Whether the box shows its icon.</summary>
        public bool ControlIconShown { get; private set; } = true;

        public void ShowControlIcon(bool show) => ControlIconShown = show;
}
}
