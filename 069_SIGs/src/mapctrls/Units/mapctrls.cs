/*
 * Gives the map controls their shared helpers: millimetre-to-pixel scaling, parsing of "<r,g,b>"
 * text into the shared Colours table, rectangle overlap tests, and two foreground paint handlers
 * for TMapSurface. The static constructor clears both global draw events, sets the legend registry
 * path and registers Finalization. It then calls InitializeColours, which seeds Colours, overlays
 * defaults and registry values through LoadColours, and registers TMapSurface for streaming.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using MapCtrlsDecls;
using Mapdisp;
using SeeThruRegistry;

namespace mapctrls.Units
{
	public sealed class mapctrls
	{
		public const byte CrossSize = 5;

		public const uint MaxViewDimensionMetres = 20000000u;

		public const uint MaxViewDimensionFeet = 60000000u;

		public const double MinViewDimensionMetres = 0.001;

		public const double MinUpdateTimeInterval = 3.306878306878307E-06;

		public static int DotSymbolsPerInch = 128;

		public const double kPrintingReportTextAreaRatio = 0.2;

		public static int kPrintingReportTextAreaWidth;

		public static TNotifyEvent FOnDrawForegroundGraphics;

		public static TNotifyEvent FOnDrawDisplayAnnotationGraphics;

		internal static int LegendRegistryKey;

		internal static string LegendRegistryPath;

		/// <summary>
		/// Scales the device value from GetDeviceCaps by MM / 10 / 2.538461, so on a device
		/// reporting 96, 25.38461 mm gives exactly 96; an infinite or NaN result raises
		/// OverflowException.
		/// </summary>
		public static double MillimetersToPixels(TCanvas ACanvas, double MM)
		{
			int value = NativeApi.GetDeviceCaps(ACanvas.Handle, 88);
			double result = MM / 10.0 / 2.538461 * (double)value;
			if (double.IsInfinity(result) || double.IsNaN(result))
			{
				throw new OverflowException();
			}
			return result;
		}

		/// <summary>
		/// Takes a 1-based substring: an index below 1 becomes 1, and a null text, an index past
		/// the end or a count of zero or less gives empty. The count is clipped to the text left,
		/// so ("abc", 2, 10) gives "bc".
		/// </summary>
		private static string CopyString(string text, int index, int count)
		{
			if (text == null)
			{
				return string.Empty;
			}
			if (index < 1)
			{
				index = 1;
			}
			if (index > text.Length || count <= 0)
			{
				return string.Empty;
			}
			return text.Substring(index - 1, System.Math.Min(count, text.Length - index + 1));
		}

		/// <summary>
		/// Stores r | g &lt;&lt; 8 | b &lt;&lt; 16 in Colours[mapColorIndex - 1], so
		/// "&lt;255,0,0&gt;" stores 255. Empty input changes nothing, and a parse failure, such as
		/// a missing '&gt;' leaving an empty blue part, is swallowed before the assignment, keeping
		/// the old colour.
		/// </summary>
		internal static void SetColourFromString(int mapColorIndex, string colorValue)
		{
			if (!string.IsNullOrEmpty(colorValue))
			{
				try
				{
					if (colorValue[0] == '<')
					{
						colorValue = CopyString(colorValue, 2, colorValue.Length);
					}
					string value = CopyString(colorValue, 1, Borland.Vcl.Units.SysUtils.AnsiPos(",", colorValue) - 1);
					colorValue = CopyString(colorValue, Borland.Vcl.Units.SysUtils.AnsiPos(",", colorValue) + 1, colorValue.Length);
					string value2 = CopyString(colorValue, 1, Borland.Vcl.Units.SysUtils.AnsiPos(",", colorValue) - 1);
					colorValue = CopyString(colorValue, Borland.Vcl.Units.SysUtils.AnsiPos(",", colorValue) + 1, colorValue.Length);
					string value3 = CopyString(colorValue, 1, Borland.Vcl.Units.SysUtils.AnsiPos(">", colorValue) - 1);
					MapCtrlsDecls.Units.MapCtrlsDecls.Colours[mapColorIndex - 1] = (TColor)(Borland.Vcl.Units.SysUtils.StrToInt(value) | Borland.Vcl.Units.SysUtils.StrToInt(value2) << 8 | Borland.Vcl.Units.SysUtils.StrToInt(value3) << 16);
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Indices 256–258 are 1-based, so these calls write Colours[255] to [257]. The defaults go
		/// first so that a missing key or unreadable value keeps them, and after each pass entry
		/// 258 is copied from 257.
		/// </summary>
		internal static void LoadColours()
		{
			TSeeThruRegistry tSeeThruRegistry = new TSeeThruRegistry();
			try
			{
				SetColourFromString(256, "<0,0,0>");
				SetColourFromString(257, "<255,0,0>");
				SetColourFromString(258, "<255,255,255>");
				MapCtrlsDecls.Units.MapCtrlsDecls.Colours[258] = MapCtrlsDecls.Units.MapCtrlsDecls.Colours[257];
				if (tSeeThruRegistry.OpenKeyReadOnly(LegendRegistryPath))
				{
					SetColourFromString(256, tSeeThruRegistry.ReadString("Plan Page"));
					SetColourFromString(257, tSeeThruRegistry.ReadString("Plan Highlight"));
					SetColourFromString(258, tSeeThruRegistry.ReadString("Plan Text"));
					MapCtrlsDecls.Units.MapCtrlsDecls.Colours[258] = MapCtrlsDecls.Units.MapCtrlsDecls.Colours[257];
				}
			}
			finally
			{
				tSeeThruRegistry.Free();
			}
		}

		public static fp_rectangle FPRectangle([In] double min_x, [In] double min_y, [In] double max_x, [In] double max_y)
		{
			fp_rectangle result = default(fp_rectangle);
			result.min_x = min_x;
			result.min_y = min_y;
			result.max_x = max_x;
			result.max_y = max_y;
			return result;
		}

		/// <summary>
		/// Takes the larger minimum and the smaller maximum on each axis, so (0,0,10,10) with
		/// (5,5,20,20) gives (5,5,10,10); for disjoint inputs r ends with a maximum below its
		/// minimum.
		/// </summary>
		public static void intersect_fp_rectangles(ref fp_rectangle r, ref fp_rectangle r1, ref fp_rectangle r2)
		{
			if (r1.min_x > r2.min_x)
			{
				r.min_x = r1.min_x;
			}
			else
			{
				r.min_x = r2.min_x;
			}
			if (r1.min_y > r2.min_y)
			{
				r.min_y = r1.min_y;
			}
			else
			{
				r.min_y = r2.min_y;
			}
			if (r1.max_x > r2.max_x)
			{
				r.max_x = r2.max_x;
			}
			else
			{
				r.max_x = r1.max_x;
			}
			if (r1.max_y > r2.max_y)
			{
				r.max_y = r2.max_y;
			}
			else
			{
				r.max_y = r1.max_y;
			}
		}

		/// <summary>
		/// Touching edges count as intersecting because the test uses &gt;=. rect_a_in_b is set in
		/// every case and is true when the overlap equals rect_a exactly, as with a (2,2,3,3)
		/// inside b (0,0,10,10).
		/// </summary>
		public static bool rectangles_intersect(ref fp_rectangle rect_a, ref fp_rectangle rect_b, ref bool rect_a_in_b)
		{
			bool result = false;
			fp_rectangle r = default(fp_rectangle);
			intersect_fp_rectangles(ref r, ref rect_a, ref rect_b);
			int num;
			if (r.max_x >= r.min_x && r.max_y >= r.min_y)
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			result = num != 0;
			rect_a_in_b = ((rect_a.max_x == r.max_x && rect_a.max_y == r.max_y && rect_a.min_x == r.min_x && rect_a.min_y == r.min_y) ? true : false);
			return result;
		}

		public static void Register()
		{
			ClassReference[] array = new ClassReference[1];
			array[0] = TMapSurface.ClassRef.instance;
			Borland.Vcl.Units.Classes.RegisterComponents("Possum", array);
		}

		/// <summary>
		/// Refreshing is sampled at the start and asked again before each step. If no refresh was
		/// running, the scale and watermark always draw; during a refresh, each draws only while
		/// the refresh continues and its flag is set. The result is set in finally and is false
		/// only when a refresh seen at the start has ended by the finish.
		/// </summary>
		public static bool DoDrawDisplayAnnotationGraphics(object Sender)
		{
			bool flag = false;
			TMapSurface tMapSurface = (TMapSurface)Sender;
			TMapDisplay tMapCtrl = (TMapDisplay)(object)tMapSurface.Displayer;
			bool result;
			try
			{
				flag = tMapCtrl.Refreshing();
				tMapSurface.BeginForegroundUpdate();
				if (!flag || (tMapCtrl.Refreshing() && tMapCtrl.DrawScale))
				{
					tMapSurface.DoDrawScale();
				}
				if (!flag || (tMapCtrl.Refreshing() && tMapCtrl.DrawWaterMark))
				{
					tMapSurface.DoDrawWaterMark(tMapCtrl.WaterMark);
				}
				if (FOnDrawDisplayAnnotationGraphics != null)
				{
					FOnDrawDisplayAnnotationGraphics(Sender);
				}
			}
			finally
			{
				int num;
				if (flag && !tMapCtrl.Refreshing())
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
				result = num != 0;
				tMapSurface.EndForegroundUpdate();
			}
			return result;
		}

		/// <summary>
		/// Follows the same pattern: the foreground plane is refreshed unless a refresh seen at the
		/// start has since ended, the event fires whenever it is set, and the result is false only
		/// in that ended-refresh case.
		/// </summary>
		public static bool DoDrawForeGroundGraphics(object Sender)
		{
			bool flag = false;
			TMapSurface tMapSurface = (TMapSurface)Sender;
			TMapDisplay tMapCtrl = (TMapDisplay)(object)tMapSurface.Displayer;
			bool result;
			try
			{
				flag = tMapCtrl.Refreshing();
				tMapSurface.BeginForegroundUpdate();
				if (!flag || tMapCtrl.Refreshing())
				{
					tMapCtrl.RefreshForegroundPlane();
				}
				if (FOnDrawForegroundGraphics != null)
				{
					FOnDrawForegroundGraphics(Sender);
				}
			}
			finally
			{
				int num;
				if (flag && !tMapCtrl.Refreshing())
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
				result = num != 0;
				tMapSurface.EndForegroundUpdate();
			}
			return result;
		}

		public static void Finalization()
		{
		}

		static mapctrls()
		{
			FOnDrawForegroundGraphics = null;
			FOnDrawDisplayAnnotationGraphics = null;
			LegendRegistryKey = 20757;
			// This must be set before InitializeColours runs, because LoadColours opens this key.
			LegendRegistryPath = "SOFTWARE\\Brimeto\\Brimeto Geomatics Office\\1.6\\Legend";
			Borland.Delphi.Units.System.AddFinalization(new _FinalizeHandler(Finalization));
			InitializeColours();
		}

		/// <summary>
		/// LoadColours replaces the seeds at 255–257, and 258 takes its copy of 257, so only 259
		/// keeps its seed. With no registry key, the "&lt;0,0,0&gt;" default leaves Colours[255] at
		/// 0, which sets Colours[6] to 16777215.
		/// </summary>
		public static void InitializeColours()
		{
			MapCtrlsDecls.Units.MapCtrlsDecls.Colours[255] = (TColor)(-16777211);
			MapCtrlsDecls.Units.MapCtrlsDecls.Colours[256] = (TColor)(-16777203);
			MapCtrlsDecls.Units.MapCtrlsDecls.Colours[257] = (TColor)(-16777202);
			MapCtrlsDecls.Units.MapCtrlsDecls.Colours[258] = (TColor)0;
			MapCtrlsDecls.Units.MapCtrlsDecls.Colours[259] = (TColor)4210752;
			LoadColours();
			if ((int)MapCtrlsDecls.Units.MapCtrlsDecls.Colours[255] == 0)
			{
				MapCtrlsDecls.Units.MapCtrlsDecls.Colours[6] = (TColor)16777215;
			}
			ClassReference[] array = new ClassReference[1];
			array[0] = TMapSurface.ClassRef.instance;
			Borland.Vcl.Units.Classes.RegisterClasses(array);
		}

		private sealed class ColourAndControlHolder
		{
			private TOnScaleChangedEvent scaleChangedEvent;

			private GridLabelFormater gridLabelFormater;

			private TPossumCanvas canvas;

			private TMapReferenceAxis referenceAxis;

			private TMapRelativeReferenceAxis relativeReferenceAxis;

			private TExtendedPaintBox paintBox;

			private TMapSurface surface;

			private fp_rectangle rectangle;
		}
	}
}
