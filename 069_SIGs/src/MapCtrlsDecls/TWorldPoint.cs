/*
 * Packed pair of double X and Y coordinates; its static constructor only forces the declaring
 * unit's class constructor to run first.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace MapCtrlsDecls
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [TUnitName("MapCtrlsDecls")]
    public struct TWorldPoint
    {

        public double X;

        public double Y;

        static TWorldPoint()
        {
            RuntimeHelpers.RunClassConstructor(typeof(MapCtrlsDecls.Units.MapCtrlsDecls).TypeHandle);
        }
    }

}
