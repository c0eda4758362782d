/*
 * Holds a measurement as a scale unit paired with a double, packed with no padding, and compares
 * two such values field by field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace BaseType
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [TUnitName("BaseType")]
    public struct size_rec
    {

        public scale_type units;
        public double value;

        public static bool operator ==(size_rec ALeft, size_rec ARight)
        {
            // Equal only when both units and value match exactly; the doubles are compared with no
            // tolerance.
            return !((ALeft.units != ARight.units) || (ALeft.value != ARight.value));
        }

        public static bool operator !=(size_rec ALeft, size_rec ARight)
        {
            return !(ALeft == ARight);
        }

        static size_rec()
        {
            RuntimeHelpers.RunClassConstructor(typeof(BaseType.Units.BaseType).TypeHandle);
        }
    }

}
