/*
 * Wraps TRegistry2 in static helpers that read or write one named value of string, integer, float,
 * binary or boolean type, under either a LOCAL or a USER root. Each helper builds its own
 * TRegistry2, makes exactly one call on it and frees it in a finally block, so none of them keeps
 * a registry object after returning. The type passed through default(...) to the TRegistry2
 * constructor decides which root is used. The static constructor sets the key-path fields and
 * forces the listed dependent units to initialise before InitializeStatics runs.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Locale.Units;
using Pas_lang.Units;
using SeeThruRegistry.Units;
using Brimeto.SiteVision.Office.Library;
using Version.Units;

namespace Regstry2.Units
{
    /// <summary>
    /// Implement the old Delphi Regstry2 unit in C# in this sealed class
    /// </summary>
    public sealed class Regstry2
    {
        /// <summary>
        /// Unlike the rk constants below, these key paths are assigned in the static constructor
        /// and are neither const nor readonly, so any code in the program can reassign them at run
        /// time.
        /// </summary>
        public static string rkRegBaseParentkey;

        public static string rkRegBaseProductkey;

        /// <summary>
        /// The product key value ends in a backslash, while this base key extends it by one more
        /// segment and has no trailing backslash, so anything joining a further segment onto it
        /// must supply its own separator.
        /// </summary>
        public static string rkRegBasekey;

        public static string rkRegInternetRegParentKey;

        public static string rkRegInternetRegProductKey;

        public static string rkRegBaseModuleWOKey;

        public static string rkRegBaseModuleICKey;

        public static string rkRegBaseModulePRDKey;

        public static string rkRegBaseModuleWOTempKey;

        public static string rkRegBaseModuleICTempKey;

        public static string rkRegBaseModulePRDTempKey;

        /// <summary>
        /// These entry names are const, so C# copies their values into any calling assembly at
        /// compile time, and changing one needs those callers to be rebuilt as well.
        /// </summary>
        public const string rkRunDir = "RunDir";

        public const string rkLibraryDir = "LibraryDir";

        public const string rkLanguageDir = "LanguageDir";

        public const string rkTranslationDir = "TranslationDir";

        public const string rkLastImportSurfaceDir = "LastImportSurfaceDir";

        public const string rkSYSDATkey = "SYS_DAT";

        public const string rkCurrentJobName = "CurrentJobName";

        public const string rkCurrentJobDir = "CurrentJobDir";

        public const string rkLogFileName = "LogFileName";

        public const string rkDQMLayerDrawVolume = "DQMLayerDrawVolume";

        public const string rkDQMLayerDrawTime = "DQMLayerDrawTime";

        public const string rkDQMLayerTimingString = "DQMLayerTimingString";

        public const string rkMapDisplayNUpdates = "MapDisplayNUpdates";

        public const string rkFirstTimeRun = "FirstTimeRun";

        /// <summary>
        /// This entry name and the two that follow, as well as rkLastImportLocation, contain
        /// spaces, unlike the other entry names, so they must be passed exactly as spelled.
        /// </summary>
        public const string rkDCExportFormat = "DC Export Format";

        public const string rkDCExportVersion = "DC Export Version";

        public const string rkSDRExportVersion = "SDR Export Version";

        public const string rkLastImportLocation = "Last Import Dir";

        public const string kLastSiteWorkImportLocation = "LastImportFromSiteWorksDir";

        /// <summary>
        /// Internal, so it is visible only inside this assembly, and it is assigned in the static
        /// constructor rather than declared const, so it can be reassigned.
        /// </summary>
        internal static int PrimaryCode;

        internal static int SecondaryCode;

        static Regstry2()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Regstry2).TypeHandle);
            Regstry2.rkRegBaseParentkey = "Software\\Brimeto";
            Regstry2.rkRegBaseProductkey = "Software\\Brimeto\\Brimeto RoadLink\\";
            Regstry2.rkRegBasekey = "Software\\Brimeto\\Brimeto RoadLink\\7.6";
            Regstry2.rkRegInternetRegParentKey = "Software\\Brimeto Navigation";
            Regstry2.rkRegInternetRegProductKey = "Software\\Brimeto Navigation\\Site Vision Office";
            Regstry2.rkRegBaseModuleWOKey = "";
            Regstry2.rkRegBaseModuleICKey = "";
            Regstry2.rkRegBaseModulePRDKey = "";
            Regstry2.rkRegBaseModuleWOTempKey = "";
            Regstry2.rkRegBaseModuleICTempKey = "";
            Regstry2.rkRegBaseModulePRDTempKey = "";
            Regstry2.PrimaryCode = 20627;
            Regstry2.SecondaryCode = 20628;
            // Forces each dependent unit's static constructor to run now, in this order, so their
            // static state is ready before InitializeStatics runs and before any helper here uses
            // them. A type whose initialiser has already run is not run again.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Version.Units.Version).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SeeThruRegistry.Units.SeeThruRegistry).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(NativeApi).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Registry).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Pas_lang.Units.Pas_lang).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Locale.Units.Locale).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            // Called last, after the field assignments and the dependency initialisation. Its body
            // is empty, so nothing further happens here.
            InitializeStatics();
        }

        public static string ReadRegistryStringLOCAL(string DataName, string Default)
        {
            string result;
            // The type of default(TRegistry2.LocalRootAccess) picks which TRegistry2 constructor
            // overload runs. All five LOCAL readers use this same tag.
            TRegistry2 registry = new TRegistry2(default(TRegistry2.LocalRootAccess));
            try
            {
                // Default is handed straight to ReadStringDefault. This wrapper does no checking
                // of DataName or Default, so null or empty values reach TRegistry2 unchanged.
                result = registry.ReadStringDefault(DataName, Default);
            }
            finally
            {
                // Free runs even when the read throws, so the registry object is always released.
                // The exception still propagates, and in that case result is never returned.
                registry.Free();
            }
            return result;
        }

        public static int ReadRegistryIntegerLOCAL(string DataName, int Default)
        {
            int result;
            TRegistry2 registry = new TRegistry2(default(TRegistry2.LocalRootAccess));
            try
            {
                // Same pattern as the string reader: one call, then Free in finally, and the int
                // comes back exactly as ReadIntegerDefault produced it.
                result = registry.ReadIntegerDefault(DataName, Default);
            }
            finally
            {
                registry.Free();
            }
            return result;
        }

        public static double ReadRegistryFloatLOCAL(string DataName, double Default)
        {
            double result;
            TRegistry2 registry = new TRegistry2(default(TRegistry2.LocalRootAccess));
            try
            {
                result = registry.ReadFloatDefault(DataName, Default);
            }
            finally
            {
                registry.Free();
            }
            return result;
        }

        /// <summary>
        /// The caller owns Buffer and BufSize, and both are passed through unchanged. The wrapper
        /// neither allocates a buffer nor checks that BufSize fits Buffer.Length, and it returns
        /// whatever int ReadBinaryData gives back.
        /// </summary>
        public static int ReadRegistryBinaryLOCAL(string DataName, byte[] Buffer, int BufSize)
        {
            int result;
            TRegistry2 registry = new TRegistry2(default(TRegistry2.LocalRootAccess));
            try
            {
                result = registry.ReadBinaryData(DataName, Buffer, BufSize);
            }
            finally
            {
                registry.Free();
            }
            return result;
        }

        public static bool ReadRegistryBooleanLOCAL(string DataName, bool Default)
        {
            bool result;
            TRegistry2 registry = new TRegistry2(default(TRegistry2.LocalRootAccess));
            try
            {
                result = registry.ReadBoolDefault(DataName, Default);
            }
            finally
            {
                registry.Free();
            }
            return result;
        }

        public static string ReadRegistryStringUSER(string DataName, string Default)
        {
            string result;
            // USER readers construct with UserRootAccess, the same tag the USER writers use, so
            // reads and writes on this root go through the same constructor overload.
            TRegistry2 registry = new TRegistry2(default(TRegistry2.UserRootAccess));
            try
            {
                result = registry.ReadStringDefault(DataName, Default);
            }
            finally
            {
                registry.Free();
            }
            return result;
        }

        public static int ReadRegistryIntegerUSER(string DataName, int Default)
        {
            int result;
            TRegistry2 registry = new TRegistry2(default(TRegistry2.UserRootAccess));
            try
            {
                result = registry.ReadIntegerDefault(DataName, Default);
            }
            finally
            {
                registry.Free();
            }
            return result;
        }

        public static double ReadRegistryFloatUSER(string DataName, double Default)
        {
            double result;
            TRegistry2 registry = new TRegistry2(default(TRegistry2.UserRootAccess));
            try
            {
                result = registry.ReadFloatDefault(DataName, Default);
            }
            finally
            {
                registry.Free();
            }
            return result;
        }

        public static int ReadRegistryBinaryUSER(string DataName, byte[] Buffer, int BufSize)
        {
            int result;
            TRegistry2 registry = new TRegistry2(default(TRegistry2.UserRootAccess));
            try
            {
                result = registry.ReadBinaryData(DataName, Buffer, BufSize);
            }
            finally
            {
                registry.Free();
            }
            return result;
        }

        public static bool ReadRegistryBooleanUSER(string DataName, bool Default)
        {
            bool result;
            TRegistry2 registry = new TRegistry2(default(TRegistry2.UserRootAccess));
            try
            {
                result = registry.ReadBoolDefault(DataName, Default);
            }
            finally
            {
                registry.Free();
            }
            return result;
        }

        /// <summary>
        /// No status is returned; any exception from WriteString escapes to the caller after Free
        /// has run in the finally block.
        /// </summary>
        public static void WriteRegistryStringUSER(string DataName, string Value)
        {
            TRegistry2 registry = new TRegistry2(default(TRegistry2.UserRootAccess));
            try
            {
                registry.WriteString(DataName, Value);
            }
            finally
            {
                registry.Free();
            }

        }

        public static void WriteRegistryIntegerUSER(string DataName, int Value)
        {
            TRegistry2 registry = new TRegistry2(default(TRegistry2.UserRootAccess));
            try
            {
                registry.WriteInteger(DataName, Value);
            }
            finally
            {
                registry.Free();
            }

        }

        public static void WriteRegistryFloatUSER(string DataName, double Value)
        {
            TRegistry2 registry = new TRegistry2(default(TRegistry2.UserRootAccess));
            try
            {
                registry.WriteFloat(DataName, Value);
            }
            finally
            {
                registry.Free();
            }

        }

        /// <summary>
        /// As with the binary reader, BufSize is passed as given, so the caller must keep it
        /// consistent with Buffer.
        /// </summary>
        public static void WriteRegistryBinaryUSER(string DataName, byte[] Buffer, int BufSize)
        {
            TRegistry2 registry = new TRegistry2(default(TRegistry2.UserRootAccess));
            try
            {
                registry.WriteBinaryData(DataName, Buffer, BufSize);
            }
            finally
            {
                registry.Free();
            }

        }

        public static void WriteRegistryBooleanUSER(string DataName, bool Value)
        {
            TRegistry2 registry = new TRegistry2(default(TRegistry2.UserRootAccess));
            try
            {
                registry.WriteBool(DataName, Value);
            }
            finally
            {
                registry.Free();
            }

        }

        /// <summary>
        /// LOCAL writers construct with LocalRootReadWriteAccess, whereas LOCAL readers use
        /// LocalRootAccess, so the two sides go through different TRegistry2 constructor overloads.
        /// Keep that split when adding another LOCAL writer.
        /// </summary>
        public static void WriteRegistryStringLOCAL(string DataName, string Value)
        {
            TRegistry2 registry = new TRegistry2(default(TRegistry2.LocalRootReadWriteAccess));
            try
            {
                registry.WriteString(DataName, Value);
            }
            finally
            {
                registry.Free();
            }

        }

        public static void WriteRegistryIntegerLOCAL(string DataName, int Value)
        {
            TRegistry2 registry = new TRegistry2(default(TRegistry2.LocalRootReadWriteAccess));
            try
            {
                registry.WriteInteger(DataName, Value);
            }
            finally
            {
                registry.Free();
            }

        }

        public static void WriteRegistryFloatLOCAL(string DataName, double Value)
        {
            TRegistry2 registry = new TRegistry2(default(TRegistry2.LocalRootReadWriteAccess));
            try
            {
                registry.WriteFloat(DataName, Value);
            }
            finally
            {
                registry.Free();
            }

        }

        public static void WriteRegistryBinaryLOCAL(string DataName, byte[] Buffer, int BufSize)
        {
            TRegistry2 registry = new TRegistry2(default(TRegistry2.LocalRootReadWriteAccess));
            try
            {
                registry.WriteBinaryData(DataName, Buffer, BufSize);
            }
            finally
            {
                registry.Free();
            }

        }

        /// <summary>
        /// Last of the five LOCAL writers; it follows the same construct, single call and
        /// Free-in-finally pattern as the others.
        /// </summary>
        public static void WriteRegistryBooleanLOCAL(string DataName, bool Value)
        {
            TRegistry2 registry = new TRegistry2(default(TRegistry2.LocalRootReadWriteAccess));
            try
            {
                registry.WriteBool(DataName, Value);
            }
            finally
            {
                registry.Free();
            }

        }

        /// <summary>
        /// Public and empty. The static constructor calls it after all other setup, and because it
        /// is public it can also be called again later, with no effect.
        /// </summary>
        public static void InitializeStatics()
        {
        }

        /// <summary>
        /// Private nested holder for a TRegistry2 and a TSYSDATRegistry field. Because it is
        /// private, only Regstry2 can reach it.
        /// </summary>
        private static class RegistryHandles
        {
            private static TRegistry2 registry;

            private static TSYSDATRegistry sysDatRegistry;
        }
    }
}
