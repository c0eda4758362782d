/*
 * Shared constants, a file signature and low-level stream helpers for a triangulated terrain model
 * file. The signature and the model name are copied into fixed 20- and 32-byte buffers padded with
 * zeros. Reals and integers are stored in a short or a long width chosen by a size argument, and
 * the reader must pass the same size the writer used. A private nested holder keeps static fields
 * for the header, vertex, triangle, edge and start-point records and the model.
 */
using System;
using System.Runtime.InteropServices;


namespace TTM
{

	namespace Units
	{
		public sealed class TTM
		{
			/// <summary>
			/// A -1 sentinel for a missing neighbour, kept apart from the zero-valued null and
			/// not-found markers below.
			/// </summary>
			public const sbyte NoNeighbour = -1;
			
			
			public const byte NullHashIndex = 0;
			
			public const byte PointNotFound = 0;
			
			public const byte NullTriangle = 0;
			
			public const byte MaxStartPoints = 50;
			
			public const double DefaultCoordinateResolution = 1e-09;
			
			public const double DefaultElevationResolution = 1e-09;
			
			public const byte kDTMInternalModelNameSize = 32;
			
			/// <summary>
			/// Matches the 20 bytes that CopyBytes20 fills, just as kDTMInternalModelNameSize
			/// matches CopyBytes32.
			/// </summary>
			public const byte kDTMFileSignatureSize = 20;
			
			/// <summary>
			/// Its byte data is assigned in the static constructor before the other units' class
			/// constructors are forced.
			/// </summary>
			internal static Borland.Delphi.AnsiString FileSignature; 
			
			static TTM() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTM).TypeHandle); FileSignature.Data = new byte[]{(byte)84, (byte)78, (byte)76, (byte)32, (byte)84, (byte)73, (byte)78, (byte)32, (byte)68, (byte)84, (byte)77, (byte)32, (byte)70, (byte)73, (byte)76, (byte)69}; System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Biglist.Units.Biglist).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Utils.Units.Utils).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Baseobj.Units.Baseobj).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TriCalcs.Units.TriCalcs).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TriStore.Units.TriStore).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinUtils).TypeHandle); InitTtm(); }
			
			
			
			
			/// <summary>
			/// Copies source bytes 1 to 20 into buffer[0..19] and fills positions past the end of
			/// source with zero; anything beyond 20 bytes is dropped. buffer must hold at least 20
			/// bytes. Example: a 16-byte source gives 16 data bytes followed by 4 zeros.
			/// </summary>
			internal static void CopyBytes20([In] Borland.Delphi.AnsiString source, ref byte[] buffer) { int index = 1; do { int position = index; byte[] data = source.Data;  if (position <= (data != null ? data.Length : 0)) { buffer[index - 1] = source.Data[index - 1]; } else { buffer[index - 1] = 0; } index++; } while (index != 21); }
			
			
			
			
			/// <summary>
			/// Works like CopyBytes20 but covers 32 bytes, matching kDTMInternalModelNameSize.
			/// </summary>
			internal static void CopyBytes32([In] Borland.Delphi.AnsiString source, ref byte[] buffer) { int index = 1; do { int position = index; byte[] data = source.Data;  if (position <= (data != null ? data.Length : 0)) { buffer[index - 1] = source.Data[index - 1]; } else { buffer[index - 1] = 0; } index++; } while (index != 33); }
			
			
			
			
			/// <summary>
			/// With size 4, the value is narrowed to a float, and OverflowException is thrown if
			/// that makes it infinite or NaN (1e39 does). Any other size writes the full 8-byte
			/// double.
			/// </summary>
			internal static void WriteReal(Borland.Vcl.TStream stream, [In] double value, short size) { float converted = default(float); if (size == 4) { float single = float.IsInfinity(converted = (float)value) || float.IsNaN(converted) ? throw new System.OverflowException() : converted; stream.WriteBuffer(single, 4); } else { stream.WriteBuffer(value, 8); } }
			
			
			
			
			/// <summary>
			/// Mirrors WriteReal: size 4 reads a float and widens it, and any other size reads 8
			/// bytes.
			/// </summary>
			internal static double ReadReal(Borland.Vcl.TStream stream, short size) { double result = default(double); float single = default(float); if (size == 4) { stream.ReadBuffer(ref single, 4); result = single; } else { stream.ReadBuffer(ref result, 8); } return result; }
			
			
			
			
			/// <summary>
			/// With size 2, only the low 16 bits are kept, so 70000 is stored as 4464. Any other
			/// size writes all 4 bytes.
			/// </summary>
			internal static void WriteInteger(Borland.Vcl.TStream stream, int value, short size) { if (size == 2) { short small = (short)value; stream.WriteBuffer(small, 2); } else { stream.WriteBuffer(value, 4); } }
			
			
			
			
			/// <summary>
			/// With size 2, the short is sign-extended on widening, so stored bytes 0xFFFF come
			/// back as -1. Any other size reads 4 bytes.
			/// </summary>
			internal static int ReadInteger(Borland.Vcl.TStream stream, short size) { int result = default(int); short small = default(short); if (size == 2) { stream.ReadBuffer(ref small, 2); result = small; } else { stream.ReadBuffer(ref result, 4); } return result; }
			public static void InitTtm() { }
			/// <summary>
			/// A private nested class, so its static buffers and records are reachable only from
			/// code inside it.
			/// </summary>
			private static class ModelReader {

				private static byte[] signatureBuffer; 
				
				
				
				
				private static byte[] nameBuffer; 
				
				
				
				private static TTTMHeaderRecord header; 
				
				
				
				private static ETTMReadError readError; 
				
				
				
				private static TTTMVertex vertex; 
				
				
				
				private static TTTMVertices vertices; 
				
				
				
				private static TTTMTriangle triangle; 
				
				
				
				private static TTTMTriangles triangles; 
				
				
				
				private static TTTMEdges edges; 
				
				
				
				
				private static TTTMStartPoint startPoint; 
				
				
				
				private static TTTMStartPoints startPoints; 
				
				
				
				private static TBrimetoTINModel model; 
			}
		}
	}
}
