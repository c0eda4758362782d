/*
 * Collects the fixed settings for plan files and macros: name length, default library name, file
 * extensions, library and file limits, record size, search limit, and the first and last plotting
 * and macro enumeration values that mark the ends of their ranges. The static constructor forces
 * the dependent units to initialize first.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using BaseType;
using Pas_DECL.Units;
using PLANDECL.Units;

namespace PLANDECL.Units
{
public sealed class PLANDECL
{
  public const byte plan_name_len = 16;
  public const string default_plan_file = "PLANLIB1";
  /// <summary>
  /// Unlike its neighbours this is a static field, not a constant, so any code can change it at run
  /// time.
  /// </summary>
  public static double current_version = 2.0;
  public const string plan_file_ext = ".FRM";
  public const string text_file_ext = ".TXT";
  public const byte plan_lib_max = 10;
  public const byte plan_file_max = 20;
  public const plotting_types last_plot_type = plotting_types.ddd_plot;
  public const byte size_of_plan_rec = 64;
  public const byte MacroNameLen = 15;
  public const byte SDRfileSearchLimit = 50;
  /// <summary>
  /// Together with last_macro this gives the inclusive range for loops over MacroType.
  /// </summary>
  public const MacroType first_macro = MacroType.job_id_macro;
  public const MacroType last_macro = MacroType.road_name_macro;
	static PLANDECL()
	{
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PLANDECL).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseType.Units.BaseType).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Pas_DECL.Units.Pas_DECL).TypeHandle);

		 InitializePlanDecl();
	}

	public static void InitializePlanDecl()
	{
	}
}//class PLANDECL


}//namespace
