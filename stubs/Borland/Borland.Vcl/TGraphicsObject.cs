// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Graphics unit): the base of fonts, pens and brushes, holding a GDI handle once one is asked for.
using System;

namespace Borland.Vcl
{
    public class TGraphicsObject : IDisposable
    {
        public event EventHandler OnChange;

        protected void Changed()
        {
            ReleaseHandle();
            if (OnChange != null) OnChange(this, EventArgs.Empty);
        }

        protected virtual void ReleaseHandle() { }

        public virtual void Dispose() { ReleaseHandle(); }

        public void Free() { Dispose(); }
    }
}
