/*
 * Holds shared static settings for the class editor and reads the repository connection settings.
 * The settings are session keys, a window handle, and a flag that the schema factory's
 * CreateProperty reads. readRepositoryInfo first tries the ECConfiguration section of a config
 * file beside the executing assembly and falls back to the ECSystem configuration root. It then
 * fills the provider ID, location and connection fields from the first listed entries, or from
 * built-in defaults when no repository is listed.
 */
using System;
using System.Xml;
using System.Configuration;
using System.Collections;
using System.Reflection;
using Bentley.EC.ClassEditor;
using System.Xml.Serialization;
using System.IO;
using System.Drawing.Imaging;
using Stream = System.IO.Stream;
using MemoryStream = System.IO.MemoryStream;
using Bentley.ECObjects.Schema;
using Bentley.ECSystem.Session;
using Bentley.ECObjects.XML;
using Bentley.ECSystem.Configuration;
using Bentley.ECObjects.Instance;
using Bentley.ECSystem.Repository;

namespace Bentley.EC.ClassEditor
{
	public class ECClassEditorUtility
	{
		/// <summary>
		/// Key under which GetPresentationContext looks up the presentation context in the session.
		/// </summary>
		public const string PRESENTATIONCONTEXT_KEY = "CLASS_EDITOR_PRESENTATIONCONTEXT_KEY";
		public const string APPLICATION = "Bentley.EC.ClassEditor";

		public static string AppLabel
		{
			get { return "Bentley Class Editor V8i"; }
		}

		public static IContext GetPresentationContext( ECSession session, Hashtable presentationContext )
		{
			// Returns null when the session has no entry under this key or the entry is not an
			// IContext.
			return session[PRESENTATIONCONTEXT_KEY] as IContext;
		}

		public static IntPtr ClassEditorFormHandle
		{
			get { return _CEHandle; }
			set { _CEHandle = value; }
		}
		/// <summary>
		/// Static, so one handle is shared across the process by every user of
		/// ClassEditorFormHandle.
		/// </summary>
		static IntPtr _CEHandle;

        public const string ECClassEditorWorkspaceKey = "ECClassEditorWorkspaceKey";
        public const string ECClassEditorEventHubeKey = "ECClassEditorEventHubeKey";
        public const string ECClassEditorEditManagerKey = "ECClassEditorEditManagerKey";
        /// <summary>
        /// Read by the schema factory's CreateProperty: extensions patch new properties only while
        /// this is true.
        /// </summary>
        public static bool PropertyFromDictionary = false;

        public static void readRepositoryInfo(ref string providerId, ref string location, ref ConnectionInfo connectionInfo)
        {
            XmlNodeList repositoryIdentifiers, connectionFields;

            try
            {
                // Directory of the executing assembly, taken from its CodeBase URI; the config
                // file is looked for beside it.
                string aDLL = ((new System.Uri(System.Reflection.Assembly.GetExecutingAssembly().CodeBase)).LocalPath);
                aDLL = System.IO.Path.GetDirectoryName(aDLL);
                string ecDefinitionsDllPath = System.IO.Path.Combine(aDLL, "ECClassEditorControl.dll.config");
                ExeConfigurationFileMap configFileMap = new ExeConfigurationFileMap();
                configFileMap.ExeConfigFilename = ecDefinitionsDllPath;
                System.Configuration.Configuration config = ConfigurationManager.OpenMappedExeConfiguration(configFileMap, ConfigurationUserLevel.None);

                ConfigurationSection section = config.GetSection("ECConfiguration");
                string xrawXML = section.SectionInformation.GetRawXml();
                XmlDocument doc = new XmlDocument();
                // With no resolver set, loading the raw XML does not fetch external DTDs or
                // entities.
                doc.XmlResolver = null;
                doc.LoadXml(xrawXML);

                repositoryIdentifiers = doc.GetElementsByTagName("RepositoryIdentifier");
                connectionFields = doc.GetElementsByTagName("ConnectionInfo");
                                
            }
            catch
            {
                // Any failure above, such as a missing file or an absent section, falls back to
                // the ECSystem configuration root.
                repositoryIdentifiers =
                    Bentley.ECSystem.Configuration.ConfigurationRoot.SelectNodes(@"./RepositoryInfo/RepositoryIdentifier");
                connectionFields =
                    Bentley.ECSystem.Configuration.ConfigurationRoot.SelectNodes(@"./RepositoryInfo/ConnectionInfo");
            }

            if (null == repositoryIdentifiers || null == connectionFields)
                throw new ConfigurationErrorsException();

            // With no repository listed, a fixed provider ID, location and two-field connection
            // info are used instead of reading fields.
            if (repositoryIdentifiers.Count == 0)
            {
                {
                    providerId = APPLICATION + ".ECPlugin";
                    location = "ECRepositoryConnectionProvider";
                    connectionInfo = new ConnectionInfo(2);
                    connectionInfo.Fields[0] = new ConnectionFieldInfo("username", "admin");
                    connectionInfo.Fields[1] = new ConnectionFieldInfo("password", "admin");
                }
                
                return;
            }

            // Only the first RepositoryIdentifier and the first ConnectionInfo are used; any later
            // entries are ignored.
            XmlNode repositoryIdentifier = repositoryIdentifiers[0];
            providerId = repositoryIdentifier.Attributes["providerID"].Value;
            location = repositoryIdentifier.Attributes["location"].Value;

            XmlNode connectionField = connectionFields[0];
            XmlNodeList fields = connectionField.SelectNodes(@"./Field");
            
            connectionInfo = new ConnectionInfo(fields.Count);
            int fieldIndex = 0;
            foreach (XmlNode field in fields)
            {
                string name = field.Attributes["name"].Value;
                // Environment variables in the field text are expanded, so a value such as
                // %TEMP%\data resolves to the current user's temp folder.
                string fieldVal = Environment.ExpandEnvironmentVariables(field.InnerText);
                connectionInfo.Fields[fieldIndex++] = new ConnectionFieldInfo(name, fieldVal);
            }
        }

	}

}
