// Stand-in for Brimeto.Vce.Data.ExporterBase of the host application's SDK: the base of the host's own exporters, whose settings follow the
// project's units (the panel reloads them when the unit changes); the plain host has none of its own.
namespace Brimeto.Vce.Data
{
    public abstract class ExporterBase
    {
    }
}
