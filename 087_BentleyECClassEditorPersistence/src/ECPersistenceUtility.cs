using System;
using System.Collections;
using System.Windows.Forms;
using Bentley.EC.Persistence;
using Bentley.Collections;
using Bentley.ECObjects.Schema;
using Bentley.ECObjects.Instance;
using Bentley.EC.Persistence.ECQuery;
using Bentley.ECSystem;
using Bentley.ECSystem.Repository;
using System.Collections.Generic;
using Bentley.EC.Persistence.Query;
using Bentley.ECSystem.Session;
using System.Globalization;
using Bentley.ECSystem.Extensibility;
using System.Diagnostics;
using Bentley.EC.Persistence.Synchronization;
using Bentley.EC.Persistence.XPressPersistence;
using System.Reflection;
using System.IO;
namespace Bentley.EC.ClassEditor.Persistence
{
    /// <summary>
    /// contains some utilities method which can create default setting ECInstances,default setting values of properties,set intanceIDs
    /// or showing messages and confirmation dialogs
    /// </summary>
    public class ECPersistenceUtility : Utility
    {
        /// <summary>
        /// when caller of ECClassEditor PersistenceProvider calls
        /// ECClassEditor's PersistenceProvider.Commit(...) method, it must also mean that the changeSet of
        /// the ECClassEditor's PersistenceProvider.Commit(...) will be consumed and the ECClassEditor's PersistenceProvider
        /// must fire a XPress change-event after Commit(...) NORMALLY.after certain effects of the change-event are worked
        /// out compeletely,it's ok for caller to call caller's RepositoryConnection.CommitChanges(...).
        /// when caller of ECClassEditor PersistenceProvider calls
        /// ECClassEditor's PersistenceProvider.Commit(...) method, it must mean that the changeSet of
        /// the ECClassEditor's PersistenceProvider.Commit(...) will NOT be consumed and the ECClassEditor's PersistenceProvider
        /// must NOT fire a XPress change-event after Commit(...) NORMALLY.after maybe some other effect is worked
        /// out, it's ok for caller to call caller's RepositoryConnection.CommitChanges(...), in this time, it
        /// must be conscious of NOT calling after certain effects of the change-event consumed the CevChangeSet.
        /// how to use:
        /// for example,for a specific IExtendedParameters parameters, you want to commit directly, at this time,
        /// you shouldn't have received the ECClassEditor's PersistenceProvider's change event, so you should
        /// both call a Write Instance data and a XPressPersistence.CommitChanges in your own plugin.if you call
        /// something like this,you should set the current IExtendedParameters as code below:
        /// <c>ECPersistenceUtility.SetCommitEventRaisedByCaller(yourIExtendedParameters);</c><br/>
        /// for example,for a specific IExtendedParameters parameters, you want to call ECClassEditor's
        /// PersistenceProvider's persistence.Commit(...) and you have received the event after Commit(...),and after you
        /// perform some work on the received event,then you can call the CommitChanges of your own.if you call something
        /// like this,you should NOT set the current IExtendedParameters as code below,since the default
        /// IExtendedParameters of persistence.Commit(...) has only set it once.
        /// <c>ECPersistenceUtility.SetCommitEventRaisedByCaller(yourIExtendedParameters);</c>
        /// </summary>
        public const string AvoidRenameCommitKey = "AvoidRenameCommit";

        #region Constants

        /// <summary>
        /// typesystem for ecClassEditor
        /// </summary>
        public const string TYPESYSTEM_ECCLASSEDITOR = "TYPESYSTEM_ECCLASSEDITOR";
        /// <summary>
        /// ecClassEditor persistence provider id ,here:Bentley.EC.ClassEditor.ECPlugin
        /// </summary>
        public const string ECCLASSEDITOR_PERSISTENCE_PROVIDER_ID = "Bentley.EC.ClassEditor.ECPlugin";
        /// <summary>
        /// ecClassEditor PersistenceProvider DisplayName ,here:ECSchemaPersistenceProvider
        /// </summary>
        public const string ECCLASSEDITOR_PERSISTENCE_PLUGINDISPLAYNAME = "ECSchemaPersistenceProvider";

        /// <summary>
        /// RepositoryConnection Label
        /// </summary>
        public const string ECCLASSEDITOR_REPOSITORYCONNECTION_LABEL = "EC Schemas";
        /// <summary>
        /// RepositoryConnectionProvider Id,here Bentley.EC.Persistence.ECCEReposConnProv
        /// </summary>
        public const string ECCLASSEDITOR_REPOSITORYCONNECTION_PROVIDER_ID = "Bentley.EC.Persistence.ECCEReposConnProv";
        /// <summary>
        /// RepositoryConnectionProvider DisplayName,here:Class Editor Repository Connection Provider
        /// </summary>
        public const string ECCLASSEDITOR_REPOSITORYCONNECTION_DISPLAYNAME = "Class Editor Repository Connection Provider";
        /// <summary>
        /// Session add Object by this key ,get repositoryconnection by this key
        /// </summary>
        public const string ECCLASSEDITOR_REPOSITORYCONNECTION_SESSION_KEY = "ECClassEditor.Persistence:Connection";
        #endregion

        internal const string ECCLASSEDITOR_PROVIDERID = "Bentley.EC.ClassEditor.ECPlugin";

        #region CreateDefaultInstance and GetClass and GetProperty interface functions

