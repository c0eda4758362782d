// Stand-in for Brimeto.Vce.Data.Interfaces.IExporterExtendedData of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;

namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>An exporter that asks for more input through a control of the host.</summary>
    public interface IExporterExtendedData
    {
        Guid CustomDataControl { get; }
    }
}
