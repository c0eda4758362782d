// Stand-in for Bentley.Collections.ExtendedParameters of the collection library (not available here): written from what the Bentley parts call.

namespace Bentley.Collections
{
    public class ExtendedParameters : NamedValueBag, IExtendedParameters
    {
        public static IExtendedParameters Create()
        {
            return new ExtendedParameters();
        }

        public NamedValueBag NamedValues { get { return this; } }
    }
}
