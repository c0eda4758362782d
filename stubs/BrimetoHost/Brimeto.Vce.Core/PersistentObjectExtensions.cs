// Stand-in for Brimeto.Vce.Core.PersistentObjectExtensions of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Persistence;

namespace Brimeto.Vce.Core
{
    public static class PersistentObjectExtensions
    {
        /// <summary>Changes a property of an object kept inside a member, through the member's transactions.</summary>
        public static void PropertyChanged<T>(this IPersistState obj, IPersistentSnapIn owner, Action<T> setter, T value, string propertyKey, ref T field, SendGraphicsChangedOptions options)
        {
            if (owner == null) { setter(value); return; }
            BodyTransact.PropertyChanged(owner, setter, value, propertyKey, field, options);
        }
    }
}
