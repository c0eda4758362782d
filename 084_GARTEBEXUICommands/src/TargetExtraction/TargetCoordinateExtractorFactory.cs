using Brimeto.Vce.Core.Components;

namespace GARTEBEX.UI.Commands.TargetExtraction
{
    public enum ExtractType
    {
        UNDEFINED, CIRCLE, RECTANGLE, SPHERE,
        // The names the report panels and the extraction dialog give the same kinds, and the tape-measured surface,
        // which has no extractor of its own.
        None = UNDEFINED, Circle = CIRCLE, Center = CIRCLE, TargetCircle = CIRCLE,
        Rectangle = RECTANGLE, Square = RECTANGLE, Sphere = SPHERE, TargetSphere1 = SPHERE, TapeSurface
    }
    
    public static class TargetCoordinateExtractorFactory
	{
		/// <summary>
		/// create a target coordinate extractor according to extract type 
		/// </summary>
		/// <param name="project">current project</param>
		/// <param name="eType">extractor type to create</param>
		/// <returns>target coordinate extractor object</returns>
		public static TargetCoordinateExtractorBase CreateExtractor(Project project, ExtractType eType)
		{
			// Only SPHERE, CIRCLE and RECTANGLE get a shape-specific extractor; anything else
			// falls back to TargetCoordinateExtractor.
			switch (eType)
			{
                case ExtractType.CIRCLE:
					return new CircleCheckerTargetCoordinateExtractor(project);
                case ExtractType.RECTANGLE:
                    return new RectangleCheckerTargetCoordinateExtractor(project);
                case ExtractType.SPHERE:
                    return new SphereTargetCoordinateExtractor(project);
				default:
				    return new TargetCoordinateExtractor(project);
			}
		}
	}
}
