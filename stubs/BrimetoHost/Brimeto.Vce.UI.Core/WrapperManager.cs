// Stand-in for Brimeto.Vce.UI.Core.WrapperManager of the host application: makes the UI wrapper (name, type, picture) of a
// project member: the part's [UIWrapper] class for the member's type (or a base type) where the host registered one,
// else one that describes the member by its name.
using System;
using System.Collections.Generic;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Controls;

namespace Brimeto.Vce.UI.Core
{
    public static class WrapperManager
    {
        private static readonly Dictionary<Type, Type> wrappers = new Dictionary<Type, Type>();

        /// <summary>The registered wrapper classes, by the entity type each wraps.</summary>
        public static IReadOnlyDictionary<Type, Type> Wrappers => wrappers;

        /// <summary>Registers a wrapper class for each entity type its [UIWrapper] attributes name.</summary>
        public static void Register(Type wrapperType)
        {
            foreach (UIWrapperAttribute attribute in wrapperType.GetCustomAttributes(typeof(UIWrapperAttribute), false))
                wrappers[attribute.WrappedType] = wrapperType;
        }

        /// <summary>The wrapper of a member (null for what is no member): the registered wrapper class made with the member.</summary>
        public static IUIEntityWrapper CreateObject(object entity)
        {
            if (!(entity is ISnapIn snapIn))
                return null;
            for (var type = entity.GetType(); type != null; type = type.BaseType)
                if (wrappers.TryGetValue(type, out var wrapperType))
                    return (IUIEntityWrapper)Activator.CreateInstance(wrapperType, entity);
            return new NamedWrapper(snapIn);
        }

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
