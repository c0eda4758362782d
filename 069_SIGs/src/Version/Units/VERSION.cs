/*
 * Holds an INI file name and fixed version strings as compile-time constants. The static
 * constructor only forces the runtime unit initializer and calls the empty InitVersion hook.
 */
using System;
using Version.Units;
using Borland.Delphi;

namespace Version.Units
{
    public sealed class Version
    {
        public const string TGO_ini = "TGO_V160.INI", TGORegistryVersion = "1.6";

        public const string CurrentRegistrySWVersion = "7.6", CurrentMETScommsSWVersion = "2.40", CurrentIntCompactorSWVersion = "7.6";


        static Version()
        {
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Version).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            InitVersion();
        }

        public static void InitVersion()
        {
        }
    }
}
