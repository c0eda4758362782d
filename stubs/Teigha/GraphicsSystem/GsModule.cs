// Stand-in for the CAD library's Teigha.GraphicsSystem.GsModule: a rendering module. Plain stand-in: its devices draw nothing.
using System;
using System.Collections.Generic;
using Teigha.Geometry;

namespace Teigha.GraphicsSystem
{
    [Serializable]
    public class GsModule : Teigha.Runtime.RXObject, IDisposable
    {
        public Device CreateDevice() => new Device();
        public void Dispose() { }
    }
}
