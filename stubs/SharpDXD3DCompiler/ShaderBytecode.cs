// Stand-in for SharpDX.D3DCompiler: compiled shader code; Compile runs the system compiler and throws with its message when compilation fails.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace SharpDX.D3DCompiler
{
    public class ShaderBytecode : IDisposable
    {
        public ShaderBytecode(byte[] data)
        {
            Data = data ?? throw new ArgumentNullException(nameof(data));
        }

        public byte[] Data { get; private set; }

        public static implicit operator byte[](ShaderBytecode bytecode) => bytecode?.Data;

        public static CompilationResult Compile(string shaderSource, string entryPoint, string profile, ShaderFlags shaderFlags, EffectFlags effectFlags, SharpDX.Direct3D.ShaderMacro[] defines)
        {
            if (shaderSource == null)
                throw new ArgumentNullException(nameof(shaderSource));
            var source = Encoding.UTF8.GetBytes(shaderSource);
            var allocated = new List<IntPtr>();
            NativeMethods.Define[] nativeDefines = null;
            try
            {
                if (defines != null)
                {
                    nativeDefines = new NativeMethods.Define[defines.Length + 1];
                    for (int i = 0; i < defines.Length; i++)
                    {
                        var name = Marshal.StringToHGlobalAnsi(defines[i].Name);
                        var definition = Marshal.StringToHGlobalAnsi(defines[i].Definition?.ToString() ?? string.Empty);
                        allocated.Add(name);
                        allocated.Add(definition);
                        nativeDefines[i] = new NativeMethods.Define { Name = name, Definition = definition };
                    }
                }
                int result = NativeMethods.D3DCompile(source, (UIntPtr)source.Length, null, nativeDefines, IntPtr.Zero, entryPoint, profile,
                    (int)shaderFlags, (int)effectFlags, out var code, out var errors);
                string message = errors == null ? null : Marshal.PtrToStringAnsi(errors.GetBufferPointer(), (int)errors.GetBufferSize().ToUInt32());
                // SharpDX throws its CompilationException when compilation fails. This stub throws
                // InvalidOperationException instead, so a handler written for the library's type
                // does not catch it.
                if (result < 0 || code == null)
                    throw new InvalidOperationException("The shader does not compile: " + message);
                var bytes = new byte[(int)code.GetBufferSize().ToUInt32()];
                Marshal.Copy(code.GetBufferPointer(), bytes, 0, bytes.Length);
                return new CompilationResult(new ShaderBytecode(bytes), result, message);
            }
            finally
            {
                foreach (var pointer in allocated)
                    Marshal.FreeHGlobal(pointer);
            }
        }

        public void Dispose()
        {
            Data = null;
        }
    }
}
