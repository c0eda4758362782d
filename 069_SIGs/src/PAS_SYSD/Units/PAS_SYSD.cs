/*
 * Reads and writes numbered system settings through one shared TSYSDATRegistry, using the record
 * number's decimal text as the value name. The static constructor sets the null float marker and
 * forces the dependent units' constructors to run. It then passes Finalization to the Delphi
 * System unit as a finalize handler and calls Initialize, which creates the registry that every
 * getrec_ and putrec_ method uses. Each getter reads with a sentinel default. When the sentinel
 * comes back, known record numbers get a built-in default and other numbers keep the sentinel.
 */
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using BaseType.Units;
using Borland.Vcl.Units;
using Regstry2;
using logging.Units;

namespace PAS_SYSD.Units
{
	public sealed class PAS_SYSD
	{
		/// <summary>
		/// Sentinel for float reads: getrec_r treats a returned value equal to it as not stored.
		/// </summary>
		internal static double NullFloatValue;
		/// <summary>
		/// Created by Initialize, which the static constructor calls before any method here can
		/// run, and freed by Finalization.
		/// </summary>
		internal static TSYSDATRegistry SysDatRegistry;
		static PAS_SYSD()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PAS_SYSD).TypeHandle);
			NullFloatValue = 1e300;

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseType.Units.BaseType).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Dec_Sysd.Units.Dec_Sysd).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Pas_DECL.Units.Pas_DECL).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Regstry2.Units.Regstry2).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(logging.Units.logging).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Registry).TypeHandle);
			Borland.Delphi.Units.System.@__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));

			Initialize();
		}

		// Function Implementations

		public static int getrec_i(short rec)
		{
			// int.MaxValue marks a missing value, so a value actually stored as int.MaxValue is
			// treated as missing too.
			int ret_val = SysDatRegistry.ReadIntegerDefault(Borland.Vcl.Units.SysUtils.IntToStr(rec), int.MaxValue);
			if (ret_val == int.MaxValue)
			{
				// With nothing stored, rec 2411 returns 50 and rec 2006 returns 9. A number
				// without a case, such as 1, returns int.MaxValue itself.
				switch (rec)
				{
					case 30:
						ret_val = 2;
						break;
					case 31:
						ret_val = 1;
						break;
					case 130:
						ret_val = 1;
						break;
					case 331:
						ret_val = 1;
						break;
					case 430:
						ret_val = 2;
						break;
					case 530:
						ret_val = 1;
						break;
					case 630:
						ret_val = 1;
						break;
					case 730:
						ret_val = 1;
						break;
					case 1417:
						ret_val = 0;
						break;
					case 1430:
						ret_val = 1;
						break;
					case 1502:
						ret_val = 0;
						break;
					case 1906:
						ret_val = 0;
						break;
					case 2006:
						ret_val = 9;
						break;
					case 2106:
						ret_val = 1;
						break;
					case 2411:
						ret_val = 50;
						break;
					case 2511:
						ret_val = 1;
						break;
					case 2531:
						ret_val = 1;
						break;
					case 2731:
						ret_val = 3;
						break;
					case 2831:
						ret_val = 1;
						break;
					case 2930:
						ret_val = 1;
						break;
					case 3106:
						ret_val = 1;
						break;
					case 3117:
						ret_val = 46;
						break;
					case 5914:
						ret_val = 46;
						break;
					case 6014:
						ret_val = 0;
						break;
					case 6114:
						ret_val = 0;
						break;
					case 6214:
						ret_val = 0;
						break;
					case 6314:
						ret_val = 3;
						break;
					case 7021:
						ret_val = 0;
						break;
					case 7022:
						ret_val = 2;
						break;
					case 7029:
						ret_val = 0;
						break;
					case 7030:
						ret_val = 0;
						break;
					case 7031:
						ret_val = 0;
						break;
					default:
						break;
				}
			}

			return ret_val;
		}

		public static double getrec_r(short rec)
		{
			// A missing value comes back as NullFloatValue, which is 1e300.
			double ret_val = SysDatRegistry.ReadFloatDefault(Borland.Vcl.Units.SysUtils.IntToStr(rec), NullFloatValue);
			if (ret_val == NullFloatValue)
			{
				// This message is written only while logging is active, because logging.log does
				// nothing otherwise.
				logging.Units.logging.log(("Read on SYS_DAT registry key " + Borland.Vcl.Units.SysUtils.IntToStr(rec)) + " returned NullFloatSYSValue");
				// With nothing stored, rec 607 gives 3.5, 7024 to 7027 give Pas_DECL.nullreal, and
				// numbers without a case keep 1e300.
				switch (rec)
				{
					case 607:
						ret_val = 3.5;
						break;
					case 7023:
						ret_val = -2.0;
						break;
					case 7024:
						ret_val = Pas_DECL.Units.Pas_DECL.nullreal;
						break;
					case 7025:
						ret_val = Pas_DECL.Units.Pas_DECL.nullreal;
						break;
					case 7026:
						ret_val = Pas_DECL.Units.Pas_DECL.nullreal;
						break;
					case 7027:
						ret_val = Pas_DECL.Units.Pas_DECL.nullreal;
						break;
					case 7028:
						ret_val = 10.0;
						break;
					default:
						break;
				}
			}

			return ret_val;
		}

		public static string getrec_s(short rec)
		{
			string ret_val = SysDatRegistry.ReadStringDefault(Borland.Vcl.Units.SysUtils.IntToStr(rec), "NullStringSYSValue");
			// A zero result from the runtime helper on the read value and the sentinel selects the
			// fallback defaults below.
			if (Borland.Delphi.Units.System.@__n5c13c701d68c16d38d30a747(ret_val, "NullStringSYSValue") == 0)
			{
				// Records 7032 and 7033 fall back to an empty string. Numbers without a case keep
				// the literal "NullStringSYSValue".
				switch (rec)
				{
					case 7032:
						ret_val = "";
						break;
					case 7033:
						ret_val = "";
						break;
					case 7034:
						ret_val = "Clay";
						break;
					case 420:
						ret_val = "$";
						break;
					case 8:
						ret_val = "A1^Y^0^Border^Y^10^0^S^COM1";
						break;
					case 9:
						ret_val = "7^1 10^1 2^1 2^1^2^7^90^2^1^7";
						break;
					default:
						break;
				}
			}

			return ret_val;
		}

		public static void putrec_i(short rec, int value)
		{
			// Writes go to the same decimal-text name the getters read, so after putrec_i(2411,
			// 7), getrec_i(2411) returns 7 instead of the default 50.
			SysDatRegistry.WriteInteger(Borland.Vcl.Units.SysUtils.IntToStr(rec), value);
		}

		public static void putrec_r(short rec, double value)
		{
			SysDatRegistry.WriteFloat(Borland.Vcl.Units.SysUtils.IntToStr(rec), value);
		}

		public static void putrec_s(short rec, [In] string value)
		{
			SysDatRegistry.WriteString(Borland.Vcl.Units.SysUtils.IntToStr(rec), value);
		}

		// Initialization routines

		public static void Finalization()
		{
			// Releases the shared registry when the Delphi runtime invokes the handler registered
			// in the static constructor.
			SysDatRegistry.Free();
		}

		public static void Initialize()
		{
			// Must run before any getrec_ or putrec_ call, because they all dereference
			// SysDatRegistry.
			SysDatRegistry = new TSYSDATRegistry();
		}
	}
}
