/*
 * Publishes elevation limits and a maximum coordinate extent as constants, and keeps two static
 * error-code fields private to a nested table class.
 */
namespace NortaBex
{
	namespace Units
	{
		public sealed class NortaBex
		{
			/// <summary>
			/// Together with kMaxTTMElevation, this gives a symmetric range of -10000 to 10000.
			/// </summary>
			public const short kMinTTMElevation = -10000;

			public const ushort kMaxTTMElevation = 10000;

			public const double MaximumSupportedExtents = 428000d;

			static NortaBex() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NortaBex).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); InitErrorCodes(); }
			public static void InitErrorCodes() { }
			private static class ErrorCodeTable {
				private static TCTCTComponentErrorCode errorCode; 
				
				private static TPROImportErrorCode importErrorCode; 
			}
		}
	}
}
