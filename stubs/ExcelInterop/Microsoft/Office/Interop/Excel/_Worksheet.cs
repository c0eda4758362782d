// Stand-in for the spreadsheet application's automation API, Microsoft.Office.Interop.Excel._Worksheet: the worksheet's members.
namespace Microsoft.Office.Interop.Excel
{
    public interface _Worksheet
    {
        string Name { get; set; }
        Tab Tab { get; }
        RangeAccessor Range { get; }
        Range Columns { get; }
    }
}
