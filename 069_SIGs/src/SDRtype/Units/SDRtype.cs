/*
 * Declares constants for code, antenna, note, derivation and receiver string lengths, the point
 * number ranges of the plain, SCR1 and SCR2 schemes, and First_Gps_Sdr as a Version_Type value.
 * The static constructor only makes sure the units it depends on are initialised first.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Pas_DECL;
using Pas_DECL.Units;
using SDRtype;
using SDRtype.Units;

namespace SDRtype.Units
{
    public sealed class SDRtype
    {
        /// <summary>
        /// Fixed string lengths in characters. Any field sized from these must change together with
        /// them.
        /// </summary>
        public const byte Max_Code_String_Length = 16;
        public const byte Max_Antenna_String_Length = 30;
        public const byte Max_Note_String_Length = 60;
        public const byte Derivation_Code_Length = 2;
        public const byte Receiver_String_Length = 8;
        public const byte SCR2_CODE_LENGTH = 13;
        public const Version_Type First_Gps_Sdr = Version_Type.SDR2_V03_03;
        public const byte Min_Point = 0;
        /// <summary>
        /// Plain and SCR1 points run up to 9999 (four digits, ushort). SCR2 runs from 1 to
        /// 99999999, which needs eight digits and so a uint.
        /// </summary>
        public const ushort Max_Point = 9999;
        public const byte SCR1_Min_Point = 1;
        public const ushort SCR1_Max_Point = 9999;
        public const byte SCR2_Min_Point = 1;
        public const uint SCR2_Max_Point = 99999999;
        static SDRtype()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SDRtype).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Pas_DECL.Units.Pas_DECL).TypeHandle);
            InitializeSdrType();
        }
        public static void InitializeSdrType()
        {
        }
    }
}
