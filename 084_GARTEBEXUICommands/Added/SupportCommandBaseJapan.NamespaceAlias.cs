// EditFinishedReportColorsCmd derives from Support.CommandBaseJapan: the part's command base, under the name its file gives it.
namespace GARTEBEX.Support
{
    public abstract class CommandBaseJapan : GARTEBEX.UI.Commands.CommandBaseJapan
    {
    }
}
