/*
 * Keeps a process-wide text log switched by a static flag, which starts off. init_log_file turns
 * logging on once, reads the log path from the LocalMachine registry value LogFileName (falling
 * back to a fixed path), and writes a start marker. log appends a line only while the flag is set.
 * shutdown_log_file only clears the flag.
 */
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using Regstry2;

namespace logging.Units
{
	public sealed class logging
	{
		internal static Borland.Delphi.Text LogFile;
		internal static bool LogActive;
		static logging()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(logging).TypeHandle);
			LogActive = false;

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Regstry2.Units.Regstry2).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Registry).TypeHandle);

			Initialize();
		}

		public static void init_log_file()
		{
			// Once the flag is set, later calls do nothing, so the start marker is written at most
			// once per activation.
			if (!LogActive)
			{
				LogActive = true;
				TRegistry2 temp_reg = new TRegistry2(TRegistry2.LocalRootAccess.LocalMachine);
				try
				{
					// The fallback path is used when LogFileName is not present in the registry.
					Borland.Delphi.Units.System.@__na044272106ae1f054dd32890(ref LogFile, @temp_reg.ReadStringDefault("LogFileName", "c:\\possum.log"));
				}
				finally
				{
					// The registry object is freed even if reading the path throws.
					temp_reg.Free();
				}
				Borland.Delphi.Units.System.@__n7dd30df0ee08fa2fa5829c2f(LogFile);
				Borland.Delphi.Units.System.@__n59b97438b7f5db8dad1b3afd();
				LogFile.WriteWideString("******* Log file access started by process", 0).WriteLn();
				Borland.Delphi.Units.System.@__n59b97438b7f5db8dad1b3afd();
				Borland.Delphi.Units.System.@__nd73bff9837e11f3bfecdee3e(LogFile);
				Borland.Delphi.Units.System.@__n59b97438b7f5db8dad1b3afd();
			}
		}

		public static void shutdown_log_file()
		{
			// Does not touch LogFile; it only stops later log calls from writing.
			LogActive = false;
		}

		public static bool logging_enabled()
		{
			bool enabled = LogActive;
			return enabled;
		}

		public static void log([In] string Str)
		{
			// Inactive logging makes every call a no-op, so callers such as PAS_SYSD.getrec_r can
			// log without checking first.
			if (LogActive)
			{
				Borland.Delphi.Units.System.@__ncc5d4a011bd1f27e1864c81e(LogFile);
				LogFile.WriteWideString(Str, 0).WriteLn();
				Borland.Delphi.Units.System.@__nd73bff9837e11f3bfecdee3e(LogFile);
				Borland.Delphi.Units.System.IOResult();
			}
		}

		public static void Initialize()
		{
		}
	}
}
