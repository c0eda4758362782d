using Bentley.ECObjects;
using Bentley.ECObjects.Instance;
using Bentley.ECObjects.Schema;
using Brimeto.Vce.Data.IModel;
using Xunit;

namespace Import2.Tests
{
    // 116: a mesh element of an iModel becomes an IModelMesh, which tells whether the mesh is closed from the element's
    // flag. The mesh wrapper is driven directly on an element made here.
    public class IModelMeshTests
    {
        private static IECInstance MeshElement(bool withFlag)
        {
            ECSchema schema = new ECSchema("Civil", 1, 0, "civ");
            ECClass mesh = new ECClass("MeshElement");
            mesh.Add(new ECProperty("Category", ECObjects.StringType));
            if (withFlag)
                mesh.Add(new ECProperty(PropertyNames.Is_Automatically_Generated, ECObjects.BooleanType));
            schema.AddClass(mesh);
            IECInstance instance = mesh.CreateInstance();
            instance["Category"].StringValue = "Earthwork";
            return instance;
        }

        [Fact]
        public void MeshReportsTheClosedFlagItCarries()
        {
            IECInstance element = MeshElement(true);
            element[PropertyNames.Is_Automatically_Generated].NativeValue = true;

            bool closed;
            Assert.True(new IModelMesh(element).QueryIsClosed(out closed));
            Assert.True(closed);
        }

        [Fact]
        public void MeshWithoutTheClosedFlagIsNotAnsweredAndCountsAsOpen()
        {
            bool closed;
            Assert.False(new IModelMesh(MeshElement(false)).QueryIsClosed(out closed));
            Assert.False(closed);
        }
    }
}
