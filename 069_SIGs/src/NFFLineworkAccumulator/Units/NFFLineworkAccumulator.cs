/*
 * Declares font-style bit flags and a minimum 3D linework length. The static constructor sets that
 * length first, then forces a long list of drawing, text, colour, geometry and collection units to
 * initialise in the order listed. It ends by calling the empty InitialiseLineworkModule hook, and
 * the length is the only state held here.
 */
namespace NFFLineworkAccumulator.Units {
    public sealed class NFFLineworkAccumulator {
        /// <summary>
        /// Each style is a distinct bit (1, 2, 4, 8), so styles combine in one byte with OR and are
        /// tested with AND. Bold with italic is 2 | 8 = 10, and 10 &amp; kFontStyleUnderlined is 0.
        /// </summary>
        public const byte kFontStyleUnderlined = 1;
        public const byte kFontStyleBold = 2;
        public const byte kFontStyleStrikeout = 4;
        public const byte kFontStyleItalic = 8;
        /// <summary>
        /// A static field rather than a const: it is assigned 0.001 during type initialisation and
        /// is writable by any code afterwards.
        /// </summary>
        public static double kMin3DLineworkLength;
        static NFFLineworkAccumulator() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NFFLineworkAccumulator).TypeHandle);
            // Set before the dependency initialisers run, so it already holds 0.001 if any of them
            // read it during their own initialisation.
            kMin3DLineworkLength = 0.001;
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DXFFileClass.Units.DXFFileClass).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NFF.Units.NFF).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NFFTypes.Units.NFFTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NFFUtils.Units.NFFUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NortaBex.Units.NortaBex).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(dqmtext.Units.dqmtext).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MapCtrlsDecls.Units.MapCtrlsDecls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DQMtype.Units.DQMtype).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DQMFont.Units.DQMFont).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MivaDex.Units.MivaDex).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoundingExtents.Units.BoundingExtents).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(OleNativeMethods).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseType.Units.BaseType).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TEXTUTIL.Units.TEXTUTIL).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PlotType.Units.PlotType).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ldColourUtil.Units.ldColourUtil).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Pas_DECL.Units.Pas_DECL).TypeHandle);
            // Triggers the colour-conversion unit's own initialiser chain. Units already
            // initialised earlier in this list are not run again, because a static constructor
            // runs only once.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ColourUtils.Units.ColourUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(mapctrls.Units.mapctrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DQMOBase.Units.DQMOBase).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EnhancedObjectList.Units.EnhancedObjectList).TypeHandle);
            // Called last, once every unit above has been initialised.
            InitialiseLineworkModule();
        }
        public static void InitialiseLineworkModule() {
        }
    }
}
