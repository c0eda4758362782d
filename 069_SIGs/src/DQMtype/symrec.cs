/*
 * Describes a symbol as a packed record of type, size, pen, rotation reference and angle, plus two
 * three-element int arrays that must be allocated before use.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace DQMtype
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [TUnitName("DQMtype")]
    public struct symrec
    {

        public int sym_type;

        public BaseType.size_rec sym_size;

        public byte sym_pen;

        public BaseType.scale_type sym_rot_ref;

        public double sym_rotation;

        public int[] multi_pt;
        public int[] nextsym;

        public static bool operator ==(symrec ALeft, symrec ARight)
        {
            // Compares every scalar field, with sym_size compared through its own operator, and
            // then the first three elements of each array. Both records therefore need arrays of
            // at least three entries, as __Initialize__ gives them.
            return !((ALeft.sym_type != ARight.sym_type) || !((ALeft.sym_size) == (ARight.sym_size)) || (ALeft.sym_pen != ARight.sym_pen) || (ALeft.sym_rot_ref != ARight.sym_rot_ref) || (ALeft.sym_rotation != ARight.sym_rotation) || ALeft.multi_pt[0] != ARight.multi_pt[0] || ALeft.multi_pt[1] != ARight.multi_pt[1] || ALeft.multi_pt[2] != ARight.multi_pt[2] || ALeft.nextsym[0] != ARight.nextsym[0] || ALeft.nextsym[1] != ARight.nextsym[1] || ALeft.nextsym[2] != ARight.nextsym[2]);
        }

        public static bool operator !=(symrec ALeft, symrec ARight)
        {
            return !(ALeft == ARight);
        }

        public void __Initialize__()
        {
            multi_pt = new int[3];
            nextsym = new int[3];
        }

        /// <summary>
        /// Replaces both arrays with copies, so a record copied by value no longer shares array
        /// storage with its source.
        /// </summary>
        public void _AssignArrayEx()
        {
            multi_pt = (int[])multi_pt.Clone();
            nextsym = (int[])nextsym.Clone();
        }

        static symrec()
        {
            RuntimeHelpers.RunClassConstructor(typeof(DQMtype.Units.DQMtype).TypeHandle);
        }
    }

}
