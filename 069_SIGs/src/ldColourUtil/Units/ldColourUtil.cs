/*
 * Converts colour numbers between the acad and DQM numbering. Both functions return their argument
 * unchanged, so for example 7 in gives 7 out either way, and the two are exact inverses.
 */
using System.Runtime.CompilerServices;

namespace ldColourUtil.Units
{
	public sealed class ldColourUtil
	{
				static ldColourUtil()
		{
			RuntimeHelpers.RunClassConstructor(typeof(ldColourUtil).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			InitializeStatics();
		}

		/// <summary>
		/// Identity mapping: the value passes through a local unchanged, with no range check, so
		/// negative or large inputs are returned as given.
		/// </summary>
		public static int ACADToDQMcolour(int ACADcolour)
		{
			int ACADToDQMcolourret = default(int);
			int aclDQMcolours = default(int);
			aclDQMcolours = ACADcolour;
			ACADToDQMcolourret = aclDQMcolours;
			return ACADToDQMcolourret;
		}

		public static int DQMToACADcolour(int DQMColour)
		{
			int DQMToACADcolourret = default(int);
			int acad_colour = default(int);
			acad_colour = DQMColour;
			DQMToACADcolourret = acad_colour;
			return DQMToACADcolourret;
		}

				public static void InitializeStatics()
        {
        }
    }
}
