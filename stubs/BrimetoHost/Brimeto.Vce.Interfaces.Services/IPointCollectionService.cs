// Stand-in for Brimeto.Vce.Interfaces.Services.IPointCollectionService of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Interfaces.Services
{
    public interface IPointCollectionService
    {
        /// <summary>The project's points.</summary>
        IEnumerable<ISnapIn> ProvidePointCollection(IProject project);
    }
}
