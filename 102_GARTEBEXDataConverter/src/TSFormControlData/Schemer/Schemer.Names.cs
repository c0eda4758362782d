// The element names of the form-control data's top-level parts
// (XSchInf) and the attribute names of its file information and standard structure (Value). The names were hidden
// strings: they stay empty, as the files' other hidden names are.
namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer
{
    public abstract partial class Schemer
    {
        internal static class XSchInf
        {
            internal static class FileInfoList { internal const string Tag = ""; }
            internal static class StructType { internal const string Tag = ""; }
            internal static class CRSs { internal const string Tag = ""; }
            internal static class ControlPnts { internal const string Tag = ""; }
            internal static class XSections { internal const string Tag = ""; }
            internal static class MeasurePnts { internal const string Tag = ""; }
            internal static class SurveySets { internal const string Tag = ""; }
            internal static class Pnt { internal const string Tag = ""; }
        }

        internal static class Value
        {
            internal const string Type = "";
            internal const string JobName = "";
            internal const string Company = "";
            internal const string StationType = "";
            internal const string CreateDate = "";
            internal const string ChangeDate = "";
            internal const string Note = "";
        }
    }
}
