using System.IO;
using Bentley.Collections;
using Bentley.EC.ClassEditor;
using Bentley.EC.ClassEditor.Persistence;
using Bentley.ECObjects.Instance;
using Bentley.ECObjects.Schema;
using Bentley.ECSystem.Repository;
using Bentley.ECSystem.Session;
using Xunit;

namespace Bentley.Tests
{
    public class PersistenceTests
    {
        const string PluginId = "Bentley.EC.ClassEditor.ECPlugin";

        static ConnectionInfo EditorConnectionInfo()
        {
            ConnectionInfo info = new ConnectionInfo(3);
            info.Fields[0] = new ConnectionFieldInfo("username", "editor");
            info.Fields[1] = new ConnectionFieldInfo("password", "");
            info.Fields[2] = new ConnectionFieldInfo("SerializeSchemaOnEveryCommit", "false");
            return info;
        }

        static IECInstance NewClassDefinition(out IECClass classDef)
        {
            ECPersistenceProvider provider = new ECPersistenceProvider();
            RepositoryConnection connection = new RepositoryConnection(new ECSession(), new RepositoryIdentifier(PluginId, "ECRepositoryConnectionProvider"), EditorConnectionInfo());
            IECSchema metaSchema = provider.GetSchema(connection, "MetaSchema.01.00");
            classDef = metaSchema["ECClassDef"];
            return classDef.CreateInstance();
        }

        [Fact]
        public void Class_definition_refuses_an_empty_class_name()
        {
            IECClass classDef;
            IECInstance newClass = NewClassDefinition(out classDef);

            newClass["Name"].StringValue = "Pipe";
            Assert.Throws<Bentley.ECObjects.ECObjectsException.Validation>(() => newClass["Name"].StringValue = "");
            Assert.Equal("Pipe", newClass["Name"].StringValue);
        }

        [Fact]
        public void Class_definition_refuses_a_name_with_illegal_characters()
        {
            IECClass classDef;
            IECInstance newClass = NewClassDefinition(out classDef);

            Assert.Throws<Bentley.ECObjects.ECObjectsException.Validation>(() => newClass["Name"].StringValue = "Steel-Pipe");
            Assert.Throws<Bentley.ECObjects.ECObjectsException.Validation>(() => newClass["Name"].StringValue = "2Pipe");
        }

        [Fact]
        public void Renaming_a_class_moves_a_label_that_still_equals_the_name()
        {
            IECClass classDef;
            IECInstance followed = NewClassDefinition(out classDef);
            followed["Name"].StringValue = "Pipe";
            followed["DisplayLabel"].StringValue = "Pipe";
            followed["Name"].StringValue = "Duct";
            Assert.Equal("Duct", followed["DisplayLabel"].StringValue);

            IECInstance own = classDef.CreateInstance();
            own["Name"].StringValue = "Pipe";
            own["DisplayLabel"].StringValue = "Main pipe";
            own["Name"].StringValue = "Duct";
            Assert.Equal("Main pipe", own["DisplayLabel"].StringValue);
        }

        [Fact]
        public void Opening_a_saved_schema_file_loads_it_into_the_session_workspace()
        {
            using (ClassEditorFixture f = new ClassEditorFixture())
            {
                IECSchema schema = f.NewSchema("Plant", "pl");
                ECClassEditorSchemaFactory factory = f.Workspace.SchemaFactory;
                IECClass pipe = factory.CreateClass(schema, "Pipe", null, false);
                schema.AddClass(pipe);
                pipe.Add(factory.CreateProperty(pipe, "Diameter", Bentley.ECObjects.ECObjects.DoubleType));
                schema.AddClass(factory.CreateClass(schema, "Valve", null, false));
                Assert.True(f.Locater.SaveSchema(schema, f.Folder));

                ECSession session = new ECSession();
                string file = Path.Combine(f.Folder, "Plant.01.00.ecschema.xml");
                RepositoryConnection connection = new ECCEReposConnProv().Open(session, file, EditorConnectionInfo(), ExtendedParameters.Create());

                Assert.Equal(PluginId, connection.RepositoryIdentifier.ECPluginID);
                ECClassEditorWorkspace workspace = (ECClassEditorWorkspace)session[ECClassEditorUtility.ECClassEditorWorkspaceKey];
                IECSchema loaded = workspace.GetSchemaFromWholeList("Plant.01.00");
                Assert.NotNull(loaded);
                Assert.NotSame(schema, loaded);
                Assert.Equal(new[] { "Pipe", "Valve" }, System.Array.ConvertAll(loaded.GetClasses(), c => c.Name));
                Assert.NotNull(loaded["Pipe"]["Diameter"]);

                // opening the file again in the same session leaves the loaded schema alone
                new ECCEReposConnProv().Open(session, file, EditorConnectionInfo(), ExtendedParameters.Create());
                Assert.Same(loaded, workspace.GetSchemaFromWholeList("Plant.01.00"));
                Assert.Single(workspace.Schemas);
            }
        }

        [Fact]
        public void Opening_without_a_user_name_is_refused()
        {
            ConnectionInfo info = EditorConnectionInfo();
            info.Fields[0].Value = "";
            Assert.Throws<InvalidConnectionInfoException>(() => new ECCEReposConnProv().Open(new ECSession(), "ECRepositoryConnectionProvider", info, ExtendedParameters.Create()));
        }

        static IECInstance NewPropertyDefinition()
        {
            IECClass classDef;
            NewClassDefinition(out classDef);
            return classDef.Schema["ECPropertyDef"].CreateInstance();
        }

        [Fact]
        public void Property_definition_keeps_occurrence_counts_consistent()
        {
            IECInstance array = NewPropertyDefinition();
            array["IsArray"].NativeValue = true;
            array["MaxOccurs"].StringValue = "3";
            Assert.Throws<Bentley.ECObjects.ECObjectsException.Validation>(() => array["MinOccurs"].StringValue = "5");
            array["MinOccurs"].StringValue = "2";
            Assert.Throws<Bentley.ECObjects.ECObjectsException.Validation>(() => array["MaxOccurs"].StringValue = "1");
            Assert.Throws<Bentley.ECObjects.ECObjectsException.Validation>(() => array["MaxOccurs"].StringValue = "0");

            // a property that is no array may only have both counts at 1, and turning the array off resets them
            array["IsArray"].NativeValue = false;
            Assert.Equal("1", array["MinOccurs"].StringValue);
            Assert.Equal("1", array["MaxOccurs"].StringValue);
            Assert.Throws<Bentley.ECObjects.ECObjectsException.Validation>(() => array["MaxOccurs"].StringValue = "4");
        }

        [Fact]
        public void Property_definition_refuses_a_name_starting_with_a_digit()
        {
            IECInstance property = NewPropertyDefinition();
            Assert.Throws<Bentley.ECObjects.ECObjectsException.Validation>(() => property["Name"].StringValue = "3Diameter");
            property["Name"].StringValue = "Diameter3";
            Assert.Equal("Diameter3", property["Name"].StringValue);
        }
    }
}
