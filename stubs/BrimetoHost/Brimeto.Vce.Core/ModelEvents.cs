// Stand-in for Brimeto.Vce.Core.ModelEvents of the host application's SDK: the project model's member events, raised by whoever changes the model.
using System;

namespace Brimeto.Vce.Core
{
    public static class ModelEvents
    {
        public static event EventHandler<EntityEventArgs> EntityAdded;
        public static event EventHandler<EntityEventArgs> EntityEdited;
        public static event EventHandler<EntityEventArgs> EntityDeleting;
        public static event EventHandler<EntityEventArgs> EntityDeleted;

        public static void OnEntityAdded(object sender, EntityEventArgs e) => EntityAdded?.Invoke(sender, e);
        public static void OnEntityEdited(object sender, EntityEventArgs e) => EntityEdited?.Invoke(sender, e);
        public static void OnEntityDeleting(object sender, EntityEventArgs e) => EntityDeleting?.Invoke(sender, e);
        public static void OnEntityDeleted(object sender, EntityEventArgs e) => EntityDeleted?.Invoke(sender, e);
    }
}
