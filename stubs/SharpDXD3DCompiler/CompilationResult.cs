// Stand-in for SharpDX.D3DCompiler: the outcome of a compilation: the bytecode, or the compiler's message.
using System;

namespace SharpDX.D3DCompiler
{
    public class CompilationResult : IDisposable
    {
        public CompilationResult(ShaderBytecode bytecode, int resultCode, string message)
        {
            Bytecode = bytecode;
            ResultCode = resultCode;
            Message = message;
        }

        public ShaderBytecode Bytecode { get; private set; }
        public int ResultCode { get; }
        public string Message { get; }
        public bool HasErrors => ResultCode < 0;

        public void Dispose()
        {
            Bytecode?.Dispose();
            Bytecode = null;
        }
    }
}
