using System.Xml.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace GARTEBEX.WordReportEngine
{
	internal class ParagraphTransformer : BaseTransformer
	{
		#region Constructors

		public ParagraphTransformer(TransformationManager transformationManager) 
			: base(transformationManager)
		{
		}

		#endregion

		#region Public Method

		public static void PrepareTransformation()
		{
		}

		public override object Transform(XNode node, XElement document)
		{
			// In a skipped section, the base still walks the node, but the paragraph is not
			// emitted.
			if(m_TransformationManager.ShouldSkipCurrentSection())
			{
				base.Transform(node, document);
				return null;
			}

			XElement p = node as XElement;
			if(p != null)
			{
				// Only a paragraph with element siblings on both sides is checked. Returning null
				// below drops it when both neighbours are repeat-table rows, neither an increasing
				// row, with the same XPath, compared case-insensitively.
				XElement prev = p.PreviousNode as XElement;
				XElement next = p.NextNode as XElement;
				if(prev != null && next != null)
				{
					//.Are neither This nor Next Row an increasing Row?
					if(!TableTransformer.ContainsIncreaseRowRepeatData(m_TransformationManager.FieldMappingManager, prev) &&
						!TableTransformer.ContainsIncreaseRowRepeatData(m_TransformationManager.FieldMappingManager, next))
					{	//.Are This and Next Row Repeatable Table Row?
						if(TableTransformer.ContainsRepeatableTableRepeatData(m_TransformationManager.FieldMappingManager, prev) &&
							TableTransformer.ContainsRepeatableTableRepeatData(m_TransformationManager.FieldMappingManager, next))
						{	//.Are This and Next Row the same working Row?
							string prevXPath = TableTransformer.GetRepeatableTableRepeatDataXPath(m_TransformationManager.FieldMappingManager, prev);
							string nextXPath = TableTransformer.GetRepeatableTableRepeatDataXPath(m_TransformationManager.FieldMappingManager, next);
							//.For Next Working Row, the Repeatable Properties is already transferred, So do nothing
							if(string.Compare(prevXPath, nextXPath, true) == 0)
								return null;
						}
					}
				}
			}
			return base.Transform(node, document);
		}

		#endregion
	}
}
