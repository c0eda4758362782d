/*
 * Holds the module handle that Pas_lang.LoadResourceString passes to LoadString. When the type
 * initializes, it forces the runtime, Windows and SysUtils unit initializers. It then registers
 * Finalization as an exit procedure so FreeLanguageModule runs at shutdown, and calls
 * InitResourceDll to choose the language module.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using SeeThruRegistry.Units;
using Borland.Vcl.Units;
using Dec_Lang;
using DOS.Units;
using LanguageDLL.Units;
using SeeThruRegistry;



namespace LanguageDLL.Units
{
    public sealed partial class LanguageDLL
    {
        public static IntPtr LanguageDLLHandle;

        static LanguageDLL()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LanguageDLL).TypeHandle);
            // Zero until InitResourceDll has run.
            LanguageDLLHandle = System.IntPtr.Zero;
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DOS.Units.DOS).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NativeApi).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GarteRex.Units.GarteRex).TypeHandle);
            // Registered before InitResourceDll, so the exit procedure is already in place if
            // selecting a module throws.
            Borland.Delphi.Units.System.AddExitProc(new _FinalizeHandler(Finalization));
            InitResourceDll();
        }

        public static void Finalization()
        {
            FreeLanguageModule();
        }

        /// <summary>
        /// The resource handle is set to this module's own instance before SelectLanguageModule runs.
        /// </summary>
        public static void InitResourceDll()
        {
            SetResourceDLLHandle(Borland.Vcl.Units.WinUtils.HInstance());
            SelectLanguageModule();
        }
    }
}
