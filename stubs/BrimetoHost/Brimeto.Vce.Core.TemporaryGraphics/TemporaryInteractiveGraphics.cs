// Stand-in for Brimeto.Vce.Core.TemporaryGraphics.TemporaryInteractiveGraphics of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.GE.TemporaryGraphics;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core.TemporaryGraphics
{
    /// <summary>Members shown in a project's views for a while, kept out of the saved project.</summary>
    public class TemporaryInteractiveGraphics
    {
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<IProject, TemporaryInteractiveGraphics> instances = new System.Runtime.CompilerServices.ConditionalWeakTable<IProject, TemporaryInteractiveGraphics>();
        private readonly IProject project;
        private readonly Dictionary<Type, Func<IProject, EntityContainerBase>> containers = new Dictionary<Type, Func<IProject, EntityContainerBase>>();
        private EntityContainerBase own;

        private TemporaryInteractiveGraphics(IProject project) { this.project = project; }

        public static TemporaryInteractiveGraphics GetInstance(IProject project) => instances.GetValue(project, p => new TemporaryInteractiveGraphics(p));

        public Dictionary<uint, InteractivityLevel> Members { get; } = new Dictionary<uint, InteractivityLevel>();
        public int Invalidations { get; private set; }

        public T Add<T>(InteractivityLevel level) where T : ISnapIn
        {
            own = own ?? project.GetMemberContainer(MandatoryContainers.Root).Add<Brimeto.Vce.Core.ProjectContainer>();
            var item = own.Add<T>();
            Members[item.SerialNumber] = level;
            return item;
        }

        public T Add<T, TContainer>(InteractivityLevel level) where T : ISnapIn where TContainer : EntityContainerBase
        {
            if (!containers.TryGetValue(typeof(TContainer), out var provide))
                throw new InvalidOperationException("No container of type " + typeof(TContainer).Name + " is registered.");
            var item = provide(project).Add<T>();
            Members[item.SerialNumber] = level;
            return item;
        }

        public void RegisterContainer<TContainer>(Func<IProject, TContainer> provide) where TContainer : EntityContainerBase
            => containers[typeof(TContainer)] = p => provide(p);

        public void Remove(ISnapIn item)
        {
            Members.Remove(item.SerialNumber);
            ((item as IProjectEntity)?.GetSite() as EntityContainerBase)?.Remove(item.SerialNumber);
        }

        public void Invalidate(bool immediately) => Invalidations++;
    }
}
