// Stand-in for the host graphics engine's constants (Brimeto.Vce.Graphics): the opacity of a half-see-through plane.
namespace Brimeto.Vce.Graphics
{
    public static class Consts
    {
        public const int HalfOpaqueConstant = 128;
    }
}
