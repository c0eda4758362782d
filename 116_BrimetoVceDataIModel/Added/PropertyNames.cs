// Added: names of the iModel instance properties the part reads (not in the part's files).
namespace Brimeto.Vce.Data.IModel
{
    internal static class PropertyNames
    {
        /// <summary>The mesh property IModelMesh.QueryIsClosed reads (a boolean).</summary>
        public const string Is_Automatically_Generated = "IsAutomaticallyGenerated";
    }
}
