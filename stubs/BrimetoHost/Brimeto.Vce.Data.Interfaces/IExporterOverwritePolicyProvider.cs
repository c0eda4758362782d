// Stand-in for Brimeto.Vce.Data.Interfaces.IExporterOverwritePolicyProvider of the host application's SDK: an exporter that decides itself whether an existing file is overwritten (the panel asks nothing).
namespace Brimeto.Vce.Data.Interfaces
{
    public interface IExporterOverwritePolicyProvider
    {

    }
}
