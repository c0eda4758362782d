// Stand-in for the host application's curve definition of an alignment (what its CurveProperties give): whether curves are measured along the arc or by chords.
namespace Brimeto.Vce.Geometry
{
    public enum CurveDefinition
    {
        Arc,
        Chord,
    }
}
