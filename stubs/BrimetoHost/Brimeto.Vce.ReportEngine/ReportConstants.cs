// Stand-in for Brimeto.Vce.ReportEngine.ReportConstants of the host application's SDK: the namespace URIs under which an XSLT layout calls the reports' helper objects.
namespace Brimeto.Vce.ReportEngine
{
    public static class ReportConstants
    {
        public const string XsltHelperTypeName = "urn:Brimeto-XsltHelper";
        public const string MathematicsTypeName = "urn:Brimeto-Mathematics";
    }
}
