// Stand-in for the Windows API Code Pack's CommonFileDialogFilterCollection: the filters a dialog offers, in order.
using System.Collections.ObjectModel;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public class CommonFileDialogFilterCollection : Collection<CommonFileDialogFilter>
    {
    }
}
