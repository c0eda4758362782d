// Stand-in for Brimeto.Vce.UI.Core.WrapperManager of the host application: makes the UI wrapper (name, type, picture) of a
// project member.
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.UI.Core
{
    public static class WrapperManager
    {
        /// <summary>The wrapper of a member, described by its name (null for what is no member).</summary>
        public static IUIEntityWrapper CreateObject(object entity)
            => entity is ISnapIn snapIn ? new NamedWrapper(snapIn) : null;

        private sealed class NamedWrapper : IUIEntityWrapper
        {
            public NamedWrapper(ISnapIn entity) { Entity = entity; }

            public ISnapIn Entity { get; }

            /// <summary>The member's name (empty where it has none).</summary>
            public string Description => (Entity as Brimeto.Vce.Interfaces.PointCloud.IPointCloudStation)?.Name
                ?? (Entity as Brimeto.Vce.Core.Transactions.SnapInTransact)?.Name ?? string.Empty;

            public string TypeDescription => Entity.GetType().Name;

            public Brimeto.Sdk.UserInterfaces.IRasterBitmap Image => null;
        }
    }
}
