// Stand-in for the host SDK's scan data engine wrapper (Brimeto.Sde): the base of every managed object that owns a native engine handle; Dispose deletes the handle once.
using System;

namespace Brimeto.Sde
{
    public abstract class HandleObject : SdeObject, IDisposable
    {
        private bool registered;

        protected HandleObject()
        {
        }

        protected HandleObject(SdeObject obj)
            : base(obj.Handle)
        {
            Register();
        }

        public bool IsRegistered => registered;

        /// <summary>Marks the handle as owned by this object, so Dispose deletes it.</summary>
        protected void Register()
        {
            registered = true;
        }

        protected abstract void Delete();

        public void Dispose()
        {
            if (registered)
            {
                registered = false;
                Delete();
            }
        }
    }
}
