/*
 * Table export formats: text 0, CSV 1, and two spreadsheet formats at 2 and 3.
 */
namespace Teigha.Arc
{
public enum TableExportFormat {
  etefText = 0,
  etefCSV,
  etefExcel97,
  etefExcel2003
}

}
