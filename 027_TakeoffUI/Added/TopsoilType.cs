// Which topsoil selection the adjust-topsoil panel works on — the surface the topsoil is stripped from (the takeoff's
// removal selection) or the area it is replaced in (its replacement selection).
namespace Takeoff.UI
{
    internal enum TopsoilType
    {
        eSurface,
        eArea,
    }
}
