using System;
using System.Collections.Generic;
using System.IO;
using Bentley.EC.ClassEditor;
using Bentley.ECObjects;
using Bentley.ECObjects.Instance;
using Bentley.ECObjects.Schema;
using Xunit;

namespace Bentley.Tests
{
    public class ClassEditorTests
    {
        [Fact]
        public void Workspace_new_schema_gets_classes_and_properties_from_the_editor_factory()
        {
            using (ClassEditorFixture f = new ClassEditorFixture())
            {
                IECSchema schema = f.NewSchema("Plant", "pl");
                ECClassEditorSchemaFactory factory = f.Workspace.SchemaFactory;

                IECClass pipe = factory.CreateClass(schema, "Pipe", null, false);
                schema.AddClass(pipe);
                pipe.Add(factory.CreateProperty(pipe, "Diameter", ECObjects.ECObjects.DoubleType));
                IECClass steelPipe = factory.CreateClass(schema, "SteelPipe", pipe, false);
                schema.AddClass(steelPipe);
                steelPipe.Add(factory.CreateProperty(steelPipe, "Grade", ECObjects.ECObjects.StringType));

                Assert.Same(schema, f.Workspace.GetNormalSchemaByFullName("Plant.01.00"));
                Assert.True(f.Workspace.IsNormalSchemaNew("Plant.01.00"));
                Assert.Same(steelPipe, f.Workspace.FindClass(schema, "pl:SteelPipe"));
                Assert.NotNull(steelPipe["Diameter"]);
                Assert.Equal("pl:Pipe", ECSchemaManager.FormatClassName(pipe.Schema.NamespacePrefix, pipe.Name));
            }
        }

        [Fact]
        public void Workspace_refuses_a_second_schema_of_the_same_name()
        {
            using (ClassEditorFixture f = new ClassEditorFixture())
            {
                f.NewSchema("Plant", "pl");
                IECSchema again;
                string error;
                Assert.False(f.Workspace.TryCreateAndAddNewSchema("Plant", 1, 0, "p2", null, null, out again, out error));
                Assert.False(string.IsNullOrEmpty(error));
                Assert.Single(f.Workspace.Schemas);
            }
        }

        [Fact]
        public void Workspace_without_a_connection_adds_and_removes_a_schema_while_handlers_listen()
        {
            using (ClassEditorFixture f = new ClassEditorFixture())
            {
                int events = 0;
                f.Workspace.SchemaAdded += (sender, args) => events++;
                f.Workspace.NormalSchemaRemoved += (sender, args) => events++;

                IECSchema schema;
                string error;
                Assert.True(f.Workspace.TryCreateAndAddNewSchema("Plant", 1, 0, "pl", null, null, out schema, out error), error);

                f.Workspace.RemoveNormalSchema("Plant.01.00");
                Assert.Empty(f.Workspace.Schemas);
                Assert.Equal(0, events);
            }
        }

        [Fact]
        public void Saved_schema_with_several_classes_loads_back_through_a_new_locater()
        {
            using (ClassEditorFixture f = new ClassEditorFixture())
            {
                IECSchema schema = f.NewSchema("Plant", "pl");
                ECClassEditorSchemaFactory factory = f.Workspace.SchemaFactory;
                IECClass pipe = factory.CreateClass(schema, "Pipe", null, false);
                schema.AddClass(pipe);
                pipe.Add(factory.CreateProperty(pipe, "Diameter", ECObjects.ECObjects.DoubleType));
                IECClass valve = factory.CreateClass(schema, "Valve", null, false);
                valve.DisplayLabel = "Shut-off valve";
                schema.AddClass(valve);
                valve.Add(factory.CreateProperty(valve, "Ports", new ECArrayType(ECObjects.ECObjects.IntegerType, 0, uint.MaxValue)));
                schema.AddClass(factory.CreateClass(schema, "SteelPipe", pipe, false));

                Assert.True(f.Locater.SaveSchema(schema, f.Folder));
                Assert.True(File.Exists(Path.Combine(f.Folder, "Plant.01.00.ecschema.xml")));

                // a fresh locater (a new editor session) has nothing cached and must read the file
                CESchemaFileLocater reader = new CESchemaFileLocater(new ECClassEditorSchemaFactory());
                IECSchema loaded = reader.LocateSchema("Plant", 1, 0, SchemaMatchType.Exact, null, f.Folder);

                Assert.NotNull(loaded);
                Assert.NotSame(schema, loaded);
                Assert.Equal("pl", loaded.NamespacePrefix);
                Assert.Equal(new[] { "Pipe", "Valve", "SteelPipe" }, Array.ConvertAll(loaded.GetClasses(), c => c.Name));
                Assert.Equal("Shut-off valve", loaded["Valve"].DisplayLabel);
                Assert.Same(loaded["Pipe"], loaded["SteelPipe"].BaseClasses[0]);
                Assert.Equal(uint.MaxValue, ((ECArrayType)loaded["Valve"]["Ports"].Type).MaxOccurs);
                Assert.Equal(ECObjects.ECObjects.DoubleType.Name, loaded["SteelPipe"]["Diameter"].Type.Name);
            }
        }

