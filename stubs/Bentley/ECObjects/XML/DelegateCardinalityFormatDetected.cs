// Stand-in for Bentley.ECObjects.XML.DelegateCardinalityFormatDetected of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.XML
{
    public delegate void DelegateCardinalityFormatDetected();
}
