// Stand-in for Brimeto.Vce.UI.Controls.AnchoredAtAlignmentBase of the host application's SDK: the base of the edit boxes whose
// value is measured along an alignment (station and offset edits); a plain user control holding the alignment.
using System;
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public class AnchoredAtAlignmentBase : UserControl
    {
        private Brimeto.Vce.Interfaces.Client.IStationComputation stationProvider;

        /// <summary>The alignment the value is measured along; setting another raises <see cref="StationProviderChanged"/>.</summary>
        public Brimeto.Vce.Interfaces.Client.IStationComputation StationProvider
        {
            get => stationProvider;
            set
            {
                if (ReferenceEquals(stationProvider, value)) return;
                stationProvider = value;
                StationProviderChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler StationProviderChanged;

        /// <summary>How far beyond the alignment's ends a value may lie.</summary>
        public double PolysegExtend { get; set; }

        public bool AllowEnterAsInputKey { get; set; }

        public StatusProvider StatusProvider { get; set; }

        /// <summary>Raised when a value is entered (handlers take the sender and the change arguments).</summary>
        public ControlValueChangedEvent ValueChanged { get; set; } = new ControlValueChangedEvent();

        /// <summary>The value typed is taken when the box is left.</summary>
        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
            ValueChanged?.Raise(this, e);
        }

        /// <summary>The project's units (a new set where no project is open).</summary>
        protected static Brimeto.Vce.Core.UnitServices.ProjectUnits UnitsOf(Brimeto.Vce.Interfaces.Client.IProject project)
            => project?.Units ?? Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice?.CurrentProject?.VceCoreProject?.Units ?? new Brimeto.Vce.Core.UnitServices.ProjectUnits();
    }
}
