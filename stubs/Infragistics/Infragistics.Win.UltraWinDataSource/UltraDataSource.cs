// Stand-in for Infragistics.Win.UltraWinDataSource.UltraDataSource of the Infragistics WinForms controls (not served): the
// data source component a panel declares for its grid; no member of it is called.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataSource : Component
    {
    }
}
