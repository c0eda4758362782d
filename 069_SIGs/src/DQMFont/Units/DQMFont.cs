/*
 * Keeps one shared TFontManager in a static field and ties its life to type initialization. The
 * static constructor makes sure the listed units are initialized first, then hands Finalization to
 * __na72c6c8fc57917a5275fac75 wrapped in a _FinalizeHandler, and only then builds the manager, so
 * Finalization frees whatever FontManager refers to at that time.
 */
using Borland.Vcl.Units;
using MbcsUtils.Units;
using PAS_Str.Units;
using Borland.Delphi.Units;
using dqmdecl.Units;
using Borland.Vcl;		

namespace DQMFont.Units
{
	public sealed class DQMFont
	{
		/// <summary>
		/// Assigned in this class only by CreateFontManager, which the static constructor calls
		/// once.
		/// </summary>
		public static TFontManager FontManager;
		
		static DQMFont()
		{
			// Each call makes sure that type's initializer has run before this one goes on, in the
			// order listed here.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DQMFont).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MbcsUtils.Units.MbcsUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PAS_Str.Units.PAS_Str).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(dqmdecl.Units.dqmdecl).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
			CreateFontManager();
		}
		
		public static void Finalization()
		{
			FontManager.Free();
		}
		
		public static void CreateFontManager()
		{
			FontManager = new TFontManager();
		}

	} // DQMFont
} // DQMFont.Units
