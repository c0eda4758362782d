// Stand-in for Brimeto.Vce.Core.ModelEvents of the host application: the model's entity events, raised by whoever changes entities.
using System;

namespace Brimeto.Vce.Core
{
    public static class ModelEvents
    {
        public static event EventHandler<EntityEventArgs> EntityAdded;
        public static event EventHandler<EntityEventArgs> EntityEdited;
        public static event EventHandler<EntityEventArgs> EntityDeleting;
        public static event EventHandler<EntityEventArgs> EntityDeleted;

        public static void RaiseEntityAdded(object sender, EntityEventArgs e) => EntityAdded?.Invoke(sender, e);
        public static void RaiseEntityEdited(object sender, EntityEventArgs e) => EntityEdited?.Invoke(sender, e);
        public static void RaiseEntityDeleting(object sender, EntityEventArgs e) => EntityDeleting?.Invoke(sender, e);
        public static void RaiseEntityDeleted(object sender, EntityEventArgs e) => EntityDeleted?.Invoke(sender, e);
    }
}
