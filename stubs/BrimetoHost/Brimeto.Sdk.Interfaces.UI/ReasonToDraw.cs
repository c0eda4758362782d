// Stand-in for Brimeto.Sdk.Interfaces.UI.ReasonToDraw of the host application's SDK: why a view draws transient graphics.
namespace Brimeto.Sdk.Interfaces.UI
{
    public enum ReasonToDraw
    {
        CURSOR,
        Erase,
        Hide
    }
}
