// Stand-in for Brimeto.Vce.Epm.Adapter.IViewButtonLabels of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Collections.Generic;

namespace Brimeto.Vce.Epm.Adapter
{
    public interface IViewButtonLabels
    {
        IDictionary<StatusButtonIdentifier, string> ButtonLabels { get; }
    }
}
