// Stand-in for the CAD system's Itjp.Ijcad.Colors.Color: an index (ACI) or true colour.
using System;

namespace Itjp.Ijcad.Colors
{
    public sealed class Color : IEquatable<Color>
    {
        private Color(ColorMethod method, short index, byte r, byte g, byte b)
        {
            ColorMethod = method; ColorIndex = index; Red = r; Green = g; Blue = b;
        }

        /// <summary>A ByLayer colour.</summary>
        public Color() : this(ColorMethod.ByLayer, 256, 0, 0, 0) { }

        private Color(ColorMethod method, short index, byte r, byte g, byte b, string colorName, string bookName)
            : this(method, index, r, g, b)
        {
            ColorName = colorName ?? "";
            BookName = bookName ?? "";
        }

        /// <summary>Name of a colour-book colour ("" for others).</summary>
        public string ColorName { get; } = "";

        /// <summary>Name of the colour book ("" for other colours).</summary>
        public string BookName { get; } = "";

        /// <summary>"book$colour" for a colour-book colour, else "".</summary>
        public string DictionaryKey => BookName.Length == 0 ? "" : BookName + "$" + ColorName;

        public int DictionaryKeyLength => DictionaryKey.Length;

        /// <summary>The name shown for the colour: ByLayer, ByBlock, the index, "r,g,b" or the book colour's name.</summary>
        public string ColorNameForDisplay
            => IsByLayer ? "ByLayer" : IsByBlock ? "ByBlock" : BookName.Length > 0 ? ColorName : IsByAci ? ColorIndex.ToString() : $"{Red},{Green},{Blue}";

        /// <summary>
        /// A colour-book colour. The stand-in has no colour books: a name written "r,g,b" gives that
        /// colour, any other name black; the names are kept.
        /// </summary>
        public static Color FromNames(string colorName, string bookName)
        {
            var parts = (colorName ?? "").Split(',');
            byte r = 0, g = 0, b = 0;
            if (parts.Length == 3 && byte.TryParse(parts[0].Trim(), out var pr) && byte.TryParse(parts[1].Trim(), out var pg) && byte.TryParse(parts[2].Trim(), out var pb)) { r = pr; g = pg; b = pb; }
            return new Color(ColorMethod.ByColor, -1, r, g, b, colorName, bookName);
        }

        public ColorMethod ColorMethod { get; }
        public short ColorIndex { get; }
        public byte Red { get; }
        public byte Green { get; }
        public byte Blue { get; }
        public bool IsByLayer => ColorMethod == ColorMethod.ByLayer;
        public bool IsByBlock => ColorMethod == ColorMethod.ByBlock;
        public bool IsByAci => ColorMethod == ColorMethod.ByAci;

        public static Color FromColorIndex(ColorMethod method, short index)
        {
            switch (method)
            {
                case ColorMethod.ByLayer: return new Color(method, 256, 0, 0, 0);
                case ColorMethod.ByBlock: return new Color(method, 0, 0, 0, 0);
                default:
                    if (index < 0 || index > 256) throw new ArgumentOutOfRangeException(nameof(index));
                    if (index == 256) return new Color(ColorMethod.ByLayer, 256, 0, 0, 0);
                    if (index == 0) return new Color(ColorMethod.ByBlock, 0, 0, 0, 0);
                    return new Color(ColorMethod.ByAci, index, 0, 0, 0);
            }
        }

        public static Color FromRgb(byte r, byte g, byte b) => new Color(ColorMethod.ByColor, -1, r, g, b);

        public static Color FromColor(System.Drawing.Color c) => FromRgb(c.R, c.G, c.B);

        public System.Drawing.Color ColorValue => ColorMethod == ColorMethod.ByColor
            ? System.Drawing.Color.FromArgb(Red, Green, Blue)
            : System.Drawing.Color.FromArgb(AciRgb(ColorIndex));

        // The first nine index colours; the rest are shown grey.
        private static int AciRgb(short i)
        {
            // This stub gives a colour of its own only to indices 1 to 9 and shows every other
            // index as grey, whereas the real class gives each of the 255 index colours its own
            // RGB value.
            switch (i)
            {
                case 1: return unchecked((int)0xFFFF0000);
                case 2: return unchecked((int)0xFFFFFF00);
                case 3: return unchecked((int)0xFF00FF00);
                case 4: return unchecked((int)0xFF00FFFF);
                case 5: return unchecked((int)0xFF0000FF);
                case 6: return unchecked((int)0xFFFF00FF);
                case 7: return unchecked((int)0xFFFFFFFF);
                case 8: return unchecked((int)0xFF808080);
                case 9: return unchecked((int)0xFFC0C0C0);
                default: return unchecked((int)0xFF808080);
            }
        }

        public bool Equals(Color o) => o != null && o.ColorMethod == ColorMethod && o.ColorIndex == ColorIndex && o.Red == Red && o.Green == Green && o.Blue == Blue;
        public override bool Equals(object obj) => Equals(obj as Color);
        public override int GetHashCode() => ((int)ColorMethod << 16) ^ ColorIndex ^ (Red << 8) ^ Green ^ (Blue << 4);
        public override string ToString() => ColorMethod == ColorMethod.ByColor ? $"{Red},{Green},{Blue}" : ColorIndex.ToString();
    }
}
