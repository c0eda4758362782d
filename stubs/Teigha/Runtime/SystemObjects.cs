// Stand-in for the CAD library's Teigha.Runtime.SystemObjects: the library's global objects.
using System;
using System.Collections.Generic;
using Teigha.Geometry;

namespace Teigha.Runtime
{
    [Serializable]
    public static class SystemObjects
    {
        public static DynamicLinker DynamicLinker { get; } = new DynamicLinker();
    }
}
