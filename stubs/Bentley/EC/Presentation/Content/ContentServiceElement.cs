// Stand-in for Bentley.EC.Presentation.Content.ContentServiceElement of the EC presentation library (not available here): written from what the Bentley parts call.

namespace Bentley.EC.Presentation.Content
{
    /// <summary>An element shown by the content service.</summary>
    public class ContentServiceElement
    {
        public ContentServiceElement(object element) { Element = element; }
        public object Element { get; private set; }
    }
}
