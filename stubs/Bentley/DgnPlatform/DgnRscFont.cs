// Stand-in for Bentley.DgnPlatform.DgnRscFont of the design application (not available here): a font of the application's resource font kind. 023's files only hand
// pointers to it on, so it holds nothing.
namespace Bentley.DgnPlatform
{
    public struct DgnRscFont
    {
    }
}
