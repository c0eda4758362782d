/*
 * Keeps a registry of schema locaters keyed by locater id, and a single shared manager that
 * gathers schema listings from them, plus static helpers for splitting and building full schema
 * names and prefixed class names. SchemaLocaterCollection copies each registration and removal to
 * ECObjects, so its hashtable and ECObjects stay in step as long as changes go through the
 * collection. ECSchemaManager.GetSchemaInfos walks the registered locaters and joins their
 * ECSchemaInfo arrays. LocateSchema and several formatting helpers pass straight through to
 * ECObjects. ECSchemaInfo splits its full-name input with ParseFullSchemaName and rebuilds that
 * name through FormatFullSchemaName.
 */
using System;
using System.Globalization;
using System.Configuration;

using System.Collections;
using System.Collections.Generic;

namespace Bentley.ECObjects.Schema
    {
    //-----------------------------------------------------------------------------------------
    // @bsiclass 
    //-----------------------------------------------------------------------------------------
    public class SchemaLocaterInfo
        {
        /// <summary>
        /// Descriptive data a locater exposes through IECSchemaLocaterEx.Info; the id is the key
        /// SchemaLocaterCollection uses, so no two registered locaters can share one.
        /// </summary>
        String                      _label;
        String                      _description;
        String                      _id;
        IECSchemaFactory            _schemaFactory;
        bool                        _savingSupported;

        public SchemaLocaterInfo (String id, String label, String description, IECSchemaFactory schemaFactory, bool isSavingSupported)
            {
            _label          = label;
            _description    = description;
            _id             = id;
            _schemaFactory  = schemaFactory;
            _savingSupported= isSavingSupported;
            }

        public String Label             { get { return _label; } }
        public String LocaterID         { get { return _id; }    }
        public String Description       { get { return _description; } }
        public IECSchemaFactory SchemaFactory { get { return _schemaFactory; } }
        public bool IsSavingSupported   { get { return _savingSupported; } }
        }

    //-----------------------------------------------------------------------------------------
    // @ECObjects.managed
    // @bsiclass 
    //-----------------------------------------------------------------------------------------
    public class ECSchemaInfo
        {
        /// <summary>
        /// Name and version parts kept separately; the full name is rebuilt from them on demand
        /// rather than stored.
        /// </summary>
        String              _schemaName;
        Int32               _versionMajor;
        Int32               _versionMinor;

        String              _locaterId;
        String              _location;

        public ECSchemaInfo (String schemaFullName, String locaterId, String location)
            {
            // The boolean result of the parse is ignored, so a malformed name is still accepted:
            // "Widgets" with no dots keeps the whole string as the name with versions 0.0, and
            // "Widgets.x.02" gives major 0 and minor 2.
            ECSchemaManager.ParseFullSchemaName (out _schemaName, out _versionMajor, out _versionMinor, schemaFullName);
            _locaterId  = locaterId;
            _location   = location;
            }

        public ECSchemaInfo (String schemaName, Int32 versionMajor, Int32 versionMinor, String locaterId, String location)
            {
            _schemaName = schemaName;
            _versionMajor = versionMajor;
            _versionMinor = versionMinor;
            _locaterId = locaterId;
            _location = location;
            }

        public String SchemaFullName 
            {
            get 
                {
                // Rebuilt on each read from the parsed parts, so it reflects the parsed numbers
                // rather than the exact string given to the first constructor; a version part that
                // failed to parse appears as 0.
                return ECSchemaManager.FormatFullSchemaName (_schemaName, _versionMajor, _versionMinor);
                } 
            }

        public String SchemaName        { get { return _schemaName; } }
        public Int32 VersionMajor       { get { return _versionMajor; } }
        public Int32 VersionMinor       { get { return _versionMinor; } }
        public String LocaterID         { get { return _locaterId; } }
        public String Location          { get { return _location; } }
        }

    
    /// <summary>
    /// Extends the basic locater with the metadata the collection keys on, a listing of available
    /// schemas used by ECSchemaManager.GetSchemaInfos, saving and cache removal.
    /// </summary>
    public interface IECSchemaLocaterEx : IECSchemaLocater
        {
        SchemaLocaterInfo               Info { get; }
        ECSchemaInfo[]                  GetSchemaInfos (object context);
        bool                            SaveSchema (IECSchema schema, object context);
        void                            RemoveSchemaFromCache (IECSchema schema);
        }

    //-----------------------------------------------------------------------------------------
    // @bsiclass
    //-----------------------------------------------------------------------------------------
    public class SchemaLocaterCollection : IEnumerable
        {
        /// <summary>
        /// Maps LocaterID to locater; its values are what enumeration yields.
        /// </summary>
        Hashtable                       _hLocaters;

        internal SchemaLocaterCollection ()
            {
            _hLocaters = new Hashtable ();
            }

        //-----------------------------------------------------------------------------------------
        // @ECObjects.managed
        //-----------------------------------------------------------------------------------------
        public bool RegisterSchemaLocater (IECSchemaLocaterEx schemaLocater)
            {
            if (null == schemaLocater)
                throw new ArgumentNullException ("schemaLocater");

            // Info must be non-null here. A duplicate id returns false, and neither the existing
            // entry nor ECObjects is touched.
            if (Contains (schemaLocater.Info.LocaterID))
                return false;

            _hLocaters.Add (schemaLocater.Info.LocaterID, schemaLocater );
            
            // The locater is also handed to ECObjects; UnregisterSchemaLocater removes it from
            // both places.
            ECObjects.AddSchemaLocater (schemaLocater);
            return true;
            }

        //-----------------------------------------------------------------------------------------
        // @ECObjects.managed
        //-----------------------------------------------------------------------------------------
        public bool UnregisterSchemaLocater (String locaterID)
            {
            // An empty id is rejected with ArgumentNullException as well as a null one.
            if (String.IsNullOrEmpty(locaterID))
                throw new ArgumentNullException ("locaterID", "locaterID cannot be null or empty");

            if (!Contains (locaterID))
                return false;

            // The instance is removed from ECObjects before the key is dropped, because the
            // indexer lookup needs the entry to still be present.
            ECObjects.RemoveSchemaLocater (this[locaterID]);
            _hLocaters.Remove (locaterID);
            return true;
            }

        public IECSchemaLocaterEx this [String locaterId] 
            { 
            get 
                { 
                // An unknown id yields null rather than throwing; every entry added by
                // RegisterSchemaLocater passes the cast.
                return _hLocaters[locaterId] as IECSchemaLocaterEx; 
                } 
            }

        //-----------------------------------------------------------------------------------------
        // @bsimethod
        //-----------------------------------------------------------------------------------------
        public bool Contains (String locaterID)
            {
            // Hashtable.Contains throws ArgumentNullException for a null key.
            return _hLocaters.Contains (locaterID);
            }

        #region IEnumerable Members

        //-----------------------------------------------------------------------------------------
        // @bsimethod
        //-----------------------------------------------------------------------------------------
        public System.Collections.IEnumerator GetEnumerator()
            {
            // Yields locater instances, not ids, in Hashtable order, which is unspecified and may
            // change after any registration.
            return _hLocaters.Values.GetEnumerator();
            }
        #endregion
        }

    //-----------------------------------------------------------------------------------------
    // @ECObjects.managed
    // @bsiclass 
    //-----------------------------------------------------------------------------------------
    public class ECSchemaManager
        {
        //-----------------------------------------------------------------------------------------
        // @bsivariable
        //-----------------------------------------------------------------------------------------
        static ECSchemaManager          m_instance;
        /// <summary>
        /// Lives on the shared instance, so every caller of GetInstance sees the same registry.
        /// </summary>
        SchemaLocaterCollection         locaters;

        //-----------------------------------------------------------------------------------------
        // @bsimethod
        //-----------------------------------------------------------------------------------------
        ECSchemaManager ()
            {
            locaters = new SchemaLocaterCollection();
            }

        //-----------------------------------------------------------------------------------------
        // @bsimethod
        //-----------------------------------------------------------------------------------------
        public static ECSchemaManager GetInstance ()
            {
            // Created lazily on first call, with no locking; later calls return the same instance.
            if (null == m_instance) 
                {
                m_instance = new ECSchemaManager();
                }
            return m_instance;
            }

        //-----------------------------------------------------------------------------------------
        // @ECObjects.managed
        // @bsimethod
        //-----------------------------------------------------------------------------------------
        public static bool ParseFullSchemaName (out String schemaName, out Int32 versionMajor, out Int32 versionMinor, String fullSchemaName)
            {
            // These defaults are what callers see on every early false return: the whole input as
            // the name and versions 0.0.
            versionMajor = versionMinor = 0;
            schemaName = fullSchemaName;

            // Null or empty input returns false, with schemaName set to that same input.
            if (String.IsNullOrEmpty (fullSchemaName))
                return false;

            bool ret = false;
            Int32 index, offset;
            // offset is the last dot, which comes before the minor version. Example
            // "Widgets.01.02": offset 10, index 7, major "01" gives 1, minor "02" gives 2, name
            // "Widgets".
            if ((offset = fullSchemaName.LastIndexOf ('.')) != -1)
                {
                // The offset > 0 check keeps LastIndexOf from receiving a start index of -1 when
                // the only dot is the first character. With a single dot, as in "Widgets.02",
                // index is -1, so the method returns false and the defaults stay.
                if (offset > 0 &&
                    (index = fullSchemaName.LastIndexOf ('.', offset - 1)) != -1)
                    {
                    // A failed parse sets ret and continues, leaving that version at 0, so the
                    // other version and the name are still filled in. An empty part such as
                    // "Widgets..02" raises FormatException here. Int32.Parse also accepts
                    // surrounding whitespace and a sign, so "-1" parses.
                    try
                        {
                        versionMajor = Int32.Parse (fullSchemaName.Substring (index + 1, offset - index - 1), CultureInfo.InvariantCulture);
                        }
                    catch (ArgumentNullException)
                        {
                        ret = true;
                        }
                    catch (ArgumentException)
                        {
                        ret = true;
                        }
                    catch (FormatException)
                        {
                        ret = true;
                        }
                    catch (OverflowException)
                        {
                        ret = true;
                        }

                    try
                        {
                        versionMinor = Int32.Parse (fullSchemaName.Substring (offset + 1), CultureInfo.InvariantCulture);
                        }
                    catch (ArgumentNullException)
                        {
                        ret = true;
                        }
                    catch (ArgumentException)
                        {
                        ret = true;
                        }
                    catch (FormatException)
                        {
                        ret = true;
                        }
                    catch (OverflowException)
                        {
                        ret = true;
                        }
                    
                    // The name is everything before the second-to-last dot, so dots inside the
                    // name survive: "A.B.01.02" gives "A.B". The name is set even when a version
                    // failed to parse.
                    schemaName = fullSchemaName.Substring (0, index);
                    }
                else
                    {
                    return false;
                    }
                }
            else
                {
                return false;
                }
            
            // True only when both version parts parsed.
            return !ret;
            }

        //-----------------------------------------------------------------------------------------
        // @bsimethod
        //-----------------------------------------------------------------------------------------
        public static String FormatFullSchemaName (String schemaName, Int32 versionMajor, Int32 versionMinor)
            {
            return ECObjects.FormatFullSchemaName (schemaName, versionMajor, versionMinor);
            }

        //-----------------------------------------------------------------------------------------
        // @bsimethod
        //-----------------------------------------------------------------------------------------
        public static String FormatFullSchemaName (IECSchema schema)
            {
            return ECObjects.FormatFullSchemaName (schema);
            }

        //-----------------------------------------------------------------------------------------
        // @ECObjects.managed
        // @bsimethod
        //-----------------------------------------------------------------------------------------
        public static void ParseClassName (out String className, out String namespacePrefix, String fullClassName)
            {
            ECObjects.ParseClassName (out className, out namespacePrefix, fullClassName);
            }

        //-----------------------------------------------------------------------------------------
        // @ECObjects.managed
        // @bsimethod
        //-----------------------------------------------------------------------------------------
        public static String FormatClassName (IECClass ecClass)
            {
            if (null == ecClass)
                throw new ArgumentNullException ("ecClass");

            // A class without a schema gets its bare name, with no prefix and no label.
            if (null == ecClass.Schema)
                return ecClass.Name;

            // The AppSettings key is read on every call. A missing key counts as "0", and only the
            // exact value "1" forces the real class name instead of the display label.
            string alwaysDisplayClassNames =   string.Empty;
            if (ConfigurationManager.AppSettings["AlwaysDisplayClassNames"] == null)
                {
                alwaysDisplayClassNames =  "0";
                }
            else
                {
                alwaysDisplayClassNames =  ConfigurationManager.AppSettings["AlwaysDisplayClassNames"].ToString();
                }
            //Unless class names are always to be displayed, display the label when there is one
            if (!String.IsNullOrEmpty (ecClass.DisplayLabel) && (alwaysDisplayClassNames != "1") )
                return FormatClassName (ecClass.Schema.NamespacePrefix, ecClass.DisplayLabel);

            return FormatClassName (ecClass.Schema.NamespacePrefix, ecClass.Name);
            }

        //-----------------------------------------------------------------------------------------
        // @bsimethod
        //-----------------------------------------------------------------------------------------
        public static String FormatClassName (String schemaPrefix, String className)
            {
            // Null arguments are checked before empty ones, so null gives ArgumentNullException
            // and empty gives ArgumentException. Example: ("ab", "Pipe") returns "ab:Pipe".
            if (null == schemaPrefix)
                throw new ArgumentNullException ("schemaPrefix");
            if (null == className)
                throw new ArgumentNullException ("className");

            if (className == string.Empty)
                throw new ArgumentException ("className parameter cannot be empty string", "className");
            
            if (schemaPrefix == string.Empty)
                throw new ArgumentException ("schemaPrefix parameter cannot be empty string", "schemaPrefix");
            
            return schemaPrefix + ":" + className;
            }

        //-----------------------------------------------------------------------------------------
        // @ECObjects.managed
        // @bsimethod
        //-----------------------------------------------------------------------------------------
        public static String FormatSchemaVersion (Int32 versionMajor, Int32 versionMinor)
            {
            return ECObjects.FormatSchemaVersion (versionMajor, versionMinor);
            }

        //-----------------------------------------------------------------------------------------
        // @bsimethod
        //-----------------------------------------------------------------------------------------
        public SchemaLocaterCollection SchemaLocaters { get { return locaters; } }

        //-----------------------------------------------------------------------------------------
        // @bsimethod
        //-----------------------------------------------------------------------------------------
        public ECSchemaInfo[] GetSchemaInfos (Object context)
            {
            // Results are collected in locater enumeration order; if several locaters report the
            // same schema, every copy is kept.
            ArrayList list = new ArrayList();

            foreach (IECSchemaLocaterEx locater in SchemaLocaters)
                {
                ECSchemaInfo[] schemaInfos = locater.GetSchemaInfos (context);
                // A locater that returns null contributes nothing instead of failing the whole
                // call.
                if (schemaInfos != null)
                    list.AddRange (schemaInfos);
                }

            // The typed ToArray gives an ECSchemaInfo[] that is empty, not null, when no locater
            // reports anything.
            return (ECSchemaInfo[])list.ToArray(typeof(ECSchemaInfo));
            }

        //-----------------------------------------------------------------------------------------
        // @bsimethod
        //-----------------------------------------------------------------------------------------
        public IECSchema LocateSchema (String schemaName, Int32 versionMajor, Int32 versionMinor, SchemaMatchType matchType, IECSchema parentSchema, Object context)
            {
            // Forwarded to ECObjects; the manager's own collection is not consulted here, and
            // locaters reach ECObjects only through RegisterSchemaLocater.
            return ECObjects.LocateSchema (schemaName, versionMajor, versionMinor, matchType, parentSchema, context);
            }

        //-----------------------------------------------------------------------------------------
        // @bsimethod
        //-----------------------------------------------------------------------------------------
        public IECSchema LocateSchema (String fullSchemaName, SchemaMatchType matchType, IECSchema parentSchema, Object context)
            {
            // Same forwarding as the overload above; the full name is passed on unparsed, so
            // ParseFullSchemaName is not applied here.
            return ECObjects.LocateSchema (fullSchemaName, matchType, parentSchema, context);
            }
        }
    }
