// Stand-in for Brimeto.Vce.Data.Interfaces.ExporterConstants of the host application's SDK: the keys under which exporters report why an export input is not valid.
namespace Brimeto.Vce.Data.Interfaces
{
    public static class ExporterConstants
    {
        public const string INVALIDSELECTION = "InvalidSelection";
        public const string NOORIGIN = "NoOrigin";
        public const string NOEXPORTABILITY = "NoExportability";
    }
}
