// Stand-in for Bentley.ECObjects.XML.UnknownXmlFragmentList of the EC object library (not available here): written from what the Bentley parts call.
using System.Collections.Generic;

namespace Bentley.ECObjects.XML
{
    /// <summary>XML fragments read from a schema file that the reader did not understand.</summary>
    public class UnknownXmlFragmentList : List<string>
    {
    }
}
