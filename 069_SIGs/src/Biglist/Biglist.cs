/*
 * Keeps static slots for a sort-progress callback and two object lists. The static constructor
 * first forces the class constructors of the VCL, utility and base-object units this unit builds
 * on, then calls InitBiglist.
 */
namespace Biglist
{
	namespace Units
	{
		public sealed class Biglist
		{
			static Biglist() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Biglist).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Consts).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Baseobj.Units.Baseobj).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Utils.Units.Utils).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle); InitBiglist(); }
			public static void InitBiglist() { }
			private static class ListHolder {
				/// <summary>
				/// The holder class is private, so this field and the two lists below can be
				/// reached only from code inside it.
				/// </summary>
				private static TSortProgressProc sortProgress; 
				
				private static TObjectList objectList; 
				
				private static TOwnedObjectList ownedObjectList; 
			}
		}
	}
}
