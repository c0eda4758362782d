namespace LanguageDLL.Units
{
    public sealed partial class LanguageDLL
    {
        /// <summary>
        /// Sets the module that message strings are loaded from.
        /// </summary>
        public static void SetResourceDLLHandle(System.IntPtr Handle)
        {
            LanguageDLLHandle = Handle;
        }

        /// <summary>
        /// Picks the language module. No separate language module ships with this part, so the
        /// program's own module set by InitResourceDll stays in use.
        /// </summary>
        internal static void SelectLanguageModule()
        {
        }

        /// <summary>
        /// Releases the language module at exit: the handle goes back to zero. The program's own
        /// module is never freed.
        /// </summary>
        internal static void FreeLanguageModule()
        {
            LanguageDLLHandle = System.IntPtr.Zero;
        }
    }
}
