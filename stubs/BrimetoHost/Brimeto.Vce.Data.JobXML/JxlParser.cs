// Stand-in for Brimeto.Vce.Data.JobXML.JxlParser of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.JobXML
{
    public static class JxlParser
    {
        /// <summary>The extension of job XML files.</summary>
        public const string JobXMLFileExt = ".jxl";
    }
}
