/*
 * Holds default distance, alignment and surface tolerance constants, plus a static constructor
 * that makes the runtime initialise the base system unit before this class is used.
 */
namespace ROADTOTINDecls.Units

{
public sealed class ROADTOTINDecls
{
	public const double DefaultTEDistanceTolerance = 1.9;
	public const double kDefaultTEAlignmentTolerance = 0.003;
	public const double kDefaultTESurfaceTolerance = 0.005;
	static ROADTOTINDecls()
	{
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ROADTOTINDecls).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		EnsureLoaded();
	}
	public static void EnsureLoaded()
	{
	}
}
}
