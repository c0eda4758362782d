// Stand-in for the namespace Brimeto.ContractServices.EquipmentSettings.Contract of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.ContractServices.EquipmentSettings.Contract
{
    internal static class NamespaceDoc
    {
    }
}
