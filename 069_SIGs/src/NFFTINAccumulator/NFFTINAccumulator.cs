/*
 * Keeps a static triangle accumulator slot private to a nested holder class. The static
 * constructor first forces the class constructors of the model, error-code, storage, list and
 * other units it depends on, then calls InitNffAccumulator.
 */
namespace NFFTINAccumulator
{
	namespace Units
	{
		public sealed class NFFTINAccumulator
		{
			static NFFTINAccumulator() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NFFTINAccumulator).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTM.Units.TTM).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NortaBex.Units.NortaBex).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MivaDex.Units.MivaDex).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TriStore.Units.TriStore).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Biglist.Units.Biglist).TypeHandle); InitNffAccumulator(); }
			public static void InitNffAccumulator() { }
			private static class AccumulatorHolder {
				/// <summary>
				/// Only code inside the private holder can reach this field.
				/// </summary>
				private static TNFFTriangleAccumulator accumulator; 
			}
		}

	}
}
