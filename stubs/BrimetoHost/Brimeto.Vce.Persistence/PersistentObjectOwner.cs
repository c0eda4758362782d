// Stand-in for Brimeto.Vce.Persistence.PersistentObjectOwner of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Persistence
{
    /// <summary>Holds the owner of a persistent object.</summary>
    public class PersistentObjectOwner<T> where T : class
    {
        private IPersistentSnapIn owner;
        public void ClearOwner() => owner = null;
        public IPersistentSnapIn GetOwner() => owner;
        public void SetOwner(IPersistentSnapIn owner) => this.owner = owner;
        /// <summary>The owner as its own type.</summary>
        public T GetSnapIn() => owner as T;
    }
}
