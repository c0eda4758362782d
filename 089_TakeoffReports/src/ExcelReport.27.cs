namespace Takeoff.Reports
{
  public partial class ExcelReport
  {
  }
}
