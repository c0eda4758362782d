// Stand-in for the host SDK's scan data engine wrapper (Brimeto.Sde): the progress callback the native engine calls while it works.
using System;

namespace Brimeto.Sde
{
    public delegate void ProgressionDelegate(double progress, IntPtr userData);
}
