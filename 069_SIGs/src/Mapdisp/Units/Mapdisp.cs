/*
 * Registers the TMapDisplay factory class in two ways. The static constructor adds it to the
 * streaming class registry so it can be found by name when forms are read, and Register places it
 * on the "Possum" component palette page.
 */
using Borland.Delphi;

namespace Mapdisp.Units
{
	public sealed partial class Mapdisp
	{
		private sealed class MapDisplayListHolder
		{
			private TMapDisplayerList displayers;
		}
		internal static int RefreshCount;
		internal static int pendingCount;
		static Mapdisp()
		{
			RegisterMapDisplayClasses();
		}
		public static void Register()
		{
			ClassReference[] components = new ClassReference[1];
			components[0] = TMapDisplay.TMapDisplayFactory.instance;
			Borland.Vcl.Units.Classes.RegisterComponents("Possum", components);
		}
		public static void RegisterMapDisplayClasses()
		{
			ClassReference[] classes = new ClassReference[1];
			classes[0] = TMapDisplay.TMapDisplayFactory.instance;
			Borland.Vcl.Units.Classes.RegisterClasses(classes);
		}
	}
}
