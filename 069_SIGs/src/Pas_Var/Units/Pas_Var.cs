/*
 * Holds program-wide unit, display and folder settings in public static fields, each read through
 * a getter and most changed through a matching setter. Setting the distance units also sets the
 * feet-to-metres factor, which has no setter of its own. SetDrives records five folder paths; the
 * data folder is created at once, while the reports, output, input and raw-data folders are
 * created with ForceDirectories each time their getter runs. Because the fields are public, code
 * elsewhere can also bypass the setters and write them directly.
 */
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Pas_DECL.Units;

namespace Pas_Var.Units
{
    /// <summary>
    /// All state is static, so every caller in the process shares one set of values.
    /// </summary>
    public sealed class Pas_Var
    {
        /// <summary>
        /// Display unit choices. An enum field that is never set keeps its default enum value.
        /// </summary>
        public static Pas_DECL.distance_units_type local_display_distance_units;
        public static Pas_DECL.angle_units_type local_sdr_angle_units;
        public static Pas_DECL.angle_units_type local_angle_units;
        public static Pas_DECL.bearing_display_type local_bearing_display;
        public static Pas_DECL.temperature_units_type local_temperature_units;
        public static Pas_DECL.pressure_units_type local_pressure_units;
        public static Pas_DECL.area_units_type local_display_area_units;
        public static Pas_DECL.grade_units_type local_grade_units;
        public static Pas_DECL.grade_units_type local_SideSlope_grade_units;
        public static Pas_DECL.ratio_format_type local_ratio_format;
        public static Pas_DECL.GridOrientation_type local_GridOrientation;
        public static bool local_AzimuthFromSouth;
        public static Pas_DECL.volume_units_type local_display_volume_units;
        /// <summary>
        /// Kept in step with local_display_distance_units by set_display_distance_units; stays 0.0
        /// until that setter is called.
        /// </summary>
        public static double local_FeetToMetres;
        public static bool local_Height_Depth;
        public static bool local_Display_EN;
        /// <summary>
        /// The class only reads these fields, so their values come from direct writes to the public
        /// fields.
        /// </summary>
        public static char local_dp_char;
        /// <summary>
        /// Folder paths written together by SetDrives.
        /// </summary>
        public static string local_drive;
        public static string local_ReportsDrive;
        public static string local_OutputDrive;
        public static string local_InputDrive;
        public static string local_RawDCDrive;
        public static string local_YESstr;
        public static string local_NOstr;
        public static string local_StdNewLineMacroName;
        public static string local_StdMacroMenuTitle;
        public static Pas_DECL.DegreesDisplayFormat_type local_LatLongDisplayFormat;
        /// <summary>
        /// Set to false in the static constructor; the other fields keep their type defaults.
        /// </summary>
        public static bool local_nullreal_supported;
        /// <summary>
        /// Forces the runtime, Pas_DECL and FileCtrl units to initialise first, so ForceDirectories
        /// can be used by the drive getters.
        /// </summary>
        static  Pas_Var()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Pas_DECL.Units.Pas_DECL).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.FileCtrl).TypeHandle);
            local_nullreal_supported = false;
            InitGlobalSettings();
        }
        /// <summary>
        /// Each getter copies its backing field into a local variable and returns it, with no other
        /// work.
        /// </summary>
        public static Pas_DECL.distance_units_type display_distance_units()
        {
            Pas_DECL.distance_units_type local_Result;
            local_Result = local_display_distance_units;
            return local_Result;
        }
        /// <summary>
        /// This setter's only side effect is the conversion factor below; call it before reading
        /// FeetToMetres.
        /// </summary>
        public static void set_display_distance_units(Pas_DECL.distance_units_type set_value)
        {
            local_display_distance_units = set_value;
            // US_feet selects 0.304800609601 (the US survey foot, 1200/3937 m). Any other unit
            // selects 0.3048, the international foot.
            if (local_display_distance_units == Pas_DECL.distance_units_type.US_feet)
            {
                local_FeetToMetres = 0.304800609601;
            }
            else
            {
                local_FeetToMetres = 0.3048;
            }
            return;
        }
        /// <summary>
        /// Kept separate from sdr_angle_units, so the display angle unit and the one returned by
        /// sdr_angle_units can differ.
        /// </summary>
        public static Pas_DECL.angle_units_type angle_units()
        {
            Pas_DECL.angle_units_type local_Result;
            local_Result = local_angle_units;
            return local_Result;
        }
        /// <summary>
        /// Plain store with no checks; the same holds for the enum and bool setters that follow.
        /// </summary>
        public static void set_angle_units(Pas_DECL.angle_units_type set_value)
        {
            local_angle_units = set_value;
            return;
        }
        public static Pas_DECL.angle_units_type sdr_angle_units()
        {
            Pas_DECL.angle_units_type local_Result;
            local_Result = local_sdr_angle_units;
            return local_Result;
        }
        public static void set_sdr_angle_units(Pas_DECL.angle_units_type set_value)
        {
            local_sdr_angle_units = set_value;
            return;
        }
        public static Pas_DECL.bearing_display_type bearing_display()
        {
            Pas_DECL.bearing_display_type local_Result;
            local_Result = local_bearing_display;
            return local_Result;
        }
        public static void set_bearing_display(Pas_DECL.bearing_display_type set_value)
        {
            local_bearing_display = set_value;
            return;
        }
        public static Pas_DECL.temperature_units_type temperature_units()
        {
            Pas_DECL.temperature_units_type local_Result;
            local_Result = local_temperature_units;
            return local_Result;
        }
        public static void set_temperature_units(Pas_DECL.temperature_units_type set_value)
        {
            local_temperature_units = set_value;
            return;
        }
        public static Pas_DECL.pressure_units_type pressure_units()
        {
            Pas_DECL.pressure_units_type local_Result;
            local_Result = local_pressure_units;
            return local_Result;
        }
        public static void set_pressure_units(Pas_DECL.pressure_units_type set_value)
        {
            local_pressure_units = set_value;
            return;
        }
        public static Pas_DECL.area_units_type display_area_units()
        {
            Pas_DECL.area_units_type local_Result;
            local_Result = local_display_area_units;
            return local_Result;
        }
        public static void set_display_area_units(Pas_DECL.area_units_type set_value)
        {
            local_display_area_units = set_value;
            return;
        }
        public static Pas_DECL.grade_units_type grade_units()
        {
            Pas_DECL.grade_units_type local_Result;
            local_Result = local_grade_units;
            return local_Result;
        }
        public static void set_grade_units(Pas_DECL.grade_units_type set_value)
        {
            local_grade_units = set_value;
            return;
        }
        /// <summary>
        /// Side-slope grades have their own unit setting, separate from grade_units.
        /// </summary>
        public static Pas_DECL.grade_units_type SideSlope_grade_units()
        {
            Pas_DECL.grade_units_type local_Result;
            local_Result = local_SideSlope_grade_units;
            return local_Result;
        }
        public static void set_SideSlope_grade_units(Pas_DECL.grade_units_type set_value)
        {
            local_SideSlope_grade_units = set_value;
            return;
        }
        public static Pas_DECL.ratio_format_type ratio_format()
        {
            Pas_DECL.ratio_format_type local_Result;
            local_Result = local_ratio_format;
            return local_Result;
        }
        public static void set_ratio_format(Pas_DECL.ratio_format_type set_value)
        {
            local_ratio_format = set_value;
            return;
        }
        public static Pas_DECL.GridOrientation_type GridOrientation()
        {
            Pas_DECL.GridOrientation_type local_Result;
            local_Result = local_GridOrientation;
            return local_Result;
        }
        public static void set_GridOrientation(Pas_DECL.GridOrientation_type set_value)
        {
            local_GridOrientation = set_value;
            return;
        }
        /// <summary>
        /// Returns the flag as stored; this class does not use it in any calculation.
        /// </summary>
        public static bool AzimuthFromSouth()
        {
            bool local_Result;
            local_Result = local_AzimuthFromSouth;
            return local_Result;
        }
        public static void setAzimuthFromSouth(bool set_value)
        {
            local_AzimuthFromSouth = set_value;
            return;
        }
        public static Pas_DECL.volume_units_type display_volume_units()
        {
            Pas_DECL.volume_units_type local_Result;
            local_Result = local_display_volume_units;
            return local_Result;
        }
        public static void set_display_volume_units(Pas_DECL.volume_units_type set_value)
        {
            local_display_volume_units = set_value;
            return;
        }
        /// <summary>
        /// Read-only here; the value changes only when set_display_distance_units is called.
        /// </summary>
        public static double FeetToMetres()
        {
            double local_Result;
            local_Result = local_FeetToMetres;
            return local_Result;
        }
        /// <summary>
        /// The Height_Depth and Display_EN getters and setters are plain field accessors.
        /// </summary>
        public static bool Height_Depth()
        {
            bool local_Result;
            local_Result = local_Height_Depth;
            return local_Result;
        }
        public static void set_Height_Depth(bool set_value)
        {
            local_Height_Depth = set_value;
            return;
        }
        public static bool Display_EN()
        {
            bool local_Result;
            local_Result = local_Display_EN;
            return local_Result;
        }
        public static void set_Display_EN(bool set_value)
        {
            local_Display_EN = set_value;
            return;
        }
        /// <summary>
        /// Returns local_dp_char, which no method in this class assigns.
        /// </summary>
        public static char DP_character()
        {
            char local_Result;
            local_Result = local_dp_char;
            return local_Result;
        }
        /// <summary>
        /// Unlike the other path getters, this one does not call ForceDirectories, because
        /// SetDrives already handles the data folder.
        /// </summary>
        public static string drive()
        {
            string local_Result;
            local_Result = local_drive;
            return local_Result;
        }
        /// <summary>
        /// Calls ForceDirectories on every read when the helper's comparison with "" is nonzero, so
        /// the folder is recreated if it was removed after SetDrives.
        /// </summary>
        public static string ReportsDrive()
        {
            string local_Result;
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(local_ReportsDrive, "") != 0)
            {
                Borland.Vcl.Units.FileCtrl.ForceDirectories(local_ReportsDrive);
            }
            local_Result = local_ReportsDrive;
            return local_Result;
        }
        /// <summary>
        /// Same create-on-read pattern as ReportsDrive.
        /// </summary>
        public static string OutputDrive()
        {
            string local_Result;
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(local_OutputDrive, "") != 0)
            {
                Borland.Vcl.Units.FileCtrl.ForceDirectories(local_OutputDrive);
            }
            local_Result = local_OutputDrive;
            return local_Result;
        }
        /// <summary>
        /// Same create-on-read pattern as ReportsDrive.
        /// </summary>
        public static string InputDrive()
        {
            string local_Result;
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(local_InputDrive, "") != 0)
            {
                Borland.Vcl.Units.FileCtrl.ForceDirectories(local_InputDrive);
            }
            local_Result = local_InputDrive;
            return local_Result;
        }
        /// <summary>
        /// Same create-on-read pattern as ReportsDrive.
        /// </summary>
        public static string RawDCDrive()
        {
            string local_Result;
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(local_RawDCDrive, "") != 0)
            {
                Borland.Vcl.Units.FileCtrl.ForceDirectories(local_RawDCDrive);
            }
            local_Result = local_RawDCDrive;
            return local_Result;
        }
        /// <summary>
        /// Stores all five paths first, then creates only DataDir. The other four folders are
        /// created later, when their getters are first read.
        /// </summary>
        public static void SetDrives([System.Runtime.InteropServices.In] string DataDir, [System.Runtime.InteropServices.In] string ReportsDir, [System.Runtime.InteropServices.In] string OutputDir, [System.Runtime.InteropServices.In] string InputDir, [System.Runtime.InteropServices.In] string RawDCDir)
        {
            local_drive = DataDir;
            local_ReportsDrive = ReportsDir;
            local_OutputDrive = OutputDir;
            local_InputDrive = InputDir;
            local_RawDCDrive = RawDCDir;
            // Uses the same helper test as the getters, so DataDir is created only when that test
            // is nonzero.
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(DataDir, "") != 0)
            {
                Borland.Vcl.Units.FileCtrl.ForceDirectories(DataDir);
            }
            return;
        }
        /// <summary>
        /// The YESstr, NOstr and macro-name getters return whatever was last written to their
        /// public fields.
        /// </summary>
        public static string YESstr()
        {
            string local_Result;
            local_Result = local_YESstr;
            return local_Result;
        }
        public static string NOstr()
        {
            string local_Result;
            local_Result = local_NOstr;
            return local_Result;
        }
        public static string StdNewLineMacroName()
        {
            string local_Result;
            local_Result = local_StdNewLineMacroName;
            return local_Result;
        }
        public static string StdMacroMenuTitle()
        {
            string local_Result;
            local_Result = local_StdMacroMenuTitle;
            return local_Result;
        }
        /// <summary>
        /// Reports false unless Set_NullReal_Supported(true) has been called after the static
        /// constructor ran.
        /// </summary>
        public static bool NullReal_supported()
        {
            bool local_Result;
            local_Result = local_nullreal_supported;
            return local_Result;
        }
        public static void Set_NullReal_Supported(bool set_value)
        {
            local_nullreal_supported = set_value;
            return;
        }
        /// <summary>
        /// The lat/long display format has a getter and setter pair like the unit settings, with no
        /// extra logic.
        /// </summary>
        public static Pas_DECL.DegreesDisplayFormat_type LatLongDisplayFormat()
        {
            Pas_DECL.DegreesDisplayFormat_type local_Result;
            local_Result = local_LatLongDisplayFormat;
            return local_Result;
        }
        public static void set_LatLongDisplayFormat(Pas_DECL.DegreesDisplayFormat_type set_value)
        {
            local_LatLongDisplayFormat = set_value;
            return;
        }
        public static void InitGlobalSettings()
        {
        }
    }
}
