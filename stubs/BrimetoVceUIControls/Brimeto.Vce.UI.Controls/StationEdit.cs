// Stand-in for Brimeto.Vce.UI.Controls.StationEdit of the host application's SDK: an edit box for a station along an alignment (typed or picked); a plain user control.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public class StationEdit : AnchoredAtAlignmentBase
    {
        /// <summary>The station typed (as 1+234.5 or a plain number, in the project's units); NaN where none is.</summary>
        public double Distance
        {
            get
            {
                if (string.IsNullOrWhiteSpace(Text)) return double.NaN;
                try { return UnitsOf(null).Station.Parse(Text); }
                catch (Brimeto.Vce.Interfaces.Units.UnitsException) { return double.NaN; }
            }
        }

        /// <summary>Shows the station in the project's units (empty for NaN).</summary>
        public void SetStation(double station, Brimeto.Vce.Interfaces.Client.IProject project)
        {
            Text = double.IsNaN(station) ? string.Empty : UnitsOf(project).Station.Format(station, StationProvider);
        }

        public void Clear() => Text = string.Empty;

        /// <summary>The alignment the station is measured along (the station provider).</summary>
        public Brimeto.Vce.Interfaces.Client.IStationComputation Alignment
        {
            get => StationProvider;
            set => StationProvider = value;
        }
    }
}
