// Stand-in for Bentley.EC.Persistence.SchemaNotSupportedException of the EC persistence framework (not available here): written from what the Bentley parts call.
using System;

namespace Bentley.EC.Persistence
{
    public class SchemaNotSupportedException : Exception
    {
        public SchemaNotSupportedException(string message) : base(message) { }
    }
}
