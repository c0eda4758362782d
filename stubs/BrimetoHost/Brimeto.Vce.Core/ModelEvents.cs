// Stand-in for Brimeto.Vce.Core.ModelEvents of the host application's SDK: the model's entity events, raised as the
// project's containers add and remove members.
using System;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Core
{
    public static class ModelEvents
    {
        public static event EventHandler<EntityEventArgs> EntityAdded;
        public static event EventHandler<EntityEventArgs> EntityEdited;
        public static event EventHandler<EntityEventArgs> EntityDeleting;
        public static event EventHandler<EntityEventArgs> EntityDeleted;

        public static void RaiseEntityAdded(IProject project, uint serialNumber) =>
            EntityAdded?.Invoke(project, new EntityEventArgs { Project = project, EntitySerialNumber = serialNumber });

        public static void RaiseEntityEdited(IProject project, uint serialNumber) =>
            EntityEdited?.Invoke(project, new EntityEventArgs { Project = project, EntitySerialNumber = serialNumber });

        public static void RaiseEntityDeleting(IProject project, uint serialNumber) =>
            EntityDeleting?.Invoke(project, new EntityEventArgs { Project = project, EntitySerialNumber = serialNumber });

        public static void RaiseEntityAdded(object sender, EntityEventArgs e) => EntityAdded?.Invoke(sender, e);
        public static void RaiseEntityEdited(object sender, EntityEventArgs e) => EntityEdited?.Invoke(sender, e);
        public static void RaiseEntityDeleting(object sender, EntityEventArgs e) => EntityDeleting?.Invoke(sender, e);
        public static void RaiseEntityDeleted(object sender, EntityEventArgs e) => EntityDeleted?.Invoke(sender, e);

        /// <summary>A project is about to be closed.</summary>
        public static event EventHandler<ProjectEventArgs> ProjectUnloading;
        public static void RaiseProjectUnloading(object sender, ProjectEventArgs e) => ProjectUnloading?.Invoke(sender, e);

        /// <summary>Raised when a project was loaded.</summary>
        public static event EventHandler<ProjectEventArgs> ProjectLoaded;

        public static void RaiseProjectLoaded(object sender, ProjectEventArgs e) => ProjectLoaded?.Invoke(sender, e);

        /// <summary>Raised after a project was unloaded.</summary>
        public static event EventHandler ProjectUnloaded;

        public static void RaiseProjectUnloaded(object sender) => ProjectUnloaded?.Invoke(sender, EventArgs.Empty);
    }
}
