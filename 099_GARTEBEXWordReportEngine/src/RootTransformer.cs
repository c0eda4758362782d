/*
 * Transformer that adds nothing to BaseTransformer beyond forwarding its manager.
 */
namespace GARTEBEX.WordReportEngine
{
    class RootTransformer : BaseTransformer
    {
        public RootTransformer(TransformationManager transformationManager)
            : base(transformationManager)
        {
        }

    }
}
