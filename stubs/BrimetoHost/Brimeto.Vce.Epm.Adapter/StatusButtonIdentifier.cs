// Stand-in for Brimeto.Vce.Epm.Adapter.StatusButtonIdentifier of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Epm.Adapter
{
    /// <summary>The buttons of the host's job status view.</summary>
    public enum StatusButtonIdentifier
    {
        Cancel,
        ShowLog,
        OpenFile,
        Finish,
        Button1,
        Button2,
        Button3,
    }
}
