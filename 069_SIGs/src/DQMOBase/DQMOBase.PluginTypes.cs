/*
 * Plugin display contexts appear as both an ordinal enum and a flag set, alongside a morph-kind
 * enum and two delegate shapes for writing strings.
 */
using Borland.Vcl;

namespace DQMOBase
{
    public enum TPluginDisplayContext : byte
    {
        pdcNone,
        pdcSurface,
        pdcLinework,
    }

    [System.Serializable]
    [Borland.Delphi.TSetElementType(typeof(TPluginDisplayContext))]
    [System.Flags]
    public enum TPluginDisplayContexts : byte
    {
        /// <summary>
        /// Each bit is 1 shifted by the ordinal of the member with the same name, so a set holding
        /// pdcSurface and pdcLinework is 6; the empty set is 0, distinct from a set holding
        /// pdcNone, which is 1.
        /// </summary>
        pdcNone = 1,
        pdcSurface = 2,
        pdcLinework = 4,
    }

    public enum TDQMPluginMorphType : byte
    {
        mtNone,
        mtPoint,
        mtLinear,
        mtArea,
        mtCollation,
    }

    public delegate void TWriteStringsMethod(string Title, string Value, TFontStyles FontAttributes);

    public delegate void TWriteStringsProc(string s1, string s2, TFontStyles FontAttributes);
}