        [Fact]
        public void Locater_picks_the_version_the_match_type_asks_for()
        {
            using (ClassEditorFixture f = new ClassEditorFixture())
            {
                foreach (int minor in new[] { 0, 3, 1 })
                {
                    IECSchema version = f.Workspace.SchemaFactory.CreateSchema("Plant", 1, minor, "pl");
                    version.AddClass(f.Workspace.SchemaFactory.CreateClass(version, "Pipe" + minor, null, false));
                    Assert.True(f.Locater.SaveSchema(version, f.Folder));
                }
                IECSchema other = f.Workspace.SchemaFactory.CreateSchema("Plant", 2, 0, "pl");
                Assert.True(f.Locater.SaveSchema(other, f.Folder));

                Assert.Equal("Plant.01.00", new CESchemaFileLocater(new ECClassEditorSchemaFactory()).LocateSchema("Plant", 1, 0, SchemaMatchType.Exact, null, f.Folder).FullName);
                Assert.Equal("Plant.01.03", new CESchemaFileLocater(new ECClassEditorSchemaFactory()).LocateSchema("Plant", 1, 0, SchemaMatchType.LatestCompatible, null, f.Folder).FullName);
                Assert.Equal("Plant.02.00", new CESchemaFileLocater(new ECClassEditorSchemaFactory()).LocateSchema("Plant", 1, 0, SchemaMatchType.Latest, null, f.Folder).FullName);
                Assert.Null(new CESchemaFileLocater(new ECClassEditorSchemaFactory()).LocateSchema("Plant", 3, 0, SchemaMatchType.Exact, null, f.Folder));
            }
        }

        [Fact]
        public void Copying_a_long_value_beyond_the_32_bit_range_keeps_it()
        {
            ECClass meter = new ECClass("Meter");
            meter.Add(new ECProperty("Reading", ECObjects.ECObjects.LongType));
            IECInstance source = meter.CreateInstance();
            IECInstance copy = meter.CreateInstance();
            source["Reading"].NativeValue = 5000000000L;

            Assert.True(ECClassEditorSchemaFactory.SetPropValue(copy["Reading"], source["Reading"]));
            Assert.Equal(5000000000L, copy["Reading"].NativeValue);
        }

        [Fact]
        public void Saving_a_new_schema_with_no_folder_and_no_file_returns_false()
        {
            using (ClassEditorFixture f = new ClassEditorFixture())
            {
                IECSchema schema = f.NewSchema("Plant" + Guid.NewGuid().ToString("N"), "pl");
                Assert.False(f.Locater.SaveSchema(schema, null));
            }
        }

        [Fact]
        public void Schema_removed_from_the_cache_is_read_from_its_file_again()
        {
            using (ClassEditorFixture f = new ClassEditorFixture())
            {
                ECClassEditorSchemaFactory factory = f.Workspace.SchemaFactory;
                IECSchema first = factory.CreateSchema("Plant", 1, 0, "pl");
                first.AddClass(factory.CreateClass(first, "Pipe", null, false));
                Assert.True(f.Locater.SaveSchema(first, f.Folder));
                CESchemaFileLocater reader = new CESchemaFileLocater(new ECClassEditorSchemaFactory());
                IECSchema loaded = reader.LocateSchema("Plant", 1, 0, SchemaMatchType.Exact, null, f.Folder);
                Assert.Equal(new[] { "Pipe" }, Array.ConvertAll(loaded.GetClasses(), c => c.Name));

                IECSchema second = factory.CreateSchema("Plant", 1, 0, "pl");
                second.AddClass(factory.CreateClass(second, "Valve", null, false));
                Assert.True(f.Locater.SaveSchema(second, f.Folder));
                reader.RemoveSchemaFromCache(loaded);

                IECSchema reloaded = reader.LocateSchema("Plant", 1, 0, SchemaMatchType.Exact, null, f.Folder);
                Assert.Equal(new[] { "Valve" }, Array.ConvertAll(reloaded.GetClasses(), c => c.Name));
            }
        }

        [Fact]
        public void Write_compatible_lookup_with_a_context_holding_no_session_finds_nothing()
        {
            using (new ClassEditorFixture())
            {
                Assert.Null(new WorkspaceSchemaLocater().LocateSchema("Plant", 1, 0, SchemaMatchType.LatestWriteCompatible, null,
                    new Dictionary<string, object> { { "location", "." } }));
            }
        }
    }
}
