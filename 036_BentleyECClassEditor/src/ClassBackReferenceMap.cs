using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

using Bentley.ECObjects.XML;
using Bentley.ECObjects.Schema;
using Bentley.ECObjects;
using Bentley.EC.ClassEditor.Properties;
using Bentley.ECObjects.Instance;
using Bentley.Exceptions;

namespace Bentley.EC.ClassEditor
    {
    /// <summary>
    /// Maps each class in the covered schemas to the classes that derive directly from it, so
    /// derivations can be found from the base side. Every base class of a covered class must itself
    /// be in a covered schema.
    /// </summary>
    public class ClassBackReferenceMap
        {
        protected Hashtable _classEntries;
        protected IECSchema[] _schemas;

        /// <summary>
        /// Builds an array containing all schemas that are directly referenced by the specified schemas and indirectly referenced via the directly
        /// referenced schemas. The order of the results is undefined.
        /// </summary>
        /// <param name="ecSchemas">Schemas to begin the build with.</param>
        /// <returns>All <see cref="IECSchema"/> objects in the graph</returns>
        /// <exception>
        /// <see cref="ArgumentNullException">ecSchemas is null.</see>
        /// </exception>
        public static IECSchema[] BuildFlatSchemaList(IECSchema[] ecSchemas)
            {
            if (null == ecSchemas)
                {
                throw new ArgumentNullException("ecSchemas");
                }
            // Keyed by schema full name with the default case-sensitive string comparison. A
            // schema reached from several places, or through a reference cycle, is therefore
            // listed and walked only once.
            Hashtable processedSchemas = new Hashtable();
            BuildFlatSchemaList(ecSchemas, processedSchemas);
            IECSchema[] schemas = new IECSchema[processedSchemas.Count];
            processedSchemas.Values.CopyTo(schemas, 0);
            return schemas;
            }

        /// <summary>
        /// Builds an array containing all schemas that are directly referenced by the specified schema and indirectly referenced via the directly
        /// referenced schema. The order of the results is undefined.
        /// </summary>
        /// <param name="ecSchema">Schema to begin the build with.</param>
        /// <returns>All <see cref="IECSchema"/> objects in the graph</returns>
        public static IECSchema[] BuildFlatSchemaList(IECSchema ecSchema)
            {
            IECSchema[] schemas = new IECSchema[1];
            schemas[0] = ecSchema;
            return BuildFlatSchemaList(schemas);
            }

        static void BuildFlatSchemaList(IECSchema[] ecSchemas, Hashtable processedSchemas)
            {
            // Also reached with each schema's referenced-schema array, so GetReferencedSchemas
            // must return an array, possibly empty, and not null.
            if (null == ecSchemas)
                {
                throw new ArgumentNullException("ecSchemas");
                }
            foreach (IECSchema ecSchema in ecSchemas)
                {
                if (!processedSchemas.Contains(ecSchema.FullName))
                    {
                    // The schema is added before recursing, so a cycle back to it stops at the
                    // Contains check.
                    processedSchemas.Add(ecSchema.FullName, ecSchema);
                    BuildFlatSchemaList(ecSchema.GetReferencedSchemas(), processedSchemas);
                    }
                }
            }

        /// <summary>
        /// Constructs and populates a <see cref="ClassBackReferenceMap"/> with the information in the specified
        /// schemas.
        /// </summary>
        /// <param name="ecSchemas">Provides the IECSchema objects from which to build the mapping.</param>
        /// <exception cref="ArgumentNullException">ecSchemas is null.</exception>
        public ClassBackReferenceMap(IECSchema[] ecSchemas)
            {
            if (null == ecSchemas)
                {
                throw new ArgumentNullException("ecSchemas");
                }

            ArrayList repeatTest = new ArrayList(ecSchemas);
            foreach (IECSchema workspaceSchema in ecSchemas)
                {
                repeatTest.Remove(workspaceSchema);
                }
            if (repeatTest.Count > 0)
                {
                throw ThrowingPolicy.Apply(new ProgrammerException(Strings.SchemasRepeated));
                }

            // The array is kept rather than copied, and changes to its contents only show after
            // Update.
            _schemas = ecSchemas;
            Update();
            }

        /// <summary>
        /// Gets the schemas covered by the ClassBackReferenceMap.
        /// </summary>
        /// <value>Schemas covered by the ClassBackReferenceMap.</value>
        public IECSchema[] Schemas
            {
            get { return _schemas; }
            }

        /// <summary>
        /// Indicates whether a schema is contained in the map.
        /// </summary>
        /// <param name="schema">The schema to look for.</param>
        /// <returns><c>true</c> if the schema is available; otherwise, <c>false</c>.</returns>
        public bool Contains(IECSchema schema)
            {
            // Compares references, so an equal but distinct schema object is not found.
            foreach (IECSchema currentSchema in Schemas)
                {
                if (currentSchema == schema)
                    {
                    return true;
                    }
                }
            return false;
            }

        /// <summary>
        /// Indicates whether a class is contained in the map.
        /// </summary>
        /// <param name="ecClass">The class to look for. </param>
        /// <returns><c>true</c> if the class is available; otherwise, <c>false</c>.</returns>
        public bool Contains(IECClass ecClass)
            {
            // Uses ECHashProvider equivalence: another IECClass object with the same schema full
            // name and class name, ignoring case, counts as contained.
            return _classEntries.Contains(ecClass);
            }

        /// <summary>
        /// Gets the classes that derive from a given ECClass.
        /// </summary>
        /// <param name="baseClass">The class for which to find derivations.</param>
        /// <returns>Array containing all the <see cref="IECClass"/> objects that derive from a given <see cref="IECClass"/>. 
        /// The method returns all instances of all indirect derivations</returns>
        public IECClass[] GetDerivedClasses(IECClass baseClass)
            {
            return GetDerivedClasses(baseClass, true);
            }

        /// <summary>
        /// Gets the classes that derive from a given ECClass.
        /// </summary>
        /// <param name="baseClass">The class for which to find derivations.</param>
        /// <param name="returnIndirectDescendants">Indicates whether to also return the
        /// derived classes of an ECClass that was found in the derivation.
        /// If <c>true</c>, the method returns all instances of all indirect derivations</param>
        /// <returns>Array containing all the <see cref="IECClass"/> objects that derive from a given <see cref="IECClass"/>.</returns>
        public IECClass[] GetDerivedClasses(IECClass baseClass, bool returnIndirectDescendants)
            {
            if (!Contains(baseClass))
                {
                throw new ArgumentException(Strings.ClassNotContained, "baseClass");
                }
            if (!returnIndirectDescendants)
                {
                // Returns only direct derivations, in the order Update linked them.
                return ((ClassEntry)_classEntries[baseClass]).DerivedClasses;
                }
            // Direct derivations come first, then each one's descendants. If A has B and C and B
            // has D, the result is [B, C, D]. A class deriving from both B and C appears once per
            // path: [B, C, D, D].
            ArrayList results = new ArrayList(_classEntries.Count);
            IECClass[] derivedClasses = ((ClassEntry)_classEntries[baseClass]).DerivedClasses;
            if (derivedClasses.Length > 0)
                {
                results.AddRange(derivedClasses);
                foreach (IECClass derivedClass in derivedClasses)
                    {
                    results.AddRange(GetDerivedClasses(derivedClass, returnIndirectDescendants));
                    }
                }
            return (IECClass[])results.ToArray(typeof(IECClass));
            }

        /// <summary>
        /// Removes all entries in the <see cref="ClassBackReferenceMap"/> and rebuilds it using the current <see cref="Schemas"/>
        /// defined for the <see cref="ClassBackReferenceMap"/>.
        /// </summary>
        public void Update()
            {
            // The table compares classes through ECHashProvider. Base class objects taken from
            // BaseClasses therefore find the entry created from the schema's own class object.
            ECHashProvider provider = new ECHashProvider();
            _classEntries = new Hashtable(provider);
            foreach (IECSchema ecSchema in Schemas)
                {
                foreach (IECClass ecClass in ecSchema)
                    {
                    // Hashtable.Add throws ArgumentException if two classes compare equal. This
                    // happens with the same schema passed twice, or two schemas whose full names
                    // differ only by case.
                    _classEntries.Add(ecClass, new ClassEntry(ecClass));
                    }
                }
            // Populate the ClassBackReferenceMap objects. We have to do this in 2 passes because the ClassEntries are allocated as we populate them.
            ClassEntry currentEntry;
            ClassEntry baseEntry;
            string classEntryString;
            // This is the second pass. All entries exist before any linking, so a base class later
            // in enumeration order is still found.
            foreach (DictionaryEntry classEntry in _classEntries)
                {
                currentEntry = classEntry.Value as ClassEntry;
                if (currentEntry.Class.HasBaseClasses)
                    {
                    foreach (IECClass baseClass in currentEntry.Class.BaseClasses)
                        {
                        baseEntry = _classEntries[baseClass] as ClassEntry;
                        // A base class outside the covered schemas raises a ProgrammerException.
                        // Links made before the throw stay in the new table.
                        if (null == baseEntry)
                            {
                            classEntryString = string.Format(CultureInfo.InvariantCulture,
                                Bentley.EC.ClassEditor.Strings.SchemaNotInMap,
                                baseClass.Schema.FullName,
                                baseClass.Name,
                                currentEntry.Class.Schema.FullName,
                                currentEntry.Class.Name,
                                baseClass.Schema.FullName);
                            throw ThrowingPolicy.Apply(new ProgrammerException(classEntryString));
                            }
                        // Derived order follows hashtable enumeration, which is not defined.
                        baseEntry.AddDerivedEntry(currentEntry);
                        }
                    }
                }
            }

        /// <summary>
        /// Implementation class of an entry in a <see cref="ClassBackReferenceMap"/>, pairing
        /// an ECClass with a list of all classes that derive from that class.
        /// </summary>
        protected class ClassEntry
            {
            protected IECClass _class;
            protected ArrayList _derivedEntries = new ArrayList(1);

            /// <summary>
            /// Constructs a new ClassEntry containing a given IECClass.
            /// </summary>
            /// <param name="ecClass">An instance of <see cref="IECClass"/> object to contain in the ClassEntry.</param>
            /// <exception cref="ArgumentNullException">ecClass is null.</exception>
            public ClassEntry(IECClass ecClass)
                {
                if (null == ecClass)
                    {
                    throw new ArgumentNullException("ecClass");
                    }
                _class = ecClass;
                }

            /// <summary>
            /// Gets the associated ECClass.
            /// </summary>
            /// <value>Associated <see cref="IECClass"/> object.</value>
            public IECClass Class
                {
                get { return _class; }
                }

            /// <summary>
            /// Gets the classes that derive from the class associated with this <see cref="ClassEntry"/>.
            /// </summary>
            /// <value>Array of classes that derive from the class associated with this <see cref="ClassEntry"/>.</value>
            public ClassEntry[] DerivedEntries
                {
                // Each call builds a new array, so changing it does not alter the entry.
                get { return (ClassEntry[])_derivedEntries.ToArray(typeof(ClassEntry)); }
                }

            /// <summary>
            /// Gets the only direct derived classes of the class associated with this <see cref="ClassEntry"/> -- NOT the indirect derived classes.
            /// </summary>
            /// <value>Array of classes that directly derive from the class associated with this <see cref="ClassEntry"/>.</value>
            public IECClass[] DerivedClasses
                {
                get
                    {
                    ArrayList classes = new ArrayList(_derivedEntries.Count);
                    foreach (ClassEntry derivedEntry in _derivedEntries)
                        {
                        classes.Add(derivedEntry.Class);
                        }
                    return (IECClass[])classes.ToArray(typeof(IECClass));
                    }
                }

            /// <summary>
            /// Adds a specified ClassEntry to the set of classes deriving from the <see cref="ClassEntry"/>s class.
            /// </summary>
            /// <param name="derivedEntry">Class that derives from the <see cref="ClassEntry"/>s class.</param>
            /// <exception cref="ArgumentNullException">derivedEntry is null.</exception>
            protected internal void AddDerivedEntry(ClassEntry derivedEntry)
                {
                if (null == derivedEntry)
                    {
                    throw new ArgumentNullException("derivedEntry");
                    }
                _derivedEntries.Add(derivedEntry);
                }
            }
        }

    /// <summary>
    /// Can be used to compare <see cref="IECClass"/> and <see cref="ECKey"/> 
    /// objects for equivalence by comparing their schema <see cref="IECSchema.FullName"/>s and <see cref="IECNamed.Name"/> 
    /// properties for <see cref="IECClass"/> objects, or their schema, class and instance ids for <see cref="ECKey"/> objects.
    /// </summary>
    public class ECHashProvider : IEqualityComparer, IComparer
        {
        #region IEqualityComparer Members

        /// <summary>
        /// Retrieves a hash code for an object.
        /// </summary>
        /// <param name="obj">The object whose hash code is to be generated.</param>
        /// <returns>An integer hash code for the object.</returns>
        public int GetHashCode(object obj)
            {
            ECKey ecKey = obj as ECKey;
            if (null != ecKey)
                {
                return (ecKey.SchemaName + ecKey.ClassName + ecKey.InstanceId).GetHashCode();
                }
            IECClass ecClass = obj as IECClass;
            if (null != ecClass)
                {
                return (ecClass.Schema.Name + ecClass.Name).GetHashCode();
                }
            // Any other object hashes to 0, and comparing such objects throws through Compare.
            return 0;
            }

        /// <summary>
        /// Determines whether two objects of type <see cref="IECClass"/> or <see cref="ECKey"/> are equal.
        /// </summary>
        /// <param name="x">The first object to compare.</param>
        /// <param name="y">The second object to compare.</param>
        /// <returns><c>true</c> if the specified objects are equal; otherwise, <c>false</c>.</returns>
        public bool Equals(object x, object y)
            {
            // Equality is a zero from Compare, so it follows Compare's case-insensitive rule and
            // throws for mismatched or null arguments.
            if (Compare(x, y) == 0)
                {
                return true;
                }
            return false;
            }

        /// <summary>
        /// Implements <see cref="IComparer.Compare(object, object)"/>.
        /// </summary>
        /// <param name="x">An <see cref="IECClass"/> or <see cref="ECKey"/> to compare</param>
        /// <param name="y">The other <see cref="IECClass"/> or <see cref="ECKey"/> to compare</param>
        /// <returns>Result of comparing the <paramref name="x"/> parameter with the <paramref name="y"/> parameter.</returns>
        public int Compare(object x, object y)
            {
            ECKey xECKey = x as ECKey;
            ECKey yECKey = y as ECKey;
            IECClass xIECClass = x as IECClass;
            IECClass yIECClass = y as IECClass;
            // Both arguments must be IECClass or both ECKey. A null, another type, or one of each
            // throws ArgumentNullException naming x, whichever argument is at fault.
            if (null != xIECClass && null != yIECClass)
                {
                string xStr = xIECClass.Schema.FullName + xIECClass.Name;
                string yStr = yIECClass.Schema.FullName + yIECClass.Name;
                // Uses invariant culture and ignores case, so classes whose schema full name and
                // name differ only by case compare equal.
                return String.Compare(xStr, yStr, StringComparison.InvariantCultureIgnoreCase);
                }
            else if (null != xECKey && null != yECKey)
                {
                string xStr = xECKey.SchemaName + xECKey.ClassName + xECKey.InstanceId;
                string yStr = yECKey.SchemaName + yECKey.ClassName + yECKey.InstanceId;
                return String.Compare(xStr, yStr, StringComparison.InvariantCultureIgnoreCase);
                }
            else
                {
                throw ThrowingPolicy.Apply(new ArgumentNullException("x"));
                }
            }

        #endregion
        }

    }
