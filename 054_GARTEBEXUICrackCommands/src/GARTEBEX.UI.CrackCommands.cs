/*
 * Supplies one shared PDF file name to every command derived from this base.
 */
using GARTEBEX.UI.Commands;

namespace GARTEBEX.UI.CrackCommands;

public abstract class CrackCommandBaseJapan : CommandBaseJapan
{
    /// <summary>
    /// Expression-bodied, so DecodeString runs again on each property read.
    /// </summary>
    protected override string PdfFileName => TextDecoder.DecodeString("", 61564);
}
