// Stand-in for the host's import log as another host version names it (Brimeto.Vce.MobileMapping.ImportInformation): the
// same log as Brimeto.Vce.Data.Interfaces.ImportInformation, whose GetImportInformation it gives.
namespace Brimeto.Vce.MobileMapping
{
    public class ImportInformation : Brimeto.Vce.Data.Interfaces.ImportInformation
    {
    }
}
