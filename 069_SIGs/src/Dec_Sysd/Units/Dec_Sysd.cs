/*
 * The static constructor makes sure the Delphi System unit's class constructor has run, then calls
 * the empty Prepare hook.
 */
namespace Dec_Sysd.Units
{
	public sealed class Dec_Sysd
	{
		static Dec_Sysd()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Dec_Sysd).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);

			Prepare();
		}

		public static void Prepare()
		{
		}
	}
}
