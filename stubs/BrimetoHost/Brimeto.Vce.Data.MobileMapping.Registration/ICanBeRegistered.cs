// Stand-in for Brimeto.Vce.Data.MobileMapping.Registration.ICanBeRegistered of the host application's SDK: an entity whose point clouds can be registered.
using System.Collections.Generic;

namespace Brimeto.Vce.Data.MobileMapping.Registration
{
    public interface ICanBeRegistered
    {
        /// <summary>The point clouds made from the entity's active trajectory.</summary>
        IEnumerable<Brimeto.Vce.Data.MobileMapping.Traceability.GeneratedScan> ActiveRelatedScans { get; }
    }
}
