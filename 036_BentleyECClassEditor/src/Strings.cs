/*
 * Exposes the class editor's localized messages as static properties. Each property looks up a
 * fixed resource key through Get and the shared ResourceManager held by Resources. Nothing is
 * cached here, so every property access performs a fresh lookup against the current UI culture.
 */
namespace Bentley.EC.ClassEditor
    {
    /// <summary>
    /// Access to the localized strings of the class editor
    /// </summary>
    internal class Strings
        {
        /// <summary>
        /// The private constructor keeps the class from being instantiated; all members are static.
        /// </summary>
        private Strings ()
            {
            }

        /// <summary>
        /// Gets the localized string with the given identifier
        /// </summary>
        /// <param name="strID">Identifier of the string</param>
        /// <returns>The localized string</returns>
        public static string Get (string strID)
            {
            // ResourceManager.GetString uses the current UI culture and falls back to the neutral
            // resources; it returns null when the key is found in none of them.
            return Resources.LocalizedStrings.GetString(strID);
            }

        /// <summary>
        /// Each property reads the resource named by the literal passed to Get, so renaming a
        /// property does not change which resource it reads.
        /// </summary>
        public static string SchemaIsNotFound
            {
            get
                {
                return Get("SchemaIsNotFound");
                }
            }

        public static string SchemaWithDifferentVerAlreadyLoaded
            {
            get
                {
                return Get("SchemaWithDifferentVerAlreadyLoaded");
                }
            }

        public static string SchemaPathIsNotDefined
            {
            get
                {
                return Get("SchemaPathIsNotDefined");
                }
            }

        /// <summary>
        /// Warning text shown by the schema selection dialog when OK is pressed with no row
        /// selected.
        /// </summary>
        public static string SelectSchema
            {
            get
                {
                return Get("SelectSchema");
                }
            }

        public static string SchemaNotInMap
            {
            get
                {
                return Get("SchemaNotInMap");
                }
            }

        public static string ClassNotContained
            {
            get
                {
                return Get("ClassNotContainer");
                }
            }

        public static string SchemasRepeated
            {
            get
                {
                return Get("SchemasRepeated");
                }
            }

        public static string SchemaFileLocater
            {
            get
                {
                return Get("SchemaFileLocater");
                }
            }

        public static string NotSupportedProject
            {
            get
                {
                return Get("NotSupportedProject");
                }
            }

        public static string Schema0AlreadyExist
            {
            get
                {
                return Get("Schema0AlreadyExist");
                }
            }

        public static string SchemaAlreadyOpened
            {
            get
                {
                return Get("SchemaAlreadyOpened");
                }
            }

        public static string SchemaWithNamespacePrefixExists
            {
            get
                {
                return Get("SchemaWithNamespacePrefixExists");
                }
            }

        public static string ErrorCreatingNewSchema
            {
            get
                {
                return Get("ErrorCreatingNewSchema");
                }
            }

        /// <summary>
        /// Used by the save dialog when it gets no locations and typing is not allowed.
        /// </summary>
        public static string NoLocationSpecified
            {
            get
                {
                return Get("NoLocationSpecified");
                }
            }

        /// <summary>
        /// Shown as the warning when the save dialog's OK is pressed with an empty location.
        /// </summary>
        public static string PleaseTypeLocation
            {
            get
                {
                return Get("PleaseTypeLocation");
                }
            }

        /// <summary>
        /// Message for the argument exceptions that the save dialog's constructor raises when the
        /// schema name or location list is missing.
        /// </summary>
        public static string ArgumentEmptyOrNull
            {
            get
                {
                return Get("ArgumentEmptyOrNull");
                }
            }
        }
    }
