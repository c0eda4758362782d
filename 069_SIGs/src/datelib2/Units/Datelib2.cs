/*
 * Formats the current local time as text in three layouts, each reading Now() once and passing it
 * to FormatDateTime.
 */
using System;
using static PAS_Str.Units.PAS_Str;
namespace datelib2.Units {
    using RunClassConstructor = System.Runtime.CompilerServices.RuntimeHelpers;
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using Pas_DECL.Units;
    using static Borland.Delphi.Units.System;
    using static Borland.Vcl.Units.SysUtils;

    public sealed class datelib2 {

        static datelib2() {
            RunClassConstructor.RunClassConstructor(typeof(datelib2).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(System).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(Pas_DECL).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(PAS_Str.Units.PAS_Str).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(SysUtils).TypeHandle);
            InitDateLib();
        }

        /// <summary>
        /// Uses the ShortDateFormat setting, so the layout follows that global value rather than a
        /// fixed pattern.
        /// </summary>
        public static String Todays_Date() 
        {
            String result;
            result = FormatDateTime(ShortDateFormat, Now());
            return result;
        }

        public static String Time() 
        {
            String result;
            // nn is minutes, and ampm switches to a 12-hour clock with the am/pm marker.
            result = FormatDateTime("hh:nn ampm", Now());
            return result;
        }

        public static String DateString() 
        {
            String result;
            // The quoted ':' is a literal colon rather than the locale time separator; with a
            // three-letter month the text is 15 characters before PadRight to width 16.
            result = PadRight(FormatDateTime("dd-mmm-yy hh':'nn", Now()), 16);
            return result;
        }
        
        public static void InitDateLib() {
        }
    }
}
