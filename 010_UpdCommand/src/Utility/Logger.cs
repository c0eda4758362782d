namespace UpdCommand.Utility;

using System.Diagnostics;

/// <summary>
/// Reports errors of the commands: traced, and shown on the command line of the active drawing.
/// </summary>
internal static class Logger
{
    public static void ErrorShow(Exception e)
    {
        Trace.WriteLine(e);
        var doc = Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
        doc?.Editor.WriteMessage($"\n{e.Message}");
    }
}
