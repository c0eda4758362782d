using Bentley.EC.ClassEditor;
using Bentley.EC.ClassEditor.Controls;
using Bentley.ECObjects.Schema;
using Bentley.Exceptions;
using Xunit;

namespace Bentley.Tests
{
    public class DialogTests
    {
        [Fact]
        public void Save_dialog_offers_the_first_location_and_the_schema_is_saved_there()
        {
            using (ClassEditorFixture f = new ClassEditorFixture())
            {
                IECSchema schema = f.NewSchema("Plant", "pl");
                // The first entry in the locations array becomes the selected location.
                using (FSaveSchema dialog = new FSaveSchema(schema.FullName, new[] { f.Folder, "/elsewhere" }, false))
                {
                    // The dialog title is "Save Schema " followed by the schema's full name.
                    Assert.Equal("Save Schema Plant.01.00", dialog.Text);
                    Assert.Equal(f.Folder, dialog.SelectedLocation);
                    Assert.True(f.Locater.SaveSchema(schema, dialog.SelectedLocation));
                }
                Assert.True(System.IO.File.Exists(System.IO.Path.Combine(f.Folder, "Plant.01.00.ecschema.xml")));
            }
        }

        [Fact]
        public void Save_dialog_without_locations_needs_typing_allowed()
        {
            // An empty location list with typing disallowed leaves nothing to choose, and the
            // dialog throws ProgrammerException.
            Assert.Throws<ProgrammerException>(() => new FSaveSchema("Plant.01.00", new string[0], false));
            using (FSaveSchema dialog = new FSaveSchema("Plant.01.00", new string[0], true))
                Assert.Equal(string.Empty, dialog.SelectedLocation);
        }
    }
}
