/*
 * Wraps a default EC schema factory so that the schemas, classes, relationship classes and
 * properties it creates are passed to registered editor extensions for patching. It also supplies
 * static helpers that rebuild custom attributes by copying stored values into fresh instances.
 * Extensions are gathered from the extension directory at construction and kept in a table keyed
 * by extension ID, which RegisterExtension and UnregisterExtension change later. Each Create
 * method builds its object through InternalFactory first and then, while AutoApplyExtensions is
 * true, runs the matching Patch call of each extension; ApplyExtensionsToSchema does the same for
 * an existing schema on demand. CreateSchema also records the new schema in the under-construction
 * table when one has been assigned, and value copying recurses through SetPropValue.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Collections.Generic;
using System.Globalization;
using Bentley.ECObjects.Schema;
using Bentley.ECObjects.Instance;
using Bentley.ECSystem.Extensibility;
using Bentley.ECSystem.Session;
using Bentley.ECObjects.XML;
using Bentley.ECObjects;

namespace Bentley.EC.ClassEditor
{
    [ECExtension()]
    public class ECClassEditorSchemaFactory : IECSchemaFactory
    {
        #region constants
        /// <summary>
        /// Suffix that GetFileNameTemplate appends when it builds schema file names and wildcard
        /// patterns.
        /// </summary>
        protected const string ECSCHEMAFILE_EXT = "ecschema.xml";
 
        #endregion constants

          #region member variables

        /// <summary>
        /// Created lazily by InternalFactory on first use; every Create method builds its object
        /// through it before any extension sees the result.
        /// </summary>
        private IECSchemaFactory m_defaultSchemaFactory = null;
        // map to cache the schemas that are not constructed yet.
        // This tree association (schenma name + version) to the schema that we are currently constructing.
        // This is to avoid infinite loops when loading referenced schemas.
        public Hashtable m_underConstructionCache;

        // m_currentFileName belongs to m_underConstructionCache.
        // It keeps track of the file name of the current schema we are constructing. 
        private string m_currentFileName;

        // this hashtable maps the extension ID Guid with the
        // corresponding IECClassEditorSchemaFactoryExtension object
        protected Hashtable m_hExtensions;

        // if true (default) then it will automatically apply registered extensions
        private bool m_bAutoApplyExtensions = true;

        #endregion member variables

        public ECClassEditorSchemaFactory()
        {
            this.InitializeExtensionMap();
        }

        protected void InitializeExtensionMap()
        {
            m_hExtensions = new Hashtable();

            // Gathers the shared implementations of the extension interface. The as-cast yields
            // null if the directory returns anything other than that array type, and the next
            // check treats that as having no extensions.
            IECClassEditorSchemaFactoryExtension[] extensions = ExtensionDirectory.GetSharedImplementationsOf(typeof(IECClassEditorSchemaFactoryExtension)) as IECClassEditorSchemaFactoryExtension[];

            if (extensions != null && extensions.Length > 0)
            {
                foreach (IECClassEditorSchemaFactoryExtension extension in extensions)
                {

                    // Extensions with a null or empty ID are ignored. For a repeated ID the first
                    // one found is kept, so two implementations that report the same ID register
                    // only once.
                    if (String.IsNullOrEmpty(extension.ExtensionID) || m_hExtensions.Contains(extension.ExtensionID))
                    {
                        continue;
                    }

                    m_hExtensions.Add(extension.ExtensionID, extension);
                }
            }
        }

        /// <summary>
        /// Virtual so a subclass can supply a different underlying factory; the default one is
        /// created on first access and reused afterwards.
        /// </summary>
        protected virtual IECSchemaFactory InternalFactory
        {
            get
            {
                if (m_defaultSchemaFactory == null)
                {
                    m_defaultSchemaFactory = new ECSchemaDefaultFactory();
                }

                return m_defaultSchemaFactory;
            }
        }

        /// <summary>
        /// Registers an extension for the factory to be used at runtime
        /// </summary>
        /// <remarks>
        /// Extensions can also be auto-registered through extension directories
        /// </remarks>
        /// <param name="extension"></param>
        /// <returns>A bool that represents whether the extension was registered correctly</returns>
        public bool RegisterExtension(IECClassEditorSchemaFactoryExtension extension)
        {
            if (extension == null)
            {
                return false;
            }

            // A second extension with an ID that is already registered is refused, and the
            // existing one stays in place.
            if (!m_hExtensions.Contains(extension.ExtensionID))
            {
                m_hExtensions.Add(extension.ExtensionID, extension);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Unregisters an extension.
        /// </summary>
        /// <param name="extensionID">The Guid of the extension to unregister</param>
        /// <returns>A bool that represents whether the extension was unregistered correctly</returns>
        public bool UnregisterExtension( string extensionID )
        {
            // Returns false when no extension with that ID is registered, leaving the table
            // unchanged.
            if (m_hExtensions.Contains(extensionID))
            {
                m_hExtensions.Remove(extensionID);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs whatever AutoApplyExtensions is set to. Each extension walks the whole schema
        /// before the next one starts: the schema first, then each class followed by its
        /// properties. There is no try/catch here, unlike in the Create methods, so an exception
        /// from an extension ends the whole pass. The order between extensions follows Hashtable
        /// enumeration and is not defined.
        /// </summary>
        public void ApplyExtensionsToSchema(IECSchema ecSchema)
        {
            // Go through all extensions...
            foreach (IECClassEditorSchemaFactoryExtension extension in m_hExtensions.Values)
            {
                // 1) pass schema to extension
                extension.PatchSchema(ecSchema);

                foreach (IECClass ecClass in ecSchema.GetClasses())
                {
                    // 2) pass each class to extension
                    extension.PatchClass(ecClass);

                    foreach (IECProperty ecProperty in ecClass)
                    {
                        // 3) pass each property to extension
                        extension.PatchProperty(ecProperty);
                    }
                }
            }
        }

        public bool AutoApplyExtensions
        {
            get { return m_bAutoApplyExtensions; }
            set { m_bAutoApplyExtensions = value; }
        }

        /// <summary>
        /// Creates a new ECClass of the appropriate (extended) type
        /// </summary>
        /// <param name="schema"></param>
        /// <param name="className"></param>
        /// <param name="baseClass"></param>
        /// <param name="isStruct">True if the new class is a struct class</param>
        /// <returns></returns>
        public virtual IECClass CreateClass(IECSchema schema, string className, IECClass baseClass, bool isStruct)
        {
            IECClass newClass = null;

            newClass = InternalFactory.CreateClass(schema, className, baseClass, isStruct);

            // Each extension's exception is swallowed, so a failing extension neither stops the
            // others nor prevents the new class from being returned.
            if (m_bAutoApplyExtensions)
            {
                foreach (IECClassEditorSchemaFactoryExtension extension in m_hExtensions.Values)
                {
                    try
                    {
                        extension.PatchClass(newClass);
                    }
                    catch { }
                }
            }

            return newClass;
        }

        /// <summary>
        /// Creates a new ECProperty of the appropriate (extended) type
        /// </summary>
        /// <param name="ecClass"></param>
        /// <param name="propertyName"></param>
        /// <param name="propertyType"></param>
        /// <returns></returns>
        public virtual IECProperty CreateProperty(IECClass ecClass, string propertyName, IECType propertyType)
        {
            IECProperty newProperty = InternalFactory.CreateProperty(ecClass, propertyName, propertyType);

			// New properties are patched only while the editor-wide PropertyFromDictionary flag is
			// also set. Otherwise the plain property from the internal factory is returned.
			if ( ECClassEditorUtility.PropertyFromDictionary && m_bAutoApplyExtensions )
            {
                foreach (IECClassEditorSchemaFactoryExtension extension in m_hExtensions.Values)
                {
                    try
                    {
                        extension.PatchProperty(newProperty);
                    }
                    catch { }
                }
            }

            return newProperty;
        }

        /// <summary>
        /// Creates a new ECClass of the appropriate (extended) type
        /// </summary>
        /// <param name="schema"></param>
        /// <param name="className"></param>
        /// <param name="baseClass"></param>
        /// <returns></returns>
        public virtual IECRelationshipClass CreateRelationshipClass(IECSchema schema, string className, IECClass baseClass)
        {
            IECRelationshipClass newClass = InternalFactory.CreateRelationshipClass(schema, className, baseClass);

            // Same pattern as CreateClass, but each extension receives PatchRelationshipClass
            // instead of PatchClass.
            if (m_bAutoApplyExtensions)
            {
                foreach (IECClassEditorSchemaFactoryExtension extension in m_hExtensions.Values)
                {
                    try
                    {
                        extension.PatchRelationshipClass(newClass);
                    }
                    catch { }
                }
            }

            return newClass;
        }

        /// <summary>
        /// Creates a new ECSchema of the appropriate (extended) type
        /// </summary>
        /// <param name="schemaName"></param>
        /// <param name="versionMajor"></param>
        /// <param name="versionMinor"></param>
        /// <param name="nameSpacePrefix"></param>
        /// <returns></returns>
        public virtual IECSchema CreateSchema(string schemaName, int versionMajor, int versionMinor, string nameSpacePrefix)
        {
            IECSchema newSchema = InternalFactory.CreateSchema(schemaName, versionMajor, versionMinor, nameSpacePrefix);

            if (m_bAutoApplyExtensions)
            {
                foreach (IECClassEditorSchemaFactoryExtension extension in m_hExtensions.Values)
                {
                    try
                    {
                        extension.PatchSchema(newSchema);
                    }
                    catch { }
                }
            }

            // The template for match type 0 becomes m_currentFileName. It is also the key under
            // which the new schema is stored in the under-construction table.
            m_currentFileName = GetFileNameTemplate(schemaName, versionMajor, versionMinor, 0);

            // The table is written only when a caller has assigned m_underConstructionCache; an
            // existing entry with the same key is overwritten.
            if (m_underConstructionCache != null)
                m_underConstructionCache[m_currentFileName] = newSchema;


            return newSchema;
        }

        #region private helpers

        #region EC Instance helpers

        /// <summary>
        /// Recreates the given custom attribute classes on the container,
        /// copying the values of any previously stored instances into the new instances.
        /// </summary>
        /// <param name="container">
        /// container is the IECCustomAttributeContainer that contains CustomAttribute objects
        /// </param>
        /// <param name="customAttributeClasses"></param>
        public static void RecreateAttributes(IECCustomAttributeContainer container, ArrayList customAttributeClasses)
        {
            // Any exception is traced and ends the loop, so the classes after the failing one keep
            // their current attributes.
            try
            {
                // Match the class name of each class to its stored instance
                foreach (IECClass ecClass in customAttributeClasses)
                {
                    // Get the stored instance
                    IECInstance ecInstance = container.GetCustomAttributes(ecClass.Name);

                    // Create an instance of the current class
                    IECInstance newInstance = ecClass.CreateInstance();

                    // When the container holds no stored attribute for this class, the new default
                    // instance is added as it is.
                    if (ecInstance == null)
                    {
                        container.SetCustomAttribute(newInstance);

                        continue;
                    }

                    // copy the stored values into the new instance
                    copyInstance(newInstance, ecInstance);

                    // replace the old instance with the new one
                    container.RemoveCustomAttribute(ecClass.Name);

                    container.SetCustomAttribute(newInstance);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
                System.Diagnostics.Trace.WriteLine(ex.StackTrace);
            }
        }

        private static void copyInstance(IECInstance toInstance, IECInstance fromInstance)
        {
            try
            {
                // A source instance without values has nothing to copy, so the destination keeps
                // its defaults.
                if ( !fromInstance.ContainsValues )
                    return;

                foreach (IECPropertyValue val in fromInstance)
                {
                    string propertyAccessor = val.AccessString;
                    IECPropertyValue fromValue = fromInstance.GetPropertyValue(propertyAccessor);

                    // Null source values are skipped, so the destination keeps whatever default it
                    // already had for that property.
                    if (fromValue == null || fromValue.IsNull)
                        continue;

                    IECPropertyValue toValue = null;
                    // The destination class is scanned for a property whose name equals the source
                    // access string, ignoring case. Only on a match is the destination value
                    // fetched, so values with no matching property in the new class definition are
                    // dropped.
                    IEnumerator memberEnum = toInstance.ClassDefinition.GetEnumerator(true);

                    while (memberEnum.MoveNext())
                    {
                        IECProperty member = memberEnum.Current as IECProperty;

                        if (String.Compare(member.Name, propertyAccessor, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            toValue = toInstance[propertyAccessor];
                            break;
                        }
                    }

                    // Set recursively
                    if (toValue != null)
                        SetPropValue(toValue, fromValue);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
                System.Diagnostics.Trace.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Dispatches on the kind of the source value and recurses through struct members and array
        /// elements down to primitives. Only the primitive branch reports a result; the struct and
        /// array branches return the initial false whatever they copy.
        /// </summary>
        public static bool SetPropValue(IECPropertyValue dstValue, IECPropertyValue srcValue)
        {
            bool success = false;

            if (srcValue.IsPrimitive)
            {
                return SetPrimitivePropValue(dstValue, srcValue);
            }
            else if (srcValue.IsStruct)
            {
                ECStructValue srcValueStruct = srcValue as ECStructValue;
                ECStructValue dstValueStruct = dstValue as ECStructValue;

                IEnumerator memberEnum = srcValueStruct.GetEnumerator();
                while (memberEnum.MoveNext())
                {
                    IECPropertyValue srcMemValValue = memberEnum.Current as IECPropertyValue;
                    // Keeps only the part after the last dot of the member's access string as the
                    // name for indexing the destination struct. For example, "Dims.Size.Width"
                    // becomes "Width"; a string without a dot is used whole.
                    string memberAccessString = (srcMemValValue.AccessString.LastIndexOf(".", StringComparison.OrdinalIgnoreCase) == -1 ? srcMemValValue.AccessString : srcMemValValue.AccessString.Substring(srcMemValValue.AccessString.LastIndexOf(".", StringComparison.OrdinalIgnoreCase) + 1));
                    SetPropValue(dstValueStruct[memberAccessString], srcMemValValue);
                }
            }
            else if (srcValue.IsArray)
            {
                ECArrayValue srcValueArray = srcValue as ECArrayValue;
                ECArrayValue dstValueArray = dstValue as ECArrayValue;

                IEnumerator memberEnum = srcValueArray.GetEnumerator();
                // The destination array is emptied first, so any elements it held beyond the
                // source's count do not survive.
                dstValueArray.Clear();
                memberEnum.Reset();

                int i = 0;
                while (memberEnum.MoveNext())
                {
                    IECPropertyValue member = memberEnum.Current as IECPropertyValue;
                    try
                    {
                        // Elements are addressed by an index string built with the invariant
                        // culture, such as "[0]" and "[1]". A failing element is traced and
                        // skipped, but i still advances, so later elements keep their source
                        // positions.
                        IECPropertyValue arrMemberValue = dstValueArray["[" + i.ToString(CultureInfo.InvariantCulture) + "]"];
                        SetPropValue(arrMemberValue, member);
                    }
                    catch
                    {
                        Trace.WriteLine("Can't set array member");
                    }
                    i++;
                }
                i = 0;
            }

            return success;
        }

        /// <summary>
        /// Returns false on null arguments, on any exception, and for types handled by the default
        /// branch even when that copy succeeds.
        /// </summary>
        private static bool SetPrimitivePropValue(IECPropertyValue dstValue, IECPropertyValue srcValue)
        {
            bool success = false;

            if (dstValue == null || srcValue == null)
            {
                Trace.WriteLine("SetPrimitivePropValue(): InvalidParameters");
                return success;
            }

            try
            {
                // The branch is chosen from the runtime class name of the source's EC type, so a
                // type object of any other class falls into the default branch.
                string ecType = srcValue.Type.GetType().Name;
                switch (ecType)
                {
                    case "ECBooleanType":
                        if (!srcValue.IsNull)
                            dstValue.NativeValue = srcValue.NativeValue;
                        success = true;
                        break;

                    case "ECDateTimeType":
                        if (!srcValue.IsNull)
                            dstValue.StringValue = srcValue.StringValue;
                        success = true;
                        break;

                    case "ECStringType":
                        // Strings are the only case where a null source clears the destination;
                        // the other branches leave it unchanged.
                        if (!srcValue.IsNull)
                            dstValue.StringValue = srcValue.StringValue;
                        else
                            dstValue.StringValue = null;
                        success = true;
                        break;

                    // Long values go through NativeValue, so the full 64-bit value is carried across.
                    case "ECLongType":
                        if (!srcValue.IsNull)
                            dstValue.NativeValue = srcValue.NativeValue;
                        success = true;
                        break;

                    case "ECIntegerType":
                        if (!srcValue.IsNull)
                            dstValue.IntValue = srcValue.IntValue;
                        success = true;
                        break;

                    case "ECDoubleType":
                        if (!srcValue.IsNull)
                            dstValue.DoubleValue = srcValue.DoubleValue;
                        success = true;
                        break;

                    default:
                        // Unknown types are copied through their string form but reported as
                        // unsuccessful.
                        if (!srcValue.IsNull)
                            dstValue.StringValue = srcValue.StringValue;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex.Message);
                Trace.WriteLine(ex.StackTrace);
            }

            return success;
        }

        #endregion

        /// <summary>
        /// Builds a file name or wildcard pattern for a schema. For schema "Foo", major 1 and minor
        /// 3, LatestWriteCompatible gives "Foo.01.*.ecschema.xml" because the major version is
        /// padded to two digits, and Latest gives "Foo.*.*.ecschema.xml". LatestCompatible uses the
        /// full schema name from ECSchemaManager, and any other match type returns null.
        /// </summary>
        protected string GetFileNameTemplate(string schemaName, int versionMajor, int versionMinor, SchemaMatchType matchType)
        {
            string matchFilter = null;

            if (matchType == SchemaMatchType.LatestCompatible)
                matchFilter = string.Format(CultureInfo.InvariantCulture, "{0}.{1}", ECSchemaManager.FormatFullSchemaName(schemaName, versionMajor, versionMinor), ECSCHEMAFILE_EXT);
            else if (SchemaMatchType.LatestWriteCompatible == matchType)
                matchFilter = string.Format(CultureInfo.InvariantCulture, "{0}.{1:00}.*.{2}", schemaName, versionMajor, ECSCHEMAFILE_EXT);
            else if (SchemaMatchType.Latest == matchType)
                matchFilter = string.Format(CultureInfo.InvariantCulture, "{0}.*.*.{1}", schemaName, ECSCHEMAFILE_EXT);

            return matchFilter;
        }

        #endregion
    }
}
