// Names of the iModel instance properties the part reads.
namespace Brimeto.Vce.Data.IModel
{
    internal static class PropertyNames
    {
        /// <summary>The mesh property IModelMesh.QueryIsClosed reads (a boolean).</summary>
        public const string Is_Automatically_Generated = "IsAutomaticallyGenerated";
    }
}
