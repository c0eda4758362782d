/*
 * Passes nodes to the base transform; in a section the manager marks as skipped, the base
 * transform still runs but null is returned.
 */
using System.Xml.Linq;

namespace GARTEBEX.WordReportEngine
{
	internal class GenericTransformer : BaseTransformer
	{
		public GenericTransformer(TransformationManager transformationManager) 
			: base(transformationManager)
		{
		}

		public static void PrepareTransformation()
		{
		}

		public override object Transform(XNode node, XElement document)
		{
			if(m_TransformationManager.ShouldSkipCurrentSection())
			{
				base.Transform(node, document);
				return null;
			}
			return base.Transform(node, document);
		}
	}
}
