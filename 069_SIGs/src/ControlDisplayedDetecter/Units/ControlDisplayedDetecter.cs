/*
 * Publishes two consecutive custom message numbers, 45875 and 45876, and puts
 * TControlDisplayedDetecter on the "hack" palette page when Register is called. The static
 * constructor only calls an initializer whose body is empty.
 */
using Borland.Delphi;

namespace ControlDisplayedDetecter.Units
{
	public sealed class ControlDisplayedDetecter
	{
		private sealed class DisplayedStateHolder
		{
			private TObservedControlDisplayedState state;
		}
		public const ushort CM_EVALUATEOBSERVEDCONTROLDISPLAYEDSTATE = 45875;

		public const ushort CM_SETUPHOOKS = 45876;

		public static void Register()
		{
			ClassReference[] components = new ClassReference[1];
			components[0] = TControlDisplayedDetecter.ClassRef.instance;
			Borland.Vcl.Units.Classes.RegisterComponents("hack", components);
		}
		static ControlDisplayedDetecter()
		{
			InitializeDetecter();
		}
		public static void InitializeDetecter()
		{
		}
	}
}
