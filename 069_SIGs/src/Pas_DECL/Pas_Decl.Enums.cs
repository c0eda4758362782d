/*
 * Declares the unit and display-format enums for angles, areas, distances, grades, pressure,
 * temperature and volume. It also declares GPS class and method, entry mode, grid orientation,
 * bearing display and SVO error kinds.
 */
using Borland.Delphi;
using Borland.Delphi.System;


namespace Pas_DECL
{
  [TUnitName("Pas_DECL")]
  public enum angle_units_type: byte {degrees, gons, mils}

  [TUnitName("Pas_DECL")]
  public enum DegreesDisplayFormat_type : byte {ddfDDDMMSSsssss, ddfDDDMMmmmmmmm, ddfDDDddddddddd};

  [TUnitName("Pas_DECL")]
  public enum area_units_type: byte {sq_feet, acres, sq_metres, hectares, cuerdas}

  [TUnitName("Pas_DECL")]
  public enum bearing_display_type: byte {azimuth, quadrant}

  /// <summary>
  /// Subrange 0..10 of general_distance_units_type. Each member carries the same number as its
  /// namesake there, feet 0 through centimetres 10, so a cast between the two keeps the unit.
  /// </summary>
  [TSubrange]
  [TUnitName("Pas_DECL")]
  [TUInt32Subrange(0, 10, typeof(Pas_DECL.general_distance_units_type))]
  public enum distance_units_type: byte {feet = 0, metres = 1,
  chains = 2, links = 3, yards = 4,
  millimetres = 5, inches = 6, US_feet = 7,
  kilometres = 8, miles = 9, centimetres = 10}

  [TUnitName("Pas_DECL")]
  public enum entry_mode_type: byte {dummy_entry, nee_entry, wgs_entry, local_entry}

  /// <summary>
  /// Full distance unit list. Its order must match the numbers that distance_units_type copies from
  /// it.
  /// </summary>
  [TUnitName("Pas_DECL")]
  public enum general_distance_units_type: byte {feet, metres, chains, links, yards,
  millimetres, inches, US_feet, kilometres, miles, centimetres}

  [TUnitName("Pas_DECL")]
  public enum grade_units_type: byte {_percent, _ratio}

  [TUnitName("Pas_DECL")]
  public enum GPS_Class_type : byte {Normal, Control, StakeOut, Check};

  [TUnitName("Pas_DECL")]
  public enum GPS_method_type : byte {user_input, autonomous, code_diff, phase_diff, fixed_control};

  [TUnitName("Pas_DECL")]
  public enum GridOrientation_type: byte {goNorthEast, goSouthWest, goNorthWest, goSouthEast};

  [TUnitName("Pas_DECL")]
  public enum pressure_units_type: byte {mmHg, inch_Hg, mbar}

  /// <summary>
  /// The two members differ only in whether rise or run comes first.
  /// </summary>
  [TUnitName("Pas_DECL")]
  public enum ratio_format_type: byte {_RiseRun, _RunRise};

  [TUnitName("Pas_DECL")]
  public enum temperature_units_type: byte {celsius, fahrenheit}

  [TUnitName("Pas_DECL")]
  public enum TSVOErrorType: byte {etNil, etNegativeOffsets}

  [TUnitName("Pas_DECL")]
  public enum volume_units_type: byte {cu_metres, cu_feet, cu_yards}
}
