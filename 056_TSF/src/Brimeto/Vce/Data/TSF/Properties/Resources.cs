/*
 * Gives the importer its localized strings, each looked up by key through one ResourceManager over
 * this assembly's embedded Properties.Resources table. The manager is created on first access and
 * reused after that. Every property passes the shared Culture, which stays null unless set, so
 * ResourceManager uses the current UI culture.
 */
namespace Brimeto.Vce.Data.TSF.Properties
{
    using System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Only the first access builds the manager, and later ones get the cached
                // instance.
                if (object.Equals(null, resourceMan))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Brimeto.Vce.Data.TSF.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// The field is static, so setting Culture changes the language of every property below for
        /// all callers from then on.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string ImporterDescription
        {
            get
            {
                // GetString returns null when no resource with this key is found.
                return ResourceManager.GetString("ImporterDescription", resourceCulture);
            }
        }

        internal static string PointReadError
        {
            get
            {
                return ResourceManager.GetString("PointReadError", resourceCulture);
            }
        }

        internal static string PTSDescription
        {
            get
            {
                return ResourceManager.GetString("PTSDescription", resourceCulture);
            }
        }

        internal static string ScanPointDescription
        {
            get
            {
                return ResourceManager.GetString("ScanPointDescription", resourceCulture);
            }
        }

        /// <summary>
        /// Importer.Description returns this for the TSF-family scan types and PTSDescription for
        /// the PTS family.
        /// </summary>
        internal static string TSFDescription
        {
            get
            {
                return ResourceManager.GetString("TSFDescription", resourceCulture);
            }
        }

        internal static string UnsupportedUnitException
        {
            get
            {
                // Each key matches its property name, so renaming one means renaming the resource
                // entry too.
                return ResourceManager.GetString("UnsupportedUnitException", resourceCulture);
            }
        }
    }
}
