/*
 * Holds a fixed table of integer layer codes as internal static fields of DQMlayer, and makes sure
 * a set of other units are initialized before any code is read. The static constructor assigns
 * every code first. It then forces the static constructors of the listed Delphi runtime, VCL and
 * project units in a fixed order, and finally calls InitializeStatics. The runtime runs this
 * constructor before the first access to any field, so code elsewhere in the assembly reads the
 * assigned literals rather than zero.
 */
using System.Runtime.CompilerServices;

namespace DQMlayer.Units
{
	public sealed class DQMlayer
	{
		/// <summary>
		/// Each code is set once, in the static constructor, and is internal, so only this assembly
		/// reads it. No two of the codes share a value, so any one of these values names exactly
		/// one field; a new code should keep that true.
		/// </summary>
		internal static int BaseLayerCode;
		internal static int LayerColourCode;
		internal static int LayerLineCode;
		internal static int LayerWeightCode;
		internal static int LayerTextCode;
		internal static int LayerSymbolCode;
		internal static int LayerHatchCode;
		internal static int LayerFillCode;
		internal static int LayerMarkerCode;
		internal static int LayerGroupCode;
		internal static int LayerNoteCode;
		internal static int LayerPenCode;
		internal static int LayerStyleCode;
		internal static int LayerFontCode;
		internal static int LayerBlockCode;
		internal static int LayerDimCode;
		internal static int LayerPointCode;
		internal static int LayerArcCode;
		internal static int LayerSegmentCode;
		internal static int LayerPolyCode;
		internal static int LayerRegionCode;
		internal static int LayerPatchCode;
		internal static int LayerEdgeCode;
		internal static int LayerVertexCode;
		internal static int LayerCurveCode;
		internal static int LayerShapeCode;
		internal static int LayerFrameCode;
		internal static int LayerBorderCode;
		internal static int LayerRulerCode;
		internal static int LayerGridCode;
		internal static int LayerAxisCode;
		internal static int LayerMaskCode;
		internal static int LayerClipCode;
		internal static int LayerTagCode;
		internal static int LayerLabelCode;
		internal static int LayerCaptionCode;
		internal static int LayerHeaderCode;
		internal static int LayerFooterCode;
		internal static int LayerOverlayCode;
		internal static int LayerBackdropCode;

		/// <summary>
		/// The codes are assigned before the dependency units are initialized. If one of those
		/// units reads a DQMlayer code during its own start-up on this thread, the runtime does not
		/// wait for this constructor, and the reader sees the literal rather than zero.
		/// </summary>
		static DQMlayer()
		{
			RuntimeHelpers.RunClassConstructor(typeof(DQMlayer).TypeHandle);
			BaseLayerCode = 2735;
			LayerColourCode = 5061;
			LayerLineCode = 1859;
			LayerWeightCode = 70;
			LayerTextCode = 6728;
			LayerSymbolCode = 6692;
			LayerHatchCode = 69;
			LayerFillCode = 4431;
			LayerMarkerCode = 2739;
			LayerGroupCode = 8310;
			LayerNoteCode = 8242;
			LayerPenCode = 8979;
			LayerStyleCode = 3120;
			LayerFontCode = 8363;
			LayerBlockCode = 8879;
			LayerDimCode = 8978;
			LayerPointCode = 4095;
			LayerArcCode = 4098;
			LayerSegmentCode = 8413;
			LayerPolyCode = 8414;
			LayerRegionCode = 8415;
			LayerPatchCode = 8416;
			LayerEdgeCode = 8417;
			LayerVertexCode = 8418;
			LayerCurveCode = 8419;
			LayerShapeCode = 8420;
			LayerFrameCode = 8421;
			// Border through Tag take the consecutive values 1882 to 1888, with Header at 1889
			// further down; Segment through Frame likewise run from 8413 to 8421.
			LayerBorderCode = 1882;
			LayerRulerCode = 1883;
			LayerGridCode = 1884;
			LayerAxisCode = 1885;
			LayerMaskCode = 1886;
			LayerClipCode = 1887;
			LayerTagCode = 1888;
			LayerLabelCode = 9395;
			LayerCaptionCode = 12450;
			LayerHeaderCode = 1889;
			LayerFooterCode = 6335;
			LayerOverlayCode = 1043;
			LayerBackdropCode = 7081;
			// RunClassConstructor runs a type's static constructor at most once, so units already
			// initialized elsewhere are skipped and this list only fixes the order for the rest.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NativeApi).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Pas_DECL.Units.Pas_DECL).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DQMtype.Units.DQMtype).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(dqmdecl.Units.dqmdecl).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DQMDECL2.Units.DqmDeclarations).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Mapdisp.Units.Mapdisp).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DQMOBase.Units.DQMOBase).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PAS_Str.Units.PAS_Str).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Pas_lang.Units.Pas_lang).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StreamUtils.Units.StreamUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			// Called last, after every unit listed above has been initialized.
			InitializeStatics();
		}

		public static void InitializeStatics()
		{
		}
	}
}
