/*
 * Describes a table of glyphs as a version, a count and an array of items; each item holds font,
 * symbol, size, box and origin values plus raw glyph bytes.
 */
using System;

namespace Brimeto.Vce.Data.SSF
{
    internal class GlyphTable
    {
        public int Version;
        /// <summary>
        /// This is set separately from GlyphItems, and nothing here keeps it equal to the array
        /// length.
        /// </summary>
        public int Count;
        public GlyphTableItem[] GlyphItems;
    }

    internal class GlyphTableItem
    {
        public int Index;
        public bool IsOK;
        public String FontName;
        public int SymbolID;
        public int SymbolSize;
        public int DeviceResolution;
        public int BoxWidth;
        public int BoxHeight;
        public int OriginX;
        public int OriginY;
        public int GlyphDataSize;
        public byte[] GlyphData;
    }
}
