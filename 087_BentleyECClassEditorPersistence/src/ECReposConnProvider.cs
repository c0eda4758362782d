/*
 * Connects an EC session to a class-editor repository whose location is a schema file path, and
 * answers the repository service's queries about those connections. Open checks the connection
 * fields and registers two schema locaters with the global schema manager. It then reuses or
 * creates one connection per session, cached in the session property bag, and attaches a workspace
 * to the session. Next it records the connection in a per-session SessionRepositories record,
 * fires an open event, and loads the file's schema plus any schemas passed in extended parameters
 * into the workspace. Close and Open's failure paths remove the locaters; the query methods read
 * the SessionRepositories record.
 */
namespace Bentley.EC.ClassEditor.Persistence
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;

    using Bentley.Collections;
    using Bentley.ECObjects;
    using Bentley.ECObjects.Instance;
    using Bentley.ECObjects.Schema;
    using Bentley.ECObjects.Transformation;
    using Bentley.ECObjects.XML;
    using Bentley.EC.Plugin;
    using Bentley.ECSystem;
    using Bentley.ECSystem.Extensibility;
    using Bentley.ECSystem.Repository;
    using Bentley.ECSystem.Session;
    using Bentley.Exceptions;
    using Bentley.Logging;

    /// <summary>
    /// The fields hold the locaters and identifier from the most recent Open call on this instance
    /// and are overwritten by each call, so they are shared by every session the instance serves.
    /// </summary>
    [ECExtension]
    public class ECCEReposConnProv : RepositoryConnectionProvider
    {
        /// <summary>
        /// Null until the first Open; afterwards it is the session's identifier for the last opened
        /// location, and GetKnownRepositories returns only this value.
        /// </summary>
        private RepositoryIdentifier m_repositoryIdentifier;
        /// <summary>
        /// Built around the chosen schema factory in Open, registered with the schema manager
        /// there, and removed again by CleanUpLocaters.
        /// </summary>
        private CESchemaFileLocater m_locater;
        private MetaSchemaLocater m_metaSchemaLocater;

        /// <summary>
        /// Returns the session's cached connection if there is one; otherwise it needs a non-empty
        /// username. The location check runs only after the connection has been cached, listed and
        /// announced, so a bad location still leaves those session entries behind when
        /// LocationNotFoundException is thrown.
        /// </summary>
        public override RepositoryConnection Open(ECSession session, string location, ConnectionInfo connectionInfo, IExtendedParameters extendedParameters)
        {
            ECClassEditorWorkspace workspace = null;
            if (session == null)
                throw ThrowingPolicy.Apply(new ArgumentNullException("session"));

            if (location == null)
                throw ThrowingPolicy.Apply(new ArgumentNullException("location"));

            // Accepted range is 3 to 4 fields inclusive. A null connectionInfo or null Fields
            // counts as 0 and is rejected as insufficient; 5 fields would give the "Too many"
            // message.
            int inputFieldCount = 0;
            int maxConnectionInfoFields = 4;
            int minConnectionInfoFields = 3;
            if (connectionInfo != null && connectionInfo.Fields != null)
                inputFieldCount = connectionInfo.Fields.Length;

            if (inputFieldCount < minConnectionInfoFields || inputFieldCount > maxConnectionInfoFields)
            {
                string exceptionString;
                // tell the user they passed way too many fields
                if (inputFieldCount > maxConnectionInfoFields)
                {
                    exceptionString = string.Format(CultureInfo.InvariantCulture, "Too many ConnectionInfo fields. Encountered {0}, but the MetaSchemaPlugin accepts no more than {1}.", inputFieldCount.ToString(CultureInfo.InvariantCulture), maxConnectionInfoFields.ToString(CultureInfo.InvariantCulture));
                }
                else
                {
                    // ... or they failed to tell us about something we needed
                    exceptionString = string.Format(CultureInfo.InvariantCulture, "Insufficient number of ConnectionInfo fields. Encountered {0}, but the MetaSchemaPlugin requires at least {1}.", inputFieldCount.ToString(CultureInfo.InvariantCulture), minConnectionInfoFields.ToString(CultureInfo.InvariantCulture));
                }

                throw ThrowingPolicy.Apply(new InvalidConnectionInfoException("Bentley.EC.ClassEditor.ECPlugin", exceptionString));
            }

            // The first shared ECClassEditorSchemaFactory extension is used if any is registered,
            // otherwise a default instance; the same factory feeds both the file locater and the
            // workspace.
            ECClassEditorSchemaFactory[] factares = (ECClassEditorSchemaFactory[])ExtensionDirectory.GetSharedImplementationsOf(typeof (ECClassEditorSchemaFactory));
            ECClassEditorSchemaFactory relatedSchemaFactory;
            if (factares == null || factares.Length < 1)
                relatedSchemaFactory = new ECClassEditorSchemaFactory();
            else
                relatedSchemaFactory = factares[0];

            m_locater = new CESchemaFileLocater(relatedSchemaFactory);
            m_metaSchemaLocater = new MetaSchemaLocater();
            // Registration happens before username and location are validated, which is why each
            // later failure path calls CleanUpLocaters before throwing.
            ECSchemaManager.GetInstance().SchemaLocaters.RegisterSchemaLocater(m_locater);
            ECSchemaManager.GetInstance().SchemaLocaters.RegisterSchemaLocater(m_metaSchemaLocater);



            string propKey = "ECClassEditor.Persistence:Connection";
            RepositoryConnection reposConn = null;
            // A second Open on the same session returns the first connection whatever location or
            // connectionInfo it is given, and skips the username check.
            if (session[propKey] != null)
            {
                reposConn = (RepositoryConnection)session[propKey];
            }
            else
            {
                // connectionInfo cannot be null here because the field-count check rejected it. A
                // missing or empty username removes the locaters and throws without going through
                // ThrowingPolicy.
                string username = connectionInfo.GetFieldValue("username");
                if (string.IsNullOrEmpty(username))
                {
                    CleanUpLocaters();
                    throw new InvalidConnectionInfoException();
                }
                else
                {
                    if (m_repositoryIdentifier == null)
                    {
                        m_repositoryIdentifier = new RepositoryIdentifier("Bentley.EC.ClassEditor.ECPlugin", location, Strings.ClassEditorDisplayLabel, string.Empty, null, null);
                    }

                    // This replaces the identifier built just above. It returns the session's
                    // existing identifier for this exact location or adds a new one, and it
                    // creates the SessionRepositories record that later steps read.
                    m_repositoryIdentifier = addToKnownRepositories(session, location);
                    reposConn = new RepositoryConnection(session, m_repositoryIdentifier, connectionInfo, username);
                    session.Add(propKey, reposConn);
                }
            }

            // workspace starts null, so a new workspace is always built here; it is replaced below
            // if the session already stores one.
            if (workspace == null)
                workspace = new ECClassEditorWorkspace(reposConn);

            // SchemaFactory will not be null, because we created it.
            workspace.SchemaFactory = relatedSchemaFactory;
            // If a spot in the session property bag wasn't saved, save the ECClassEditorWorkspace there
            if (session["ECClassEditorWorkspaceKey"] == null)
                session.Add("ECClassEditorWorkspaceKey", workspace);
            else
                workspace = (ECClassEditorWorkspace)session["ECClassEditorWorkspaceKey"];

            if (workspace.SchemaFactory == null)
                workspace.SchemaFactory = relatedSchemaFactory;

            SessionRepositories sessRepos;
            // The result is not checked. On the creating path addToKnownRepositories has already
            // made the record, and the cached path relies on the earlier Open having done so.
            NamedValueAccessor<SessionRepositories, SessionRepositories>.TryGetFrom(session, out sessRepos);

            // Keeps the connection listed once even when Open is called repeatedly on the same
            // session.
            if(!sessRepos.OpenRepositories.Contains(reposConn))
                sessRepos.OpenRepositories.Add(reposConn);

            OpenConnectionPostEvent openEv;
            if(reposConn != null)
                openEv = new OpenConnectionPostEvent(session, reposConn);
            else
                openEv = new OpenConnectionPostEvent(session, "", 0);

            openEv.Trigger(false);

            FileInfo fInfo = null;
            // The literal "ECRepositoryConnectionProvider" bypasses the existence check. Its
            // FileInfo name has no dots, so Split yields one part and schema loading below is
            // skipped.
            if(File.Exists(location) || location == "ECRepositoryConnectionProvider")
            { 
                try
                {
                    fInfo = new FileInfo(location);
                }
                catch(ArgumentException except)
                {
                    CleanUpLocaters();
                    throw new LocationNotFoundException();
                }
            }
            else
            {
                CleanUpLocaters();        
                throw new LocationNotFoundException();                
            }
            // A name such as "Foo.01.02.ecschema.xml" splits into five parts. The first three are
            // rejoined as "Foo.01.02" and parsed into major and minor versions, and "Foo" is then
            // located in the file's own directory.
            string[] splits = fInfo.Name.Split('.');
            if(splits.Length > 2)
            {
                string fullSchemaName;
                int versionMajor, versionMinor;
                if(ECObjects.ParseFullSchemaName(out fullSchemaName, out versionMajor, out versionMinor, splits[0] + "."+splits[1] + "."+splits[2]))
                {    
                    FileInfo file = new FileInfo(location);
                    IECSchemaLocater loc = new SearchPathSchemaFileLocater(file.Directory.FullName);
                    // Only an exact name and version match is accepted; if nothing is found, no
                    // schema is loaded and no error is raised.
                    IECSchema fileSchema = loc.LocateSchema(splits[0], versionMajor, versionMinor, SchemaMatchType.Exact, null, null);
                    if(fileSchema != null)
                    {
                        // ignore name/version collisions
                        if(workspace.GetSchemaFromWholeList(fileSchema.FullName) == null)
                        {
                            workspace.AddNormalSchema(fileSchema);
                        }
                        fileSchema.ExtendedDataValueSetter.Add(new KeyValuePair<string, object>("location", location));
                    }
                }
            }

            // Check to see if there are any "extended parameters" to apply, such as passed-in schemas.
            string serializeSchemas = connectionInfo.GetFieldValue("SchemasInExtendedParameters");
            bool parsed;
            bool schemasInConnection;
            // An absent field or one that is not a boolean string gives false; TryParse accepts
            // "true" or "True" and also fails on null.
            if (!Boolean.TryParse(serializeSchemas, out parsed))
            {
                schemasInConnection = false;
            }
            else
            {
                schemasInConnection = parsed;
            }


            SchemaGraphNodeDictionary suppliedSchemas = null;
            // extendedParameters is touched only when the flag is true, and nothing happens if it
            // holds no dictionary under that key.
            if (schemasInConnection && extendedParameters.TryGetValueAs<SchemaGraphNodeDictionary>("SchemasInExtendedParameters", out suppliedSchemas))
            {

                // Schemas are added in the order returned by SchemaGraphFactory rather than the
                // dictionary's own enumeration order.
                IList<IECSchema> orderedSchemaKeys = SchemaGraphFactory.OrderSchemasByInheritanceHierarchy(suppliedSchemas);

                SchemaGraphNode node;

                foreach (IECSchema primSchema in orderedSchemaKeys)
                {
                    if (suppliedSchemas.TryGetValue(primSchema, out node))
                    {
                        // A node with supplemental schemas goes to AddCVSchema together with its
                        // supplementals; any other node is added as a normal schema. Unlike the
                        // file schema, there is no duplicate-name check here.
                        if (node.SupplementalSchemas.Count > 0)
                        {
                            List<IECSchema> cvSchemas = new List<IECSchema>(node.SupplementalSchemas);
                            workspace.AddCVSchema(node.PrimarySchema, cvSchemas.ToArray());
                        }
                        else
                        {
                            workspace.AddNormalSchema(node.PrimarySchema);
                        }
                    }
                }




            }

            return reposConn;
        }

        /// <summary>
        /// The connection and workspace stay cached in the session bag, so a later Open on the same
        /// session returns the same connection and lists it again.
        /// </summary>
        public override void Close(RepositoryConnection connection, IExtendedParameters extendedParameters)
        {
            if (connection == null)
                throw ThrowingPolicy.Apply(new ArgumentNullException("connection"));

            SessionRepositories sessRepos;
            NamedValueAccessor<SessionRepositories, SessionRepositories>.TryGetFrom(connection.Session, out sessRepos);
            if (sessRepos != null)
                sessRepos.OpenRepositories.Remove(connection);

            string guid = "{819795AF-BCAC-460b-A520-D6FC177C7B79}";
            // The locater registered under this fixed key is cast to CESchemaFileLocater and
            // unregistered only when it belongs to the closing connection's session.
            if (ECSchemaManager.GetInstance().SchemaLocaters.Contains(guid))
            {
                if(connection.Session == ((CESchemaFileLocater)ECSchemaManager.GetInstance().SchemaLocaters[guid]).Session)
                   ECSchemaManager.GetInstance().SchemaLocaters.UnregisterSchemaLocater(guid);
            }

            CleanUpLocaters();
        }

        /// <summary>
        /// Removes only the locaters created by the latest Open; a field that is still null is
        /// skipped.
        /// </summary>
        private void CleanUpLocaters()
        {
            if (m_metaSchemaLocater != null)
                ECObjects.RemoveSchemaLocater(m_metaSchemaLocater);

            if (m_locater != null)
                ECObjects.RemoveSchemaLocater(m_locater);
        }

        /// <summary>
        /// Ignores the session and always returns a one-element list, which holds null before any
        /// Open; GetIdentifier skips that null entry.
        /// </summary>
        public override ICollection<RepositoryIdentifier> GetKnownRepositories(ECSession session, IExtendedParameters extendedParameters)
        {
            List<RepositoryIdentifier> knownRepos = new List<RepositoryIdentifier>();
            knownRepos.Add(m_repositoryIdentifier);
            return knownRepos;
        }

        /// <summary>
        /// Returns the record's own list, not a copy, so callers that change it change the session
        /// record.
        /// </summary>
        public override ICollection<RepositoryConnection> GetOpenConnections(ECSession session, IExtendedParameters extendedParameters)
        {
            if (session == null)
                throw ThrowingPolicy.Apply(new ArgumentNullException("session"));

            SessionRepositories sessRepos;
            NamedValueAccessor<SessionRepositories, SessionRepositories>.TryGetFrom(session, out sessRepos);

            // It's OK to call this with null session prop... just means we never got an open request.
            if (sessRepos == null)
                return null;

            return sessRepos.OpenRepositories;
        }

        /// <summary>
        /// Returns null rather than an empty list when no open connection's identifier equals the
        /// given one.
        /// </summary>
        public override ICollection<RepositoryConnection> GetOpenConnections(ECSession session, RepositoryIdentifier repository, IExtendedParameters extendedParameters)
        {
            if (session == null)
                throw ThrowingPolicy.Apply(new ArgumentNullException("session"));

            // It's OK to call this with null session prop... just means we never got an open request.
            SessionRepositories sessRepos;
            NamedValueAccessor<SessionRepositories, SessionRepositories>.TryGetFrom(session, out sessRepos);
            if (sessRepos == null)
                return null;

            List<RepositoryConnection> reposList = new List<RepositoryConnection>();
            foreach (RepositoryConnection conn in sessRepos.OpenRepositories)
            {
                if (conn.RepositoryIdentifier.Equals(repository))
                    reposList.Add(conn);
            }

            // Null if there were none or the passed repository was null.
            if (reposList.Count == 0)
                return null;

            return reposList;
        }

        /// <summary>
        /// Three fields are advertised, whatever includeValues is. Open also reads an optional
        /// "SchemasInExtendedParameters" field, which is why it accepts a fourth.
        /// </summary>
        public override ConnectionFormatInfo GetConnectionFormat(ECSession session, bool includeValues, IExtendedParameters extendedParameters)
        {
            ConnectionFormatInfo cfi = new ConnectionFormatInfo();
            cfi.Fields = new ConnectionFormatFieldInfo[3];

            cfi.Fields[0] = new ConnectionFormatFieldInfo();
            cfi.Fields[0].ID = "username";
            cfi.Fields[0].DisplayName = "User name";
            cfi.Fields[0].IsCredential = false;

            cfi.Fields[1] = new ConnectionFormatFieldInfo();
            cfi.Fields[1].ID = "password";
            cfi.Fields[1].DisplayName = "Password";
            cfi.Fields[1].IsCredential = false;

            cfi.Fields[2] = new ConnectionFormatFieldInfo();
            cfi.Fields[2].ID = "SerializeSchemaOnEveryCommit";
            cfi.Fields[2].DisplayName = "Serialize Schema on every Commit";
            cfi.Fields[2].AllowCustomValue = false;
            cfi.Fields[2].DisplayValues = new string[] {"true", "false"};
            cfi.Fields[2].Values = new string[] {"true", "false"};
            return cfi;
        }

        /// <summary>
        /// The match ignores case, so "C:\S\Foo.01.02.ecschema.xml" matches
        /// "c:\s\foo.01.02.ecschema.xml". Only the single identifier from GetKnownRepositories is
        /// checked.
        /// </summary>
        public override RepositoryIdentifier GetIdentifier(ECSession session, string location, IExtendedParameters extendedParameters)
        {
            ICollection<RepositoryIdentifier> repIDs = GetKnownRepositories(session, extendedParameters);
            if (repIDs == null)
                return null;

            foreach (RepositoryIdentifier rep in repIDs)
            {
                if (rep != null && rep.Location.ToUpperInvariant() == location.ToUpperInvariant())
                    return rep;
            }

            return null;
        }

        /// <summary>
        /// A foreign plugin ID gives Unknown. One of ours gives the combined Connected and
        /// Available flags while it is listed in the session record, and Disconnected otherwise,
        /// for example after Close.
        /// </summary>
        public override ConnectionState GetState(RepositoryConnection connection, IExtendedParameters extendedParameters)
        {
            if (connection == null)
                throw ThrowingPolicy.Apply(new ArgumentNullException("connection"));

            SessionRepositories sessRepos;
            NamedValueAccessor<SessionRepositories, SessionRepositories>.TryGetFrom(connection.Session, out sessRepos);

            // If the ECPlugin ID isn't ours, this is not a success case.
            if (connection.RepositoryIdentifier.ECPluginID == "Bentley.EC.ClassEditor.ECPlugin")
            {
                if (sessRepos != null && sessRepos.OpenRepositories.Contains(connection))
                    return ConnectionState.Connected | ConnectionState.Available;
                else
                    return ConnectionState.Disconnected;
            }

            return ConnectionState.Unknown;

        }

        public override ECPluginIdentifier GetECPluginIdentifier(ECSession session)
        {
            return new ECPluginIdentifier("Bentley.EC.ClassEditor.ECPlugin", Strings.ClassEditorDisplayLabel);
        }

        /// <summary>
        /// Only the Openable and Creatable assertions are answered; other requested assertions
        /// leave the policy untouched.
        /// </summary>
        public override void GetProviderPolicy(RepositoryConnectionServicePolicy policy, ICollection<string> policyAssertions, IExtendedParameters extendedParameters)
        {
            foreach (string policyAssertName in policyAssertions)
            {
                // For now, just say we're ok with openable and creatable.
                if (policyAssertName == RepositoryConnectionServicePolicy.PolicyAssertionNames.Openable)
                    policy.Openable = new PolicyAssertion(true);
                else if (policyAssertName == RepositoryConnectionServicePolicy.PolicyAssertionNames.Creatable)
                    policy.Creatable = new PolicyAssertion(true);
            }
        }

        /// <summary>
        /// The same two assertions are granted, but only for identifiers carrying this plugin's ID.
        /// </summary>
        public override void GetRepositoryPolicy(RepositoryConnectionServicePolicy policy, RepositoryIdentifier repositoryIdentifier, ICollection<string> policyAssertions, IExtendedParameters extendedParameters)
        {
            // Not our repository
            if (repositoryIdentifier.ECPluginID != "Bentley.EC.ClassEditor.ECPlugin")
                return;

            foreach (string policyAssertName in policyAssertions)
            {
                // For now, just say we're ok with openable and creatable.
                if (policyAssertName == RepositoryConnectionServicePolicy.PolicyAssertionNames.Openable)
                    policy.Openable = new PolicyAssertion(true);
                else if (policyAssertName == RepositoryConnectionServicePolicy.PolicyAssertionNames.Creatable)
                    policy.Creatable = new PolicyAssertion(true);
            }

        }

        /// <summary>
        /// Connection-level policy is exactly the repository policy of the connection's identifier.
        /// </summary>
        public override void GetRepositoryConnectionPolicy(RepositoryConnectionServicePolicy policy, RepositoryConnection repositoryConnection, ICollection<string> policyAssertions, IExtendedParameters extendedParameters)
        {
            GetRepositoryPolicy(policy, repositoryConnection.RepositoryIdentifier, policyAssertions, extendedParameters);
        }

        /// <summary>
        /// The class is not considered; the answer is the repository policy.
        /// </summary>
        public override void GetClassPolicy(RepositoryConnectionServicePolicy policy, RepositoryConnection repositoryConnection, IECClass ecClass, ICollection<string> policyAssertions, IExtendedParameters extendedParameters)
        {
            GetRepositoryPolicy(policy, repositoryConnection.RepositoryIdentifier, policyAssertions, extendedParameters);
        }

        /// <summary>
        /// The instance is not considered; the answer is the repository policy.
        /// </summary>
        public override void GetInstancePolicy(RepositoryConnectionServicePolicy policy, RepositoryConnection repositoryConnection, IECInstance instance, ICollection<string> policyAssertions, IExtendedParameters extendedParameters)
        {
            GetRepositoryPolicy(policy, repositoryConnection.RepositoryIdentifier, policyAssertions, extendedParameters);
        }

        /// <summary>
        /// The key is not considered; the answer is the repository policy.
        /// </summary>
        public override void GetInstancePolicy(RepositoryConnectionServicePolicy policy, RepositoryConnection repositoryConnection, ECTypedKey typedKey, ICollection<string> policyAssertions, IExtendedParameters extendedParameters)
        {
            GetRepositoryPolicy(policy, repositoryConnection.RepositoryIdentifier, policyAssertions, extendedParameters);
        }

        // Given a location (which in this case is a full file path), adds a RepositoryIdentifier
        // to the list of known repostories in the session bag.
        private static RepositoryIdentifier addToKnownRepositories(ECSession session, string location)
        {
            SessionRepositories sessRepos;
            NamedValueAccessor<SessionRepositories, SessionRepositories>.TryGetFrom(session, out sessRepos);
            if (sessRepos == null)
            {
                sessRepos = new SessionRepositories();
                NamedValueAccessor<SessionRepositories, SessionRepositories>.SetIn(session, sessRepos);
            }

            // Don't save dups
            RepositoryIdentifier identifier = null;
            // The comparison is exact and case-sensitive, unlike GetIdentifier, so two spellings
            // of the same path produce two identifiers.
            foreach(RepositoryIdentifier reposIdent in sessRepos.KnownRepositories)
            {
                if(reposIdent.Location == location)
                {
                    identifier = reposIdent;
                    break;
                }
            }
            if (identifier == null)
            {
                identifier = new RepositoryIdentifier("Bentley.EC.ClassEditor.ECPlugin", location, Strings.ClassEditorDisplayLabel, string.Empty, null, null);
                sessRepos.KnownRepositories.Add(identifier);
            }

            return identifier;
        }
    }
    /// <summary>
    /// Per-session record stored in the session through NamedValueAccessor. KnownRepositories grows
    /// with each new location, and OpenRepositories gains a connection in Open and loses it in
    /// Close; both properties hand out the live lists.
    /// </summary>
    internal class SessionRepositories : NamedValueAccessor<SessionRepositories, SessionRepositories>
    {
        private List<RepositoryIdentifier> m_knownRepositories = new List<RepositoryIdentifier>();
        private List<RepositoryConnection> m_openRepositories = new List<RepositoryConnection>();
        public List<RepositoryIdentifier> KnownRepositories { get { return m_knownRepositories; } }
        public List<RepositoryConnection> OpenRepositories { get { return m_openRepositories; } }

    }

}
