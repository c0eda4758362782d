/*
 * Holds numeric defaults and limits as public constants and static fields: decimal places, float
 * bounds, default values, an elevation range in meters and cut/fill multiples. The static
 * constructor sets the non-constant fields first, then forces the Delphi System and Pas_DECL unit
 * constructors to run, then calls the empty Initialize hook.
 */
using System;
using System.Xml.Serialization;

namespace NumcompsDecls.Units
{
	public sealed class NumcompsDecls
	{
		public const byte DefaultDecimalPlaces = 3;
		public static Double MaxFloatValue;
		public static Double MinFloatValue;
		public const byte MaxDecimalPlaces = 15;
		public static byte DefaultOrdinateDecimalPlaces;
		public static byte DefaultGradeDecimalPlaces;
		public const byte DefaultIntegerValue = 0;
		public const double DefaultFloatValue = 0;
		public const byte DefaultGradientValue = 1;
		public const byte DefaultPercentValue = 0;
		public const string DefaultTextValue = "";
		public const ushort kMaxElevationInMeters = 10000;
		public const short kMinElevationInMeters = -10000;
		public const byte kMaxCutFillMultiple = 4;
		public const byte kMediumCutFillMultiple = 2;
		static NumcompsDecls()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NumcompsDecls).TypeHandle);
			// The bounds are plus and minus 1e300, the same magnitude PAS_SYSD uses as its null
			// float marker.
			MaxFloatValue = 1e300;
			MinFloatValue = -1e300;
			DefaultOrdinateDecimalPlaces = 3;
			DefaultGradeDecimalPlaces = 3;

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Pas_DECL.Units.Pas_DECL).TypeHandle);

			Initialize();
		}

		public static void Initialize()
		{
		}

		/// <summary>
		/// Private nested holder for a gradient format setting and for how invalid values are
		/// handled.
		/// </summary>
		private class FormatOptions
		{
			private TGradientFormat GradientFormat;
			private TInvalidAction InvalidAction;
			private TInvalidActions InvalidActions;
		}
	}
}