        /// <summary>
        /// create instances ,now only for ECClassDef, ECPropertyDef, ECRelationDef
        /// </summary>
        /// <param name="session"></param>
        /// <param name="parentId"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static IECInstance CreateDefaultInstance(ECSession session, string parentId, IECClass type)
        {
            // Every lookup in this class depends on the workspace kept in the session under this
            // key; with no workspace the method returns null rather than throwing.
            ECClassEditorWorkspace workspace = session["ECClassEditorWorkspaceKey"] as ECClassEditorWorkspace;

            if (workspace == null)
            {
                return null;
            }

            //ECSchema, ECClass, ECProperty and ECRelationship must have a default value for their Name property, these names are exceptions
            string schemaFullName;
            string className;
            string propertyName;
            // Only the parse side effect matters here; the three parts are not read again, since
            // SetSchemaItemDefaultName parses parentId itself.
            InstanceIdWrapper.ParseInstanceID(parentId, out schemaFullName, out className, out propertyName);

            // The switch is on the metaclass name, so only these four definition types get
            // defaults; any other type yields null.
            switch (type.Name)
            {
                case "ECSchemaDef":
                    // Schemas have no parent to search, so their name and namespace prefix are
                    // picked from the workspace schemas and the schemas they reference.
                    return CreateDefaultSchema(workspace, "Schema", type);
                case "ECClassDef":
                    IECInstance ecClassInstance = type.CreateInstance();
                    // If no free name can be found, the instance is still returned, but without an
                    // instance id or a Name value.
                    SetSchemaItemDefaultName(session, ecClassInstance, parentId, "Name", "Class");
                    // Flags are stored as strings, so they are written as bool.ToString()
                    // ("True"/"False") rather than as booleans.
                    ecClassInstance["IsCustomAttributeClass"].StringValue = false.ToString();
                    ecClassInstance["IsDomainClass"].StringValue = true.ToString();
                    ecClassInstance["IsStruct"].StringValue = false.ToString();
                    return ecClassInstance;
                case "ECRelationshipClassDef":
                    IECInstance ecRelInstance = type.CreateInstance();
                    SetSchemaItemDefaultName(session, ecRelInstance, parentId, "Name", "RelationshipClass");
                    ecRelInstance["IsCustomAttributeClass"].StringValue = false.ToString();
                    // A relationship class is not a domain class here, unlike the plain class
                    // default above.
                    ecRelInstance["IsDomainClass"].StringValue = false.ToString();
                    ecRelInstance["IsStruct"].StringValue = false.ToString();
                    ecRelInstance["IsRelationshipClass"].StringValue = true.ToString();
                    return ecRelInstance;
                case "ECPropertyDef":
                    IECInstance ecPropInstance = type.CreateInstance();
                    SetSchemaItemDefaultName(session, ecPropInstance, parentId, "Name", "Property");
                    ecPropInstance["IsArray"].StringValue = false.ToString();
                    // MinOccurs = MaxOccurs = 1 with IsArray false describes a single scalar
                    // property, typed as string by default.
                    ecPropInstance["MinOccurs"].IntValue = 1;
                    ecPropInstance["MaxOccurs"].IntValue = 1;
                    ecPropInstance["TypeName"].StringValue = Bentley.ECObjects.ECObjects.StringType.Name;
                    return ecPropInstance;
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// create custom attribute according to type with proper parentId
        /// but you should call: <br/>
        /// IECInstance ca = ECPersistenceUtility.CreateDefaultInstance(session, parentId, type);<br/>
        /// internally ,we don't call this finction ,actually we use setCustomAttribute funcion. <br/>
        /// you can create custom attribute from the following way:<br/>
        ///   - create instance of the custom attribute type class (from IECClass.CreateIntance)<br/>
        //    - set value of possible members of instance<br/>
        //    - call SetCustomAttribute(..) of IECCustomAttributeContainer<br/>
        /// </summary>
        /// <param name="session">ECSession</param>
        /// <param name="conteinerId">containerId :schemaId.classId.propertyId </param>
        /// <param name="caType"></param>
        /// <returns></returns>
        public static IECInstance CreateCustomAttribute(ECSession session, string conteinerId, IECClass caType)
        {
            if (caType == null)
            {
                return null;
            }
            IECInstance caInstance = (IECInstance)caType.CreateInstance();

            // The id joins the container id with the custom attribute's schema full name and class
            // name, so one container holds at most one instance per custom attribute class.
            string caInstanceId = InstanceIdWrapper.CreateCustomAttributeInstanceID(conteinerId, caType.Schema.FullName, caType.Name);
            caInstance.InstanceId = caInstanceId;
            return caInstance;
        }
		#endregion

        #region  GetSchemaItemSuitName,SetSchemaItemDefaultName, GetSchemaFromSchemaElement
        /// <summary>
        /// get a fit name to set schema,class or property:baseName+n (this n is just some int type value:0,1,2...)
        /// </summary>
        /// <param name="session">ECSession</param>
        /// <param name="parentId">instance id</param>
        /// <param name="baseName">baseName</param>
        /// <returns>baseName or baseName+n (this n is just some int type value:0,1,2...),in a string type</returns>
        public static string GetSchemaItemSuitName(ECSession session, string parentId, string baseName)
        {
            ECClassEditorWorkspace workspace = session["ECClassEditorWorkspaceKey"] as ECClassEditorWorkspace;

            if (workspace == null)
            {
                return "";
            }

            string schemaFullName;
            string className;
            string propertyName;
            InstanceIdWrapper.ParseInstanceID(parentId, out schemaFullName, out className, out propertyName);

            string name;
            // A parent id naming a class (schema and class set, no property) means a property name
            // is wanted and must be unique among that class's properties.
            if (string.IsNullOrEmpty(propertyName) 
                && (!string.IsNullOrEmpty(schemaFullName))
                && (!string.IsNullOrEmpty(className)))
            {
                IECSchema schema = workspace.GetSchemaFromWholeList(schemaFullName, false);
                if (schema == null)
                {
                    return "";
                }
                IECClass lc = schema.GetClass(className);
                if (lc == null)
                {
                    return "";
                }
                name = baseName;
                // The plain base name is tried first, so the first item is "Property" and later
                // ones are "Property1", "Property2" and so on.
                if (lc[name] == null)
                {
                    return name;

                }
                // Suffixes run from 1 to 999999; if every one is taken the search ends and the
                // method returns the empty string.
                for (int i = 1; i < 1000000; i++)
                {
                    // The invariant culture keeps the digits plain, whatever the UI culture is.
                    name = baseName + i.ToString(CultureInfo.InvariantCulture);
                    if (lc[name] == null)
                    {
                        return name;
                    }
                }
            }
            else if (string.IsNullOrEmpty(className) && !string.IsNullOrEmpty(schemaFullName) && string.IsNullOrEmpty(propertyName))
            {
                IECSchema schema = workspace.GetSchemaFromWholeList(schemaFullName, false);
                if (schema == null)
                {
                    return "";
                }
                name = baseName;
                if (schema.GetClass(name) == null)
                {
                    return name;
                }
                for (int i = 1; i < 1000000; i++)
                {
                    name = baseName + i.ToString(CultureInfo.InvariantCulture);
                    if (schema.GetClass(name) == null)
                    {
                        return name;
                    }
                }
            }
            // The empty string is the single failure result: a bad parent id, a missing schema or
            // class, or no free suffix.
            return "";
        }

        /// <summary>
        /// gives the item a free name derived from baseName: sets its instance id under parentId
        /// and stores the name in the property at accessString
        /// </summary>
        /// <param name="session">session</param>
        /// <param name="item">bentley instance</param>
        /// <param name="parentId">instance id</param>
        /// <param name="accessString">access string in item container</param>
        /// <param name="baseName">baseName</param>
        public static void SetSchemaItemDefaultName(ECSession session, IECInstance item, string parentId, string accessString, string baseName)
        {
            ECClassEditorWorkspace workspace = session["ECClassEditorWorkspaceKey"] as ECClassEditorWorkspace;

            if (workspace == null)
            {
                return;
            }

            // The free name comes from the parent's contents at call time, so two items created
            // before either is added get the same name.
            string name = GetSchemaItemSuitName(session, parentId, baseName);

            if (string.IsNullOrEmpty(name))
            {
                // On failure the item is left unchanged, with no instance id and no name, and no
                // error is raised.
                return;
            }
            // The instance id is derived from the parent id plus the chosen name, so the id and
            // the Name property must agree when the item is later resolved.
            item.InstanceId = InstanceIdWrapper.CreateInstanceID(parentId, name);
            item[accessString].StringValue = name;
        }

		#endregion

        #region  GetSchemaFromSchemaElement
        /// <summary>
        /// get schema ,get schema class ,get schema property,or get schema relationship by the specific instanceId
        /// </summary>
        /// <param name="session">session</param>
        /// <param name="instanceId">exact Instance Id</param>
        /// <param name="lookInReferencedSchemas">whether look into referenced schemas in the session for searching
        /// schemat the exact instanceId</param>
        /// <returns>IECSchema</returns>
        public static IECSchema GetSchema(ECSession session, string instanceId, bool lookInReferencedSchemas)
        {
            // The cast yields null when the id resolves to another kind of element, such as a
            // class id passed where a schema is expected.
            return GetOriginalECSchemaElement(session,instanceId,lookInReferencedSchemas) as IECSchema;
        }

        /// <summary>
        /// get schema ,get schema class ,get schema property,or get schema relationship by the specific instanceId
        /// </summary>
        /// <param name="session">session</param>
        /// <param name="instanceId">exact Instance Id</param>
        /// <param name="lookInReferencedSchemas">whether look into referenced schemas in the session for searching
        /// schemat the exact instanceId</param>
        /// <returns>IECClass</returns>
        public static IECClass GetClass(ECSession session, string instanceId, bool lookInReferencedSchemas)
        {
            return GetOriginalECSchemaElement(session, instanceId, lookInReferencedSchemas) as IECClass;
        }
        /// <summary>
        /// get schema ,get schema class ,get schema property,or get schema relationship by the specific instanceId
        /// </summary>
        /// <param name="session">session</param>
        /// <param name="instanceId">exact Instance Id</param>
        /// <param name="lookInReferencedSchemas">whether look into referenced schemas in the session for searching
        /// schemat the exact instanceId</param>
        /// <returns>IECProperty</returns>
        public static IECProperty GetProperty(ECSession session, string instanceId, bool lookInReferencedSchemas)
        {
            return GetOriginalECSchemaElement(session, instanceId, lookInReferencedSchemas) as IECProperty;
        }

        /// <summary>
        /// get schema ,get schema class ,get schema property,or get schema relationship by the specific instanceId
        /// </summary>
        /// <param name="session">session</param>
        /// <param name="instanceId">exact Instance Id</param>
        /// <param name="lookInReferencedSchemas">whether look into referenced schemas in the session for searching
        /// schemat the exact instanceId</param>
        /// <returns>IECRelationship</returns>
        public static IECRelationshipClass GetRelationshipClass(ECSession session, string instanceId, bool lookInReferencedSchemas)
        {
            return GetOriginalECSchemaElement(session, instanceId, lookInReferencedSchemas) as IECRelationshipClass;
        }

        /// <summary>
        /// get schema ,get schema class ,get schema property,or get schema relationship by the specific instanceId
        /// </summary>
        /// <param name="session">session</param>
        /// <param name="instanceId">exact Instance Id</param>
        /// <param name="lookInReferencedSchemas">whether look into referenced schemas in the session for searching
        /// schemat the exact instanceId</param>
        /// <returns>IECSchema</returns>
        public static IECSchema GetSchemaFromSchemaElement(ECSession session, string instanceId, bool lookInReferencedSchemas)
        {
            ECClassEditorWorkspace workspace =
                session["ECClassEditorWorkspaceKey"] as ECClassEditorWorkspace;

            if (workspace == null)
            {
                return null;
            }

            string schemaFullName;
            string className;
            string propertyName;
            if (
                !InstanceIdWrapper.ParseInstanceID(
                    instanceId,
                    out schemaFullName,
                    out className,
                    out propertyName))
            {
                // Unlike GetSchema, this succeeds for any id that has a schema part, even if its
                // class or property does not exist.
                return null;
            }
            if (string.IsNullOrEmpty(schemaFullName))
            {
                return null;
            }
            return workspace.GetSchemaFromWholeList(schemaFullName, lookInReferencedSchemas);
        }
        #endregion

        #region GetCustomAttributeContainerProperty ,GetCustomAttributeContainerProperty

        /// <summary>
        /// when instanceId is an instance of a custom attribute ,this function can get Custom Attribute Container Property
        /// </summary>
        /// <param name="session">session</param>
        /// <param name="custAttrInstanceId">instanceId of a custom attrube</param>
        /// <returns>custom attribute Container Property</returns>
        public static IECProperty GetCustomAttributeContainerProperty(ECSession session, string custAttrInstanceId)
        {
            string swchemaFullname;
            string sclassname;
            string spropName;
            string scaschemaname;
            string scaclassname;
            // Only custom attributes on properties are handled; a schema- or class-level container
            // id yields null.
            if (!InstanceIdWrapper.ParseCustomAttributeInstanceID(
                custAttrInstanceId,
                out swchemaFullname,
                out sclassname,
                out spropName,
                out scaschemaname,
                out scaclassname)
                || string.IsNullOrEmpty(swchemaFullname)
                || string.IsNullOrEmpty(sclassname)
                || string.IsNullOrEmpty(spropName))
            {
                return null;
            }
            ECClassEditorWorkspace workspace = session["ECClassEditorWorkspaceKey"] as ECClassEditorWorkspace;

            if (workspace == null)
            {
                return null;
            }

            IECSchema ecSchema = workspace.GetSchemaFromWholeList(swchemaFullname, false);
            if (ecSchema == null)
            {
                return null;
            }
            IECClass ecClass = ecSchema.GetClass(sclassname);
            if (ecClass == null)
            {
                return null;
            }
            // FindLocalProperty does not look through base classes, so a custom attribute on an
            // inherited property is not resolved here.
            IECProperty ecProp = ecClass.FindLocalProperty(spropName);

            return ecProp;
        }

        /// <summary>
        /// Resolves the deepest element the id names: schema, then class, then property. A missing
        /// link at any level gives null rather than the parent.
        /// </summary>
        private static object GetOriginalECSchemaElement(ECSession session,string instanceId, bool lookInReferencedSchemas)
        {
            ECClassEditorWorkspace workspace =
                session["ECClassEditorWorkspaceKey"] as ECClassEditorWorkspace;

            if (workspace == null)
            {
                return null;
            }

            string schemaFullName;
            string className;
            string propertyName;
            if (!InstanceIdWrapper.ParseInstanceID(
                    instanceId,
                    out schemaFullName,
                    out className,
                    out propertyName))
            {
                return null;
            }

            // An id with an empty schema part parses without error but leaves this null.
            object retValue = null;

            IECSchema ecSchema = null;
            IECClass ecClass = null;
            IECProperty ecProp = null;
            if (!string.IsNullOrEmpty(schemaFullName))
            {
                ecSchema = workspace.GetSchemaFromWholeList(schemaFullName, lookInReferencedSchemas);
                if (ecSchema == null)
                {
                    return null;
                }
				retValue = ecSchema;
            }

            if (!String.IsNullOrEmpty(schemaFullName) && !String.IsNullOrEmpty(className))
            {
                // ecSchema is non-null here, since an empty schema name skips this block and a
                // missing schema has already returned.
                ecClass = ecSchema.GetClass(className);
                if (ecClass == null)
                {
                    return null;
                }
                retValue = ecClass;
            }

            if (!String.IsNullOrEmpty(schemaFullName) &&
                !String.IsNullOrEmpty(className) &&
                !String.IsNullOrEmpty(propertyName))
            {
                // The class indexer is used here, unlike FindLocalProperty elsewhere, so inherited
                // properties may also resolve.
                ecProp = ecClass[propertyName];
                if (ecProp == null)
                {
                    return null;
                }
                retValue = ecProp;
            }

            return retValue;
        }

		#endregion

        #region  FindPossibleCustomAttributeClasses
        /// <summary>
        /// find possible attribute classes for current active instance id as class id or property id in mulitple schema
        /// </summary>
        /// <param name="session">session</param>
        /// <param name="strInstanceID">current active instance id as class id or property id in mulitple schema</param>
        /// <returns>possible attribute classes in a list</returns>
        public static ArrayList FindPossibleCustomAttributeClasses(ECSession session, string strInstanceID)
        {
            ECClassEditorWorkspace workspace =
                session["ECClassEditorWorkspaceKey"] as ECClassEditorWorkspace;

            if (workspace == null)
            {
                return null;
            }

            ArrayList list = new ArrayList();
            try
            {
                string scFullName, scName, spName;
                InstanceIdWrapper.ParseInstanceID(strInstanceID, out scFullName, out scName, out spName);
                // Referenced schemas are included when locating the current schema, so ids in
                // referenced schemas are accepted.
                IECSchema currentschema = workspace.GetSchemaFromWholeList(scFullName, true);
                if (currentschema == null)
                {
                    return list;
                }
                // The class being edited is left out of the candidates so a custom attribute class
                // is not offered for itself; for a property id this resolves to null and nothing
                // is left out.
                IECClass cecClass = GetClass(session, strInstanceID, false);
                ArrayList allschemaList = new ArrayList();
                // The list is built from workspace, supplemented, standard and referenced schemas,
                // in that order, so the result keeps that order.
                allschemaList.AddRange(workspace.Schemas);
                allschemaList.AddRange(workspace.SupplementedSchemas);
                allschemaList.AddRange(workspace.StandardSchemas);
                IECSchema[] schemaArray = currentschema.GetReferencedSchemas();
                foreach (IECSchema rschema in schemaArray)
                {
                    // Contains uses reference or Equals matching, so a schema reached twice is
                    // searched only once.
                    if (!allschemaList.Contains(rschema))
                    {
                        allschemaList.Add(rschema);
                    }
                }
                foreach (IECSchema schema in allschemaList)
                {
                    IECClass[] cecarray = schema.GetClasses();
                    foreach (IECClass c in cecarray)
                    {
                        if (c.IsCustomAttribute == true && c != cecClass)
                        {
                            // These two Unit_Attributes classes are always hidden from the
                            // candidate list.
                            if (c.Name == "UnitSpecification" && c.Schema.Name == "Unit_Attributes")
                            {
                                continue;
                            }
                            if (c.Name == "UnitSpecifications" && c.Schema.Name == "Unit_Attributes")
                            {
                                continue;
                            }
                            list.Add(c);
                        }
                    }
                }
            }
            catch(Exception e)
            {
                Trace.WriteLine(e.Message);
                Trace.WriteLine(e.StackTrace);
            }
            return list;
        }

        /// <summary>
        /// find possible attribute classes for strInstanceIDs as class id or property id in mulitple schema
        /// </summary>
        /// <param name="session">session</param>
        /// <param name="strInstanceIDs">strInstanceIDs</param>
        /// <returns>possible attribute classes in a list</returns>
        public static ArrayList FindPossibleCustomAttributeClasses(ECSession session, string[] strInstanceIDs)
        {
            ECClassEditorWorkspace workspace =
                session["ECClassEditorWorkspaceKey"] as ECClassEditorWorkspace;

            if (workspace == null)
            {
                return null;
            }

            ArrayList list = new ArrayList();
            try
            {
                foreach (string strInstanceId in strInstanceIDs)
                {
                    string scFullName, scName, spName;
                    InstanceIdWrapper.ParseInstanceID(strInstanceId, out scFullName, out scName, out spName);
                    IECSchema currentschema = workspace.GetSchemaFromWholeList(scFullName, true);
                    if (currentschema == null)
                    {
                        // One unresolved id empties the whole result, even if earlier ids added
                        // candidates.
                        return new ArrayList();
                    }
                    IECClass cecClass = GetClass(session, strInstanceId, false);
                    ArrayList allschemaList = new ArrayList();
                    allschemaList.AddRange(workspace.Schemas);
                    allschemaList.AddRange(workspace.SupplementedSchemas);
                    allschemaList.AddRange(workspace.StandardSchemas);
                    IECSchema[] schemaArray = currentschema.GetReferencedSchemas();
                    foreach (IECSchema rschema in schemaArray)
                    {
                        if (!allschemaList.Contains(rschema))
                        {
                            allschemaList.Add(rschema);
                        }
                    }
                    foreach (IECSchema schema in allschemaList)
                    {
                        IECClass[] cecarray = schema.GetClasses();
                        foreach (IECClass c in cecarray)
                        {
                            // Each id's own class is left out only while that id is processed, so
                            // a class excluded for one id can still be added through another id.
                            if (c.IsCustomAttribute == true && c != cecClass && !list.Contains(c))
                            {
                                if (c.Name == "UnitSpecification" && c.Schema.Name == "Unit_Attributes")
                                {
                                    continue;
                                }
                                if (c.Name == "UnitSpecifications" && c.Schema.Name == "Unit_Attributes")
                                {
                                    continue;
                                }
                                list.Add(c);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
                Trace.WriteLine(e.StackTrace);
            }
            return list;
        }
        #endregion
        #region Persistence States, events

        /// <summary>
        /// ece user used this function to let the PersistenceProvider of ECSchemaEditor know who is the
        /// caller if you don't want the PersistenceProvider raise a change set committed event ,or you
        /// want realize change-committed event through reference,you can call it.
        /// you should call this function when:1:caller requests to commit a certain changeset to
        /// effect a permanent change on schemas;2.the change made after consuming the changeset
        /// is performed by caller per se rather that the ECClassEditor PersistenceProvider.
        /// </summary>
        /// <param name="extendedParameters">the parameters which save some informations like whether
        /// the commit is raised by system itself ,or by the persistenceprovider and some other parameters
        /// caller use to commit and permanent its changeset</param>
        public static void SetCommitEventRaisedByCaller(IExtendedParameters extendedParameters)
        {
            // Remove before Add keeps a repeated call from throwing on a duplicate key, and the
            // flag is always reset to true.
            if (extendedParameters.ContainsKey("CommitEventBeRaisedByCaller"))
            {
                extendedParameters.Remove("CommitEventBeRaisedByCaller");
            }
            extendedParameters.Add("CommitEventBeRaisedByCaller", true);
        }

        /// <summary>
        /// Sets the AvoidRenameCommit flag to true, replacing any earlier value so repeated calls
        /// do not fail.
        /// </summary>
        public static void SetAvoidRenameCommit(IExtendedParameters extendedParameters)
        {
            if (extendedParameters.ContainsKey(AvoidRenameCommitKey))
            {
                extendedParameters.Remove(AvoidRenameCommitKey);
            }
            extendedParameters.Add(AvoidRenameCommitKey, true);
        }

        private static void RaiseChangeSetCommittedEvent(ChangeSet changeSet, bool fullUpdate,
                                                         RepositoryConnection connection)
        {
            // The final false argument is passed through unchanged to TriggerEvent; listeners
            // receive connection, changeSet and fullUpdate in that order.
            EventHookManager.TriggerEvent("Bentley.EC.ClassEditor",
                                          CEPersistenceEvents.CHANGESET_COMMITED, new object[]
                                                                                      {
                                                                                          connection, changeSet,
                                                                                          fullUpdate
                                                                                      }, false);
        }

        /// <summary>
        /// if ChangeConsumer set the CommitEventBeRaisedByCaller, then 
        /// if ChangeConsumer don't call RaiseCommitEvent, the CommitChanged event won't be fired in the schema editor
        /// </summary>
        /// <param name="extendedParameters"></param>
        /// <param name="connection"></param>
        public static void RaiseCommitEvent(IExtendedParameters extendedParameters, RepositoryConnection connection)
        {
            ChangeSet changeSetCopy = null;
            bool updateIndexing = false;
            // Both keys must be present; if either is missing, no event is raised and nothing is
            // cleared or disposed.
            if (extendedParameters.ContainsKey("ChangeSetCopy")
                && extendedParameters.ContainsKey("updateIndexing"))
            {
                changeSetCopy = (ChangeSet)extendedParameters["ChangeSetCopy"];
                updateIndexing = (bool)extendedParameters["updateIndexing"];
            }
            else
            {
                return;
            }

            //effects of three operation of schemaEditor can be permenant  -here RaiseChangeSetCommittedEvent only inform user to update
            RaiseChangeSetCommittedEvent(changeSetCopy, updateIndexing, connection);
            //effects of three operation of schemaEditor can be permenant -here RaiseChangeSetCommittedEvent only inform user to update

            if (extendedParameters.ContainsKey("CommitEventBeRaisedByCaller"))
            {
                extendedParameters.Remove("CommitEventBeRaisedByCaller");
            }
            if (extendedParameters.ContainsKey("ChangeSetCopy"))
            {
                extendedParameters.Remove("ChangeSetCopy");
            }
            if (extendedParameters.ContainsKey("updateIndexing"))
            {
                extendedParameters.Remove("updateIndexing");
            }
            if(changeSetCopy != null)
            {
                // The change set is owned by this method once raised; callers must not use it
                // after this call.
                changeSetCopy.Dispose();
            }
        }

        #endregion
        #region SetStringValue,GetStringValue
        /// <summary>
        /// Sets the string representation of the given value on the given IECPropertyValue.
        /// </summary>
        /// <param name="propertyValue">Target IECPropertyValue which must representa primitive value.</param>
        /// <param name="value">Value to store. Should be a whole CLR type, that is, a primitive.
        /// <para>If null, current property value will be set to null, regardless of its type.</para></param>
        /// <exception cref="System.ArgumentException">If propertyValue does not represent a primitive value.</exception>
        public static void SetStringValue(IECPropertyValue propertyValue, object value)
        {
            if (!propertyValue.IsPrimitive)
            {
                throw new ArgumentException("propertyValue");
            }
            // Null is applied even to a read-only value, whereas a non-null value is silently
            // skipped when the value is read-only.
            if (value == null)
            {
                propertyValue.SetToNull();
                return;
            }

            if (!propertyValue.IsReadOnly)
            {
                propertyValue.StringValue = value.ToString();
            }
        }

        /// <summary>
        /// Gets the string representation of the given IECPropertyValue.
        /// </summary>
        /// <param name="propertyValue">Target IECPropertyValue which must represent a primitive</param>
        /// <returns>String representation.</returns>
        public static string GetStringValue(IECPropertyValue propertyValue)
        {
            if (!propertyValue.IsPrimitive)
            {
                throw new ArgumentException("propertyValue");
            }
            // A null value reads as null, never as an empty string.
            return propertyValue.IsNull ? null : propertyValue.StringValue;
        }

        /// <summary>
        /// Copies the value of the given properties from source to target.
        /// </summary>
        /// <param name="source">IECInstance from which values will be read.</param>
        /// <param name="target">IECInstance to which values will be copied.</param>
        /// <param name="properties">Properties for which the values will be copied. Leave null to copy all properties.</param>
        /// <exception cref="System.ArgumentException">If any of the given properties is not found on the instances.</exception>
        /// <exception cref="System.ArgumentNullException">If source or target are null.</exception>
        /// <exception cref="System.Exception">If source and target do not represent the same type (differ in classDefinition).</exception>
        public static void CopyProperties(IECInstance source, IECInstance target, IECProperty[] properties)
        {
            if (source == null || target == null)
                throw new ArgumentNullException();
            // Identity of class definitions is required, so a derived class instance is rejected
            // even though it shares properties.
            if (source.ClassDefinition != target.ClassDefinition)
                throw new Exception(Strings.SourceAnsTargetIncompatibleTypes);
            if (properties == null)
            {
                // With no property list, the whole instance is copied member by member as a
                // struct.
                CopyStruct(source, target);
                return;
            }

            foreach (IECProperty p in properties)
            {
                // Both lookups must succeed for every property; an exception part way through
                // leaves earlier properties already copied.
                IECPropertyValue valueSource = source.FindPropertyValue(p.Name, true, true, true);
                IECPropertyValue valueTarget = target.FindPropertyValue(p.Name, true, true, true);
                if (valueSource == null || valueTarget == null)
                    throw new ArgumentException(Strings.InvalidProperties, "properties");
                CopyValue(valueSource, valueTarget);
            }
        }

        private static void CopyValue(IECPropertyValue source, IECPropertyValue target)
        {
            if (source.IsPrimitive)
            {
                // Writes happen only when values differ, so unchanged targets are not marked as
                // modified.
                if (source.IsNull && target.IsNull)
                    return; // nothing necessary
                if (source.IsNull && !target.IsNull)
                    target.SetToNull();
                else if (!source.IsNull && target.IsNull)
                    target.StringValue = source.StringValue;
                else if (source.StringValue != target.StringValue)
                    target.StringValue = source.StringValue;
            } // end primitive
            else if (source.IsStruct)
                CopyStruct(source as IECStructValue, target as IECStructValue);
            else if (source.IsArray)
                CopyArray(source as IECArrayValue, target as IECArrayValue);
            else throw new ArgumentException(Strings.InvalidProperties); // this should never happen

        }

        /// <summary>
        /// Members are paired by position, not by name; this is correct only because CopyProperties
        /// requires both sides to have the same class. The copy stops at the shorter side.
        /// </summary>
        private static void CopyStruct(IECNamedValueContainer source, IECNamedValueContainer target)
        {
            // get member values from both
            IEnumerator eSource = source.GetEnumerator(true);
            IEnumerator eTarget = target.GetEnumerator(true);

            eSource.Reset();
            eTarget.Reset();

            while (eSource.MoveNext() && eTarget.MoveNext())
            {
                IECPropertyValue pSource = eSource.Current as IECPropertyValue;
                IECPropertyValue pTarget = eTarget.Current as IECPropertyValue;

                CopyValue(pSource, pTarget);
            }
        }

        private static void CopyArray(IECArrayValue source, IECArrayValue target)
        {
            // First set count to the same (remove or add items)
            while (source.Count < target.Count)
                target.RemoveAt(target.Count - 1);

            while (source.Count > target.Count)
                target.Add();

            // Now copy values
            for (int i = 0; i < source.Count; i++)
            {
                CopyValue(source[i], target[i]);
            }
        }
        #endregion
        private static IECInstance CreateDefaultSchema(ECClassEditorWorkspace workSpace, string baseName, IECClass type)
        {
            //default value of property Name
            string ret = "";

            //default instance Id of this ecInstance
            string instanceId = "";

            IECSchema[] schemaList = workSpace.Schemas;
            ArrayList schemaArray = new ArrayList(workSpace.Schemas);
            foreach (IECSchema refSchema in schemaList)
            {
                foreach (IECSchema refSchema1 in refSchema.GetReferencedSchemas())
                {
                    if (!schemaArray.Contains(refSchema1))
                    {
                        schemaArray.Add(refSchema1);
                    }
                }
            }

            // Unlike property and class names, schema names always carry a suffix and start at 1,
            // e.g. "Schema1". If all 999 are taken the last candidate, "Schema999", is kept even
            // though it clashes.
            for (int i = 1; i < 1000; i++)
            {
                ret = baseName + i.ToString(CultureInfo.InvariantCulture);
                bool notfind = false;
                foreach (IECSchema s in schemaArray)
                {
                    if (ret == s.Name)
                    {
                        notfind = true;
                        break;
                    }
                }
                if (!notfind)
                {
                    break;
                }
            }
            string ns = "";
            // Namespace prefixes "s1" to "s999" are tried against the same schema set; the same
            // clash rule holds when all are taken.
            for (int i = 1; i < 1000; i++)
            {
                ns = "s" + i.ToString(CultureInfo.InvariantCulture);
                bool notfind = false;
                foreach (IECSchema s in schemaArray)
                {
                    if (s.NamespacePrefix == ns)
                    {
                        notfind = true;
                        break;
                    }
                }
                if (!notfind)
                {
                    break;
                }
            }
            // The instance id is the full schema name for version 1.0, matching the VersionMajor
            // and VersionMinor written below.
            instanceId = ECObjects.ECObjects.FormatFullSchemaName(ret, 1, 0);

            IECInstance schemaInstance = type.CreateInstance();
            schemaInstance.InstanceId = instanceId;
            schemaInstance["Name"].StringValue = ret;
            schemaInstance["NameSpacePrefix"].StringValue = ns;
            schemaInstance["VersionMajor"].IntValue = 1;
            schemaInstance["VersionMinor"].IntValue = 0;
            return schemaInstance;
        }

        public static string GetSchemaPath()
        {
            // CodeBase is a URI, so it is turned into a local file path before the folder is
            // taken; the result is the folder of this assembly.
            string oPath = new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath;
            oPath = Path.GetDirectoryName(oPath);
            return oPath;
        }

        /// <summary>
        /// Determines wether an IECProperty is marked as transient/dynamic, by the DynamicSchema custom attribute
        /// </summary>
        /// <param name="ecProp"></param>
        /// <returns></returns>
        public static bool isTransientProperty(IECProperty ecProp)
        {
            return TransientPropertyAccessor.IsTransient(ecProp);

        }

        /// <summary>
        /// Given an IECInstance, this method tries to locate the CustomAttributeOrigin and returns the
        /// FullName of the ECSchema where the CustomAttribute is defined.
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="schemaFullName"></param>
        /// <returns></returns>
        public static bool TryGetOrignOfCustomAttribute(IECInstance instance, out string schemaFullName)
        {
            return CustomAttributeOriginAccessor.TryGetOrigin(instance, out schemaFullName);
        }

        /// <summary>
        /// This method returns the instance associated with the specified instanceId.  Currently, this method expects the instance to be a
        /// custom attribute instance.
        /// Example: Given an Instance ID "Test.ECSchema:TestClass.TestProperty:TestCA.TestCustomAttribute", this method will return
        /// a CustomAttribute instance.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="caInstanceId"></param>
        /// <returns></returns>
        public static IECInstance GetCustomAttribute(ECSession session, string caInstanceId)
        {
            if (!InstanceIdWrapper.IsCustomAttribute(caInstanceId))
                throw new Exception("InstanceId must be a custom attribute instanceid");

            string caContainerId;
            string caInstanceIdNoContainer;
            InstanceIdWrapper.ParseCustomAttributeInstanceID(caInstanceId, out caContainerId, out caInstanceIdNoContainer);

            string schemaFullName, className, propertyName;
            // If the container does not parse, schemaFullName ends up empty and the workspace
            // lookup is expected to find no schema, so null is returned.
            InstanceIdWrapper.ParseInstanceID(caContainerId, out schemaFullName, out className, out propertyName);	// not necessary to check the return value

            string caSchemaFullName, caClassName, caPropertyName;
            InstanceIdWrapper.ParseInstanceID(caInstanceIdNoContainer, out caSchemaFullName, out caClassName, out caPropertyName);

            // Consolidated container ids search all custom attributes, inherited ones included;
            // others search only the primary (locally applied) list.
            bool consolidated = InstanceIdWrapper.IsConsolidated(caContainerId);

            // Unlike the other lookups, a missing workspace is not checked and throws here.
            ECClassEditorWorkspace workspace =
                            session["ECClassEditorWorkspaceKey"] as ECClassEditorWorkspace;

            IECCustomAttributeContainer recSchema = workspace.GetSchemaFromWholeList(schemaFullName, false);

            if (recSchema != null)
            {
                if (!string.IsNullOrEmpty(className))
                {
                    // A missing class or property leaves recSchema null, and the
                    // GetCustomAttributeList call below then throws.
                    recSchema = ((IECSchema)recSchema).GetClass(className);
                    if (recSchema != null && !string.IsNullOrEmpty(propertyName))
                        recSchema = ((IECClass)recSchema).FindLocalProperty(propertyName);
                }

                IList<IECInstance> instList = consolidated ? recSchema.GetCustomAttributeList() : recSchema.GetPrimaryCustomAttributeList();

                if (instList != null && instList.Count > 0)
                {
                    foreach (IECInstance ieci in instList)
                    {

                        // The match uses both the custom attribute class name and its schema full
                        // name, so same-named classes from different schemas are told apart.
                        if (ieci.ClassDefinition.Name == caClassName && ieci.ClassDefinition.Schema.FullName == caSchemaFullName)
                            return ieci;
                    }
                }
            }
            return null;
        }
    }
    /// <summary>
    /// Sorts classes by Name using ordinal, case-sensitive comparison; any element that is not an
    /// IECClass throws instead of being placed.
    /// </summary>
    internal sealed class ECClassComparer : IComparer
    {
        #region IComparer Members
        int IComparer.Compare(object x, object y)
        {
            int ret = 0;
            IECClass ecClassX = x as IECClass;
            IECClass ecClassY = y as IECClass;
            if (ecClassX != null && ecClassY != null)
            {
                string nameX = ecClassX.Name;
                string nameY = ecClassY.Name;
                ret = String.Compare(nameX, nameY, StringComparison.Ordinal);
            }
            else
            {
                throw new ArgumentException(Strings.ClassSortFailed);
            }
            return ret;
        }
        #endregion
    }
}
