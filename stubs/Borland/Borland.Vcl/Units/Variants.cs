// Stand-in for the Delphi for .NET runtime (Borland.Vcl.Units.Variants): variant arrays and Null.
using System;

namespace Borland.Vcl.Units
{
    public sealed class Variants
    {
        public const int varByte = 17;

        /// <summary>The Null variant.</summary>
        public static object Null() { return DBNull.Value; }

        /// <summary>Creates a one-dimensional array with the given low and high bounds; the element type follows the variant type code (17 is bytes).</summary>
        public static object VarArrayCreate(int[] bounds, int varType)
        {
            Type element = varType == varByte ? typeof(byte) : varType == 3 ? typeof(int) : varType == 5 ? typeof(double) : varType == 8 ? typeof(string) : typeof(object);
            return Array.CreateInstance(element, new[] { bounds[1] - bounds[0] + 1 }, new[] { bounds[0] });
        }

        public static int VarArrayLowBound(object array, int dim) { return ((Array)array).GetLowerBound(dim - 1); }

        public static int VarArrayHighBound(object array, int dim) { return ((Array)array).GetUpperBound(dim - 1); }

        public static int VarArrayLowBound(Variant array, int dim) { return VarArrayLowBound(array.Value, dim); }

        public static int VarArrayHighBound(Variant array, int dim) { return VarArrayHighBound(array.Value, dim); }

        public static bool VarIsNull(object value) { return value == null || value is DBNull; }
    }
}
