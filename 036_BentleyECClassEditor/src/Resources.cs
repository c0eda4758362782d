namespace Bentley.EC.ClassEditor
    {
    using System.Resources;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    /// <summary>
    /// Resource class for class editors
    /// </summary>
    class Resources
        {
        static System.Resources.ResourceManager s_localizedStrings;

        /// <summary>
        /// Static constructor
        /// </summary>
        static Resources ()
            {
            // The base name and assembly must match the embedded resource, the same one the
            // generated LocalizedStrings class reads. It is created once, on first use of this
            // class.
            s_localizedStrings = new ResourceManager("Bentley.EC.ClassEditor.LocalizedStrings", Assembly.GetExecutingAssembly()) ;
            }

        /// <summary>
        /// Resource Manager for ClassEditor string
        /// </summary>
        public static ResourceManager LocalizedStrings
            {
            get
                {
                return s_localizedStrings;
                }
            }
        }
    }
