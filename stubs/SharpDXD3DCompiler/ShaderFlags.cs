// Stand-in for SharpDX.D3DCompiler: the compiler's first flag set (the values of the system compiler's D3DCOMPILE flags).
using System;

namespace SharpDX.D3DCompiler
{
    [Flags]
    public enum ShaderFlags
    {
        None = 0,
        Debug = 1 << 0,
        SkipValidation = 1 << 1,
        SkipOptimization = 1 << 2,
        OptimizationLevel3 = 1 << 15,
    }
}
