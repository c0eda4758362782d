using System.Windows;
using System.Windows.Markup;

namespace Bentley.DgnPlatform.TextEditor
{
    internal class DgnTextEditorResourceDictionary
    {
        private static ResourceDictionary s_sharedInstance;

        /// <summary>
        /// The dictionary is loaded from the embedded XAML on first use and then shared by every
        /// caller. The null check has no lock, so it assumes calls come from one thread.
        /// </summary>
        public static ResourceDictionary GetSharedInstance ()
        {
            if (null == s_sharedInstance)
                s_sharedInstance    = (ResourceDictionary)XamlReader.Load (typeof (DgnTextEditorResourceDictionary).Assembly.GetManifestResourceStream ("DgnTextEditorResourceDictionary.xaml"));

            return s_sharedInstance;
        }

        /// <summary>Gets the default size of the cell margin, in logical units</summary>
        /// <returns>
        /// The default size of the cell margin, in logical units
        /// </returns>
        public static double GetDefaultGridCellMargin ()
        {
            // These fixed values are in WPF logical units, which are 1/96 inch each.
            return 6.0;
        }

        /// <summary>Gets the default separator cell height, in logical units.</summary>
        /// <returns>
        /// The default separator cell height, in logical units.
        /// </returns>
        public static double GetDefaultSeparatorCellHeight ()
        {
            return 15.0;
        }
    }
}
