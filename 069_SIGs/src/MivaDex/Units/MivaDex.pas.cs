/*
 * Defines two byte codes, htKeyword as 0 and htContext as 1, and its static constructor readies
 * System and OleNativeMethods before the empty Initialize runs.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;


namespace MivaDex.Units
{
public /* unit */ sealed class MivaDex
{
	public const System.Byte htKeyword = (System.Byte)0;
	public const System.Byte htContext = (System.Byte)1;
	
	public static void Initialize()
	{
	}

	static MivaDex()
	{
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(OleNativeMethods).TypeHandle);
		Initialize();
	}
}
}
