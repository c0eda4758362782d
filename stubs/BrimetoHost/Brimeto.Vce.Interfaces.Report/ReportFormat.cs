// Stand-in for Brimeto.Vce.Interfaces.Report.ReportFormat of the host application's SDK: the format a report is rendered in
// (RDLC is 4: the boring-log report gives its RDLC format as (ReportFormat)4).
namespace Brimeto.Vce.Interfaces.Report
{
    /// <summary>The format a report is rendered in.</summary>
    public enum ReportFormat
    {
        PDF = 0,
        Excel = 1,
        Word = 2,
        Rtf = 3,
        RDLC = 4,
        Docx = 5,
        XML = 6,
        HTML = 7,
        /// <summary>The names the RDLC format also goes by.</summary>
        Rdlc = RDLC,
        RFT_RDLC = RDLC,
        /// <summary>Both the RDLC and the XSLT layouts.</summary>
        Both = 8,
        /// <summary>Every format.</summary>
        ALL = 9,
        Html = HTML,
        Xlsx = Excel,
        Dorsatra = 16,
        Print = 32,
    }
}
