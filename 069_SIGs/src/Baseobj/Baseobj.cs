/*
 * Runs the Delphi system unit's class constructor and then InitBaseobj, and keeps one static
 * object field private to a nested holder class.
 */
namespace Baseobj
{
	namespace Units
	{
		public sealed class Baseobj
		{
			static Baseobj() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Baseobj).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); InitBaseobj(); }
			public static void InitBaseobj() { }
			private static class ObjectHolder {
				private static object instance; 
			}
		}
	}
}
