// Stand-in for Brimeto.Vce.ForeignCad.TiltTowardMode of the host application's SDK: the name callers compare UCSHelper's tilt
// values with; two planes that cross cannot be worked on together.
namespace Brimeto.Vce.ForeignCad
{
    public static class TiltTowardMode
    {
        public const UCSHelper.UcsTilt Incompatible = UCSHelper.UcsTilt.Tilted;
    }
}
