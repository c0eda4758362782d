// Stand-in for the CAD library's Teigha.Runtime.DynamicLinker: loads the library's modules. Plain stand-in: rendering modules (".txv") load as plain GsModules that draw nothing; others are not here.
using System;
using System.Collections.Generic;
using Teigha.Geometry;

namespace Teigha.Runtime
{
    [Serializable]
    public class DynamicLinker
    {
        public RXObject LoadModule(string moduleName, bool silent, bool asApp)
        {
            if (moduleName.EndsWith(".txv", StringComparison.OrdinalIgnoreCase)) return new Teigha.GraphicsSystem.GsModule();
            if (silent) return null;
            throw new Exception(ErrorStatus.FileNotFound, moduleName);
        }
    }
}
