// The hidden-string helper the protected build uses to make the profile's XML names (named 'KeyCode' by it). The
// hidden strings stay hidden: YXE adds nothing, so a name made with it is the hidden text it is given, unread.
namespace GARTEBEX.Data.Converter.RoadGm.Schemer
{
    internal static class KeyCode
    {
        internal const string YXE = "";
    }
}
