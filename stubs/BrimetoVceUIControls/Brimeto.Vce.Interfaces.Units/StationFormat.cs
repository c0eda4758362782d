// Stand-in for Brimeto.Vce.Interfaces.Units.StationFormat of the host application's SDK: a station format as the interfaces name it; it is
// the units' own format (Brimeto.Vce.Units.StationFormat), its default the first one. It lives here, above 118, whose station edit names the
// units' format by its bare name under both namespaces.
namespace Brimeto.Vce.Interfaces.Units
{
    public struct StationFormat
    {
        private readonly Brimeto.Vce.Units.StationFormat value;

        public StationFormat(Brimeto.Vce.Units.StationFormat value) { this.value = value; }

        public static implicit operator Brimeto.Vce.Units.StationFormat(StationFormat format) => format.value;

        public static implicit operator StationFormat(Brimeto.Vce.Units.StationFormat format) => new StationFormat(format);
    }
}
