// Stand-in for Bentley.ECObjects.Schema.SchemaMergeException of the EC object library (not available here): written from what the Bentley parts call.
using System;

namespace Bentley.ECObjects.Schema
{
    public class SchemaMergeException : Exception
    {
        public SchemaMergeException(string message) : base(message) { }
    }
}
