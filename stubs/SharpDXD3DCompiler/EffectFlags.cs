// Stand-in for SharpDX.D3DCompiler: the compiler's effect flag set.
using System;

namespace SharpDX.D3DCompiler
{
    [Flags]
    public enum EffectFlags
    {
        None = 0,
    }
}
