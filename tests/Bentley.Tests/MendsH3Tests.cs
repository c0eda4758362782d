using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bentley.DgnPlatform;
using Bentley.EC.ClassEditor;
using Bentley.ECObjects.Instance;
using Bentley.ECObjects.Schema;
using Bentley.Markup;
using Xunit;

namespace Bentley.Tests
{
    public unsafe class MendsH3Tests
    {
        /// <summary>The markup host with the edit form's part: the form holds the control.</summary>
        private sealed class EditHost : MarkupHost, IMarkupEditFormController
        {
            public EditHost(DgnFile* file) : base(file) { }
            public void ShowMarkupEditForm(MarkupEditControl markupEditControl) { }
            public void SetAcceptButton(IButtonControl button) { }
            public void SetCancelButton(IButtonControl button) { }
            public void CloseDialog() { }
            public void OnClosing() { }
            public event CancelEventHandler Closing { add { } remove { } }
        }

        [Fact]
        public void Markup_edit_ok_keeps_the_stored_status_when_the_configuration_lists_no_values()
        {
            DgnFile* file = DgnFile.Create("site.dgn");
            IECInstance kerb = MarkupHost.NewMarkup("Kerb", "Open");
            file->AddMarkup(kerb);
            using (Form form = new Form())
            {
                MarkupEditControl control = new MarkupEditControl("site.dgn", "Kerb", true, false, new EditHost(file));
                form.Controls.Add(control);
                form.Show();
                ((Button)control.Controls.Find("okButton", true).Single()).PerformClick();
            }
            Assert.Equal("Open", kerb["Status"].StringValue);
        }

        [Fact]
        public void Command_line_with_a_quoted_folder_ending_in_a_backslash_or_an_unclosed_quote_is_split()
        {
            Assert.Equal(new[] { @"C:\markups\", "site.dgn" }, Utilities.ParseCmdLine("\"C:\\markups\\\" site.dgn"));
            Assert.Equal(new[] { "site.dgn", "C:\\my markups" }, Utilities.ParseCmdLine("site.dgn \"C:\\my markups"));
        }

        [Fact]
        public void Adding_a_view_group_with_no_active_view_puts_its_first_view_into_the_viewport()
        {
            DgnFile* file = DgnFile.Create("site.dgn");
            DgnModel* design = file->CreateNewModel("Design");
            IndexedViewport* viewport = IndexedViewport.Create(ViewInfo.Create(design));
            ViewGroup group = ViewGroup.Create(design);

            ViewCommandHandler.AddView(*file, group, *viewport, true);

            Assert.True(group.GetViewInfo(0) == viewport->GetViewInfo());
            Assert.True(group.GetViewInfo(0).IsViewOpen());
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
