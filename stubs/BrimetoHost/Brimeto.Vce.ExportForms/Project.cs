// Stand-in for Brimeto.Vce.ExportForms.Project of the host application's SDK (the export forms' project): a part names it in an alias; no member of it is called.
namespace Brimeto.Vce.ExportForms
{
    public class Project
    {
    }
}
