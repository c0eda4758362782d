using Bentley.ECObjects.Schema;
using Xunit;

namespace Bentley.Tests
{
    public class SchemaNameTests
    {
        [Fact]
        public void Full_schema_names_split_at_the_last_two_dots()
        {
            string name; int major, minor;

            Assert.True(ECSchemaManager.ParseFullSchemaName(out name, out major, out minor, "A.B.01.02"));
            Assert.Equal(("A.B", 1, 2), (name, major, minor));

            // a bad version part fails, but the name is still split off and the good part kept
            Assert.False(ECSchemaManager.ParseFullSchemaName(out name, out major, out minor, "Foo..02"));
            Assert.Equal(("Foo", 0, 2), (name, major, minor));

            Assert.False(ECSchemaManager.ParseFullSchemaName(out name, out major, out minor, "Foo.01"));
            Assert.Equal(("Foo.01", 0, 0), (name, major, minor));

            Assert.False(ECSchemaManager.ParseFullSchemaName(out name, out major, out minor, null));
        }
    }
}
